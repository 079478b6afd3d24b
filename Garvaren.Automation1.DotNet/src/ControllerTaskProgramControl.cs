namespace Garvaren.Automation1.DotNet
{
    using System;
    using Garvaren.Automation1.Communication;
    using Garvaren.Automation1.Communication.Requests.Sequence;

    /// <summary>
    /// Represents a collection of APIs for controlling programs.
    /// </summary>
    public sealed class ControllerTaskProgramControl
    {
        /// <summary>
        /// The requester pointed at the controller.
        /// </summary>
        private readonly Requester requester;

        /// <summary>
        /// The compiler
        /// </summary>
        private readonly ICompiler compiler;

        /// <summary>
        /// The default program name
        /// </summary>
        private readonly string defaultProgramName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerTaskProgramControl"/> class.
        /// </summary>
        /// <param name="taskIndex">The index of the controller task instance.</param>
        /// <param name="requester">The requester pointing at the controller.</param>
        /// <param name="compiler">The compiler belonging to the current Instance.</param>
        internal ControllerTaskProgramControl(int taskIndex, Requester requester, ICompiler compiler)
        {
            this.TaskIndex = taskIndex;
            this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
            this.compiler = compiler ?? throw new ArgumentNullException(nameof(compiler));
            // Each task gets its own two-digit default name, for example task 3 gives
            // "__anonT03.a1exe", so compiled scripts sent to different tasks do not overwrite one
            // another.
            this.defaultProgramName = $"__anonT{this.TaskIndex:00}.a1exe";
        }

        /// <summary>
        /// Gets the zero-based index of the task instance.
        /// </summary>
        internal int TaskIndex { get; }

        /// <summary>
        /// Runs the previously loaded program on a zero-based index of task instance.
        /// </summary>
        /// <param name="controllerFileName">The name of a file on the Controller, including its path.</param>
        public void Run(string controllerFileName)
        {
            // Null and empty names both raise ArgumentNullException.
            if (string.IsNullOrEmpty(controllerFileName))
            {
                throw new ArgumentNullException(nameof(controllerFileName));
            }

            // The name is standardized before the extension checks so they see the full controller
            // file name.
            ControllerFiles.StandardizeFullFileName(ref controllerFileName);

            // Libraries are rejected first, ahead of the compiled and source checks.
            if (Compiler.IsAeroScriptLibraryFile(controllerFileName))
            {
                throw ExceptionResolver.OperationException_API_AeroScriptLibrariesCannotLoadOrRun();
            }

            if (Compiler.IsCompiledAeroScriptFile(controllerFileName))
            {
                // Compiled files already on the controller are run in place by name, without
                // sending any bytes.
                this.requester.Send.SequenceTaskRunBinaryFile(new TaskRunBinaryFileRequest((uint)this.TaskIndex, controllerFileName));
            }
            else if (Compiler.IsAeroScriptSourceFile(controllerFileName))
            {
                // Source files are compiled first and then sent as bytes through the other
                // overload, under the task's default program name.
                var compiledAs = this.compiler.CompileControllerFile(controllerFileName);
                this.Run(compiledAs);
            }
            else
            {
                throw ExceptionResolver.OperationException_API_CannotLoadOrRunNotAeroScript();
            }
        }

        /// <summary>
        /// Runs the specified compiledAeroScript.
        /// </summary>
        /// <param name="compiledAeroScript">The compiled aero script.</param>
        public void Run(CompiledAeroScript compiledAeroScript)
        {
            if (compiledAeroScript == null)
            {
                throw new ArgumentNullException(nameof(compiledAeroScript));
            }

            if (compiledAeroScript.IsAeroScriptLibrary)
            {
                throw ExceptionResolver.OperationException_API_AeroScriptLibrariesCannotLoadOrRun();
            }

            // The compiled bytes are stored under the default program name, so each run from bytes
            // replaces the previous one on this task.
            this.requester.Send.SequenceTaskRunBinary(new TaskRunBinaryRequest((uint)this.TaskIndex, this.defaultProgramName, compiledAeroScript.CompiledBytes));
        }

        /// <summary>
        /// Loads the specified controllerFileName.
        /// </summary>
        /// <param name="controllerFileName">The controller file.</param>
        public void Load(string controllerFileName)
        {
            if (string.IsNullOrEmpty(controllerFileName))
            {
                throw new ArgumentNullException(nameof(controllerFileName));
            }

            ControllerFiles.StandardizeFullFileName(ref controllerFileName);

            if (Compiler.IsAeroScriptLibraryFile(controllerFileName))
            {
                throw ExceptionResolver.OperationException_API_AeroScriptLibrariesCannotLoadOrRun();
            }

            if (Compiler.IsCompiledAeroScriptFile(controllerFileName))
            {
                this.requester.Send.SequenceTaskLoadBinaryFile(new TaskLoadBinaryFileRequest((uint)this.TaskIndex, controllerFileName));
            }
            else if (Compiler.IsAeroScriptSourceFile(controllerFileName))
            {
                // As with Run, a source file is compiled and then loaded as bytes.
                var compiledAs = this.compiler.CompileControllerFile(controllerFileName);
                this.Load(compiledAs);
            }
            else
            {
                throw ExceptionResolver.OperationException_API_CannotLoadOrRunNotAeroScript();
            }
        }

        /// <summary>
        /// Loads the specified compiledAeroScript.
        /// </summary>
        /// <param name="compiledAeroScript">The compiled aero script.</param>
        public void Load(CompiledAeroScript compiledAeroScript)
        {
            if (compiledAeroScript == null)
            {
                throw new ArgumentNullException(nameof(compiledAeroScript));
            }

            if (compiledAeroScript.IsAeroScriptLibrary)
            {
                throw ExceptionResolver.OperationException_API_AeroScriptLibrariesCannotLoadOrRun();
            }

            // Loading from bytes also uses the default program name, so Start runs whatever was
            // last loaded here.
            this.requester.Send.SequenceTaskLoadBinary(new TaskLoadBinaryRequest((uint)this.TaskIndex, this.defaultProgramName, compiledAeroScript.CompiledBytes));
        }

        /// <summary>
        /// Starts execution of a task's loaded program.
        /// </summary>
        public void Start()
        {
            // Start takes a task mask; a one-element array selects only this task's bit.
            this.requester.Send.SmcTaskStart(new Communication.Requests.Smc.TaskStartRequest(RequestHelper.ConvertIndicesToMask(new int[] { this.TaskIndex })));
        }

        /// <summary>
        /// Immediately stops the program executing on a task and waits until the task is no longer moving.
        /// The wait has no timeout.
        /// </summary>
        /// <picture>
        /// <img src="../docassets/TaskStop.png"/>
        /// </picture>
        public void Stop()
        {
            // Minus one means wait with no timeout, so this call can block indefinitely.
            this.requester.Send.SequenceTaskStopAndWait(new Communication.Requests.Sequence.TaskStopAndWaitRequest(RequestHelper.ConvertIndicesToMask(new int[] { this.TaskIndex }), -1)); 
        }

        /// <summary>
        /// Immediately stops the program executing on a task and waits until the task is no longer moving.
        /// </summary>
        /// <param name="millisecondsTimeout">Number of milliseconds to wait for the task to stop. Must be a positive integer.</param>
        public void Stop(int millisecondsTimeout)
        {
            // Zero and negative values are rejected so that minus one stays reserved for waiting
            // forever.
            if (millisecondsTimeout <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(millisecondsTimeout), $"Timeout must be a positive integer.");
            }
            
            this.requester.Send.SequenceTaskStopAndWait(new Communication.Requests.Sequence.TaskStopAndWaitRequest(RequestHelper.ConvertIndicesToMask(new int[] { this.TaskIndex }), millisecondsTimeout));
        }

        /// <summary>
        /// Stops (decelerates) program execution, 
        /// not aborting it and waits until the task is no longer moving.
        /// The wait has no timeout.
        /// </summary>
        /// <picture>
        /// <img src="../docassets/TaskPause.png"/>
        /// </picture>
        public void Pause()
        {
            // Like Stop, minus one here means the wait has no timeout.
            this.requester.Send.SequenceTaskPauseAndWait(new Communication.Requests.Sequence.TaskPauseAndWaitRequest(RequestHelper.ConvertIndicesToMask(new int[] { this.TaskIndex }), -1));
        }

        /// <summary>
        /// Stops (decelerates) program execution, not aborting it.
        /// </summary>
        /// <param name="millisecondsTimeout">Number of milliseconds to wait for the task to pause. Must be a positive integer.</param>
        public void Pause(int millisecondsTimeout)
        {
            // Zero and negative timeouts are rejected, matching Stop.
            if (millisecondsTimeout <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(millisecondsTimeout), $"Timeout must be a positive integer.");
            }

            this.requester.Send.SequenceTaskPauseAndWait(new Communication.Requests.Sequence.TaskPauseAndWaitRequest(RequestHelper.ConvertIndicesToMask(new int[] { this.TaskIndex }), millisecondsTimeout));
        }
    }
}
