namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Text;

    using Garvaren.Automation1.Communication;
    using Garvaren.Automation1.Communication.Requests.Sequence;
    using Garvaren.Automation1.Communication.Requests.Smc;

    /// <summary>
    ///     Various commands that are not unique to a <see cref="Axis" /> or a <see cref="Task" />.
    /// </summary>
    public sealed partial class Commands : ICommandExecuter
    {
        /// <summary>
        /// Sends compiled requests to the controller; every Execute overload and each command group
        /// created below share this one instance.
        /// </summary>
        private readonly Requester requester;
        private readonly ControllerFiles controllerFiles;
        private readonly IStatus status;
        private readonly ICommandExecuter commandExecuter;

        /// <summary>
        /// Axis and task sets are held as refreshable lazies and read through Value on each use, so
        /// a refreshed set is picked up by later calls without rebuilding this object.
        /// </summary>
        private readonly RefreshableLazy<AxisSet> refreshableAxisSet;
        private readonly RefreshableLazy<TaskSet> refreshableTaskSet;
        /// <summary>
        /// Passed into each new InternalAeroScriptCompiler built by BeginCommandQueue, so queues
        /// share one include and import cache with the rest of the API.
        /// </summary>
        private readonly RefreshableLazy<CompilerIncludeAndImportCache> refreshableCompilerIncludeAndImportCache;
        /// <summary>
        /// Shared compiler used only by the immediate Execute overloads; BeginCommandQueue builds
        /// its own compiler instead of using this one.
        /// </summary>
        private readonly RefreshableLazy<InternalAeroScriptCompiler> refreshableInternalAeroScriptCompiler;

        /// <summary>
        /// Every argument is required; a null throws ArgumentNullException before any field is
        /// read, so no command group is ever built with a missing dependency.
        /// </summary>
        internal Commands(Requester requester, ControllerFiles controllerFiles, IStatus status, RefreshableLazy<AxisSet> refreshableAxisSet, RefreshableLazy<TaskSet> refreshableTaskSet, RefreshableLazy<CompilerIncludeAndImportCache> refreshableCompilerIncludeAndImportCache, RefreshableLazy<InternalAeroScriptCompiler> refreshableInternalAeroScriptCompiler)
        {
            this.requester = requester ?? throw new ArgumentNullException("requester");
            this.controllerFiles = controllerFiles ?? throw new ArgumentNullException("controllerFiles");
            this.status = status ?? throw new ArgumentNullException("status");
            this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException("refreshableAxisSet");
            this.refreshableTaskSet = refreshableTaskSet ?? throw new ArgumentNullException("refreshableTaskSet");
            this.refreshableCompilerIncludeAndImportCache = refreshableCompilerIncludeAndImportCache ?? throw new ArgumentNullException("refreshableCompilerIncludeAndImportCache");
            this.refreshableInternalAeroScriptCompiler = refreshableInternalAeroScriptCompiler ?? throw new ArgumentNullException("refreshableInternalAeroScriptCompiler");

            // Must be assigned before createProperties runs, because each command group stores
            // this reference and throws ArgumentNullException on null.
            this.commandExecuter = this;
            // Runs last so that every field the command groups receive is already set.
            this.createProperties();
        }

        /// <summary>
        ///     Device commands.
        /// </summary>
        public DeviceCommands Device { get; private set; }

        /// <summary>
        ///     Advanced motion commands.
        /// </summary>
        public AdvancedMotionCommands AdvancedMotion { get; private set; }

        /// <summary>
        ///     Servo loop tuning commands.
        /// </summary>
        public ServoLoopTuningCommands ServoLoopTuning { get; private set; }

        /// <summary>
        ///     Galvo commands.
        /// </summary>
        public GalvoCommands Galvo { get; private set; }

        /// <summary>
        ///     Fault and error commands.
        /// </summary>
        public FaultAndErrorCommands FaultAndError { get; private set; }

        /// <summary>
        ///     Motion setup commands.
        /// </summary>
        public MotionSetupCommands MotionSetup { get; private set; }

        /// <summary>
        ///     Safe zone commands.
        /// </summary>
        public SafeZoneCommands SafeZone { get; private set; }

        /// <summary>
        ///     Transformation commands.
        /// </summary>
        public TransformationCommands Transformation { get; private set; }

        /// <summary>
        ///     Calibration commands.
        /// </summary>
        public CalibrationCommands Calibration { get; private set; }

        /// <summary>
        ///     Joystick commands.
        /// </summary>
        public JoystickCommands Joystick { get; private set; }

        /// <summary>
        ///     Drive analog control commands.
        /// </summary>
        public DriveAnalogControlCommands DriveAnalogControl { get; private set; }

        /// <summary>
        ///     Autofocus commands.
        /// </summary>
        public AutofocusCommands Autofocus { get; private set; }

        /// <summary>
        ///     PSO commands.
        /// </summary>
        public PsoCommands Pso { get; private set; }

        /// <summary>
        ///     IO commands.
        /// </summary>
        public IOCommands IO { get; private set; }

        /// <summary>
        ///     Motion commands.
        /// </summary>
        public MotionCommands Motion { get; private set; }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task index.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public void Execute(string stringAeroScript)
        {
            // Uses the default task index, which still goes through the reserved-task check in the
            // index overload.
            this.Execute(stringAeroScript, Constants.DefaultTaskIndex);
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task name.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <param name="executionTaskName">The task name to use for command execution.</param>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public void Execute(string stringAeroScript, string executionTaskName)
        {
            // The name is resolved to an index first, so an unknown task name fails in
            // GetTaskIndexFromTaskName before any compile or send.
            this.Execute(stringAeroScript, this.refreshableTaskSet.Value.GetTaskIndexFromTaskName(executionTaskName));
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task index.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <param name="executionTaskIndex">The task index to use for command execution.</param>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public void Execute(string stringAeroScript, int executionTaskIndex)
        {
            // Throws ArgumentNullException for empty and whitespace text as well as null, which
            // matches the documented exception even though the value is not null.
            if (string.IsNullOrWhiteSpace(stringAeroScript))
            {
                throw new ArgumentNullException(nameof(stringAeroScript));
            }

            // Validates the index against the current task set and rejects the reserved task; both
            // checks run before compiling, so a bad index costs no compile.
            this.assertIsNotReservedTask(executionTaskIndex);

            // Script text is encoded as UTF-8 before compiling, so non-ASCII characters reach the
            // compiler as multi-byte sequences.
            var compiled = this.refreshableInternalAeroScriptCompiler.Value.Compile(null, Encoding.UTF8.GetBytes(stringAeroScript), false, false);
            // The index is cast to uint only after validation, so a negative value never reaches
            // the cast unchecked. The -1 timeout matches the value EndCommandQueue passes for an
            // indefinite wait, so this call blocks until the controller finishes.
            var request = new TaskCommandExecuteAndWaitRequest((uint)executionTaskIndex, compiled.CompiledBytes, -1);
            // Blocks until the controller reports completion; no value is returned.
            this.requester.Send.SequenceTaskCommandExecuteAndWait(request);
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task index with a return value of type <see cref="AeroScriptAxis" />.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <returns>The value of the execution.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public int ExecuteAndReturnAeroScriptAxis(string stringAeroScript)
        {
            // Same flow as Execute, but the result is read back as an axis value.
            return this.ExecuteAndReturnAeroScriptAxis(stringAeroScript, Constants.DefaultTaskIndex);
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task name with a return value of type <see cref="AeroScriptAxis" />.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <param name="executionTaskName">The task name to use for command execution.</param>
        /// <returns>The value of the execution.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public int ExecuteAndReturnAeroScriptAxis(string stringAeroScript, string executionTaskName)
        {
            // The task name is resolved before validation, the same way as in Execute.
            return this.ExecuteAndReturnAeroScriptAxis(stringAeroScript, this.refreshableTaskSet.Value.GetTaskIndexFromTaskName(executionTaskName));
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task index with a return value of type <see cref="AeroScriptAxis" />.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <param name="executionTaskIndex">The task index to use for command execution.</param>
        /// <returns>The value of the execution.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public int ExecuteAndReturnAeroScriptAxis(string stringAeroScript, int executionTaskIndex)
        {
            // Same input rule as Execute: null, empty or whitespace-only text throws
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(stringAeroScript))
            {
                throw new ArgumentNullException(nameof(stringAeroScript));
            }

            // Reserved task and range checks run before the compile.
            this.assertIsNotReservedTask(executionTaskIndex);

            // The compile arguments are the same as in Execute, so script text behaves the same
            // across all result types.
            var compiled = this.refreshableInternalAeroScriptCompiler.Value.Compile(null, Encoding.UTF8.GetBytes(stringAeroScript), false, false);
            var request = new Communication.Requests.Sequence.TaskCommandExecuteAndWaitForAxisRequest((uint)executionTaskIndex, compiled.CompiledBytes, -1);
            // The reply's ReturnValue is narrowed to int by an explicit cast, which is the only
            // result conversion these overloads do.
            return (int)this.requester.Send.SequenceTaskCommandExecuteAndWaitForAxis(request).ReturnValue;
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task index with return type <see cref="AeroScriptInteger" />.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <returns>The value of the execution.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public long ExecuteAndReturnAeroScriptInteger(string stringAeroScript)
        {
            // Default task overload for integer results.
            return this.ExecuteAndReturnAeroScriptInteger(stringAeroScript, Constants.DefaultTaskIndex);
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task name with return type <see cref="AeroScriptInteger" />.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <param name="executionTaskName">The task name to use for command execution.</param>
        /// <returns>The value of the execution.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public long ExecuteAndReturnAeroScriptInteger(string stringAeroScript, string executionTaskName)
        {
            // The task name is resolved to an index, then control passes to the index overload.
            return this.ExecuteAndReturnAeroScriptInteger(stringAeroScript, this.refreshableTaskSet.Value.GetTaskIndexFromTaskName(executionTaskName));
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task index with return type <see cref="AeroScriptInteger" />.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <param name="executionTaskIndex">The task index to use for command execution.</param>
        /// <returns>The value of the execution.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public long ExecuteAndReturnAeroScriptInteger(string stringAeroScript, int executionTaskIndex)
        {
            // Input text is checked first, so a blank script never reaches task validation.
            if (string.IsNullOrWhiteSpace(stringAeroScript))
            {
                throw new ArgumentNullException(nameof(stringAeroScript));
            }

            // A reserved or out-of-range task index throws here.
            this.assertIsNotReservedTask(executionTaskIndex);

            // Compiles with the same arguments as every other Execute overload.
            var compiled = this.refreshableInternalAeroScriptCompiler.Value.Compile(null, Encoding.UTF8.GetBytes(stringAeroScript), false, false);
            // The integer variant of the wait request; the -1 timeout means the call waits without
            // limit.
            var request = new Communication.Requests.Sequence.TaskCommandExecuteAndWaitForIntegerRequest((uint)executionTaskIndex, compiled.CompiledBytes, -1);
            // ReturnValue is returned as-is as a long; no cast is applied.
            return this.requester.Send.SequenceTaskCommandExecuteAndWaitForInteger(request).ReturnValue;
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task index with return type <see cref="AeroScriptReal" />.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <returns>The value of the execution.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public double ExecuteAndReturnAeroScriptReal(string stringAeroScript)
        {
            // Default task overload for real results.
            return this.ExecuteAndReturnAeroScriptReal(stringAeroScript, Constants.DefaultTaskIndex);
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task name with return type <see cref="AeroScriptReal" />.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <param name="executionTaskName">The task name to use for command execution.</param>
        /// <returns>The value of the execution.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public double ExecuteAndReturnAeroScriptReal(string stringAeroScript, string executionTaskName)
        {
            // The task name is resolved to an index, then control passes to the index overload.
            return this.ExecuteAndReturnAeroScriptReal(stringAeroScript, this.refreshableTaskSet.Value.GetTaskIndexFromTaskName(executionTaskName));
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task index with return type <see cref="AeroScriptReal" />.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <param name="executionTaskIndex">The task index to use for command execution.</param>
        /// <returns>The value of the execution.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public double ExecuteAndReturnAeroScriptReal(string stringAeroScript, int executionTaskIndex)
        {
            // Input text is checked first, the same as in the other Execute overloads.
            if (string.IsNullOrWhiteSpace(stringAeroScript))
            {
                throw new ArgumentNullException(nameof(stringAeroScript));
            }

            // A reserved or out-of-range task index throws here.
            this.assertIsNotReservedTask(executionTaskIndex);

            // Compiles with the same arguments as every other Execute overload.
            var compiled = this.refreshableInternalAeroScriptCompiler.Value.Compile(null, Encoding.UTF8.GetBytes(stringAeroScript), false, false);
            // The real variant of the wait request, with the same -1 timeout.
            var request = new Communication.Requests.Sequence.TaskCommandExecuteAndWaitForRealRequest((uint)executionTaskIndex, compiled.CompiledBytes, -1);
            // The double ReturnValue is returned unchanged.
            return this.requester.Send.SequenceTaskCommandExecuteAndWaitForReal(request).ReturnValue;
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task index with return type <see cref="AeroScriptString" />.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <returns>The value of the execution.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public string ExecuteAndReturnAeroScriptString(string stringAeroScript)
        {
            // Default task overload for string results.
            return this.ExecuteAndReturnAeroScriptString(stringAeroScript, Constants.DefaultTaskIndex);
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task name with return type <see cref="AeroScriptString" />.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <param name="executionTaskName">The task name to use for command execution.</param>
        /// <returns>The value of the execution.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public string ExecuteAndReturnAeroScriptString(string stringAeroScript, string executionTaskName)
        {
            // The task name is resolved to an index, then control passes to the index overload.
            return this.ExecuteAndReturnAeroScriptString(stringAeroScript, this.refreshableTaskSet.Value.GetTaskIndexFromTaskName(executionTaskName));
        }

        /// <summary>
        ///     Executes a blocking AeroScript command or a series of AeroScript commands using the specified task index with return type <see cref="AeroScriptString" />.
        /// </summary>
        /// <param name="stringAeroScript">The AeroScript to execute.</param>
        /// <param name="executionTaskIndex">The task index to use for command execution.</param>
        /// <returns>The value of the execution.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="stringAeroScript" /> is <c>null</c>, empty, or only whitespace.</exception>
        public string ExecuteAndReturnAeroScriptString(string stringAeroScript, int executionTaskIndex)
        {
            // Input text is checked first, the same as in the other Execute overloads.
            if (string.IsNullOrWhiteSpace(stringAeroScript))
            {
                throw new ArgumentNullException(nameof(stringAeroScript));
            }

            // A reserved or out-of-range task index throws here.
            this.assertIsNotReservedTask(executionTaskIndex);

            // Compiles with the same arguments as every other Execute overload.
            var compiled = this.refreshableInternalAeroScriptCompiler.Value.Compile(null, Encoding.UTF8.GetBytes(stringAeroScript), false, false);
            // The string variant of the wait request, with the same -1 timeout.
            var request = new Communication.Requests.Sequence.TaskCommandExecuteAndWaitForStringRequest((uint)executionTaskIndex, compiled.CompiledBytes, -1);
            // String replies come back in ReturnValue_String rather than ReturnValue.
            return this.requester.Send.SequenceTaskCommandExecuteAndWaitForString(request).ReturnValue_String;
        }

        /// <summary>
        ///     Begins a new <see cref="CommandQueue" />.
        /// </summary>
        /// <param name="taskName">The task name that the <see cref="CommandQueue" /> will push commands to.</param>
        /// <param name="commandCapacity">The <see cref="CommandQueue.Capacity" />.</param>
        /// <param name="shouldBlockIfFull">Whether or not the <see cref="CommandQueue" /> should block the calling thread if the queue is full.</param>
        /// <returns>A new <see cref="CommandQueue" />.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="commandCapacity" /> is not greater than zero.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="taskName" /> is <c>null</c> or empty.</exception>
        public CommandQueue BeginCommandQueue(string taskName, int commandCapacity, bool shouldBlockIfFull)
        {
            // The task name is resolved before the capacity check, so an unknown name throws
            // before a non-positive capacity is reported.
            return this.BeginCommandQueue(this.refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName), commandCapacity, shouldBlockIfFull);
        }

        /// <summary>
        ///     Begins a new <see cref="CommandQueue" />.
        /// </summary>
        /// <param name="taskIndex">The task index that the <see cref="CommandQueue" /> will push commands to.</param>
        /// <param name="commandCapacity">The the <see cref="CommandQueue.Capacity" />.</param>
        /// <param name="shouldBlockIfFull">Whether or not the <see cref="CommandQueue" /> should block the calling thread if the queue is full.</param>
        /// <returns>A new <see cref="CommandQueue" />.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="commandCapacity" /> is less than or equal to zero.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="taskIndex" /> is not a valid task index.</exception>
        public CommandQueue BeginCommandQueue(int taskIndex, int commandCapacity, bool shouldBlockIfFull)
        {
            // The task is validated before capacity, so with both arguments invalid the task error
            // is the one thrown.
            this.assertIsNotReservedTask(taskIndex);

            // Zero is rejected along with negatives; capacity must be at least 1.
            if (commandCapacity <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(commandCapacity), "The command capacity must be greater than zero.");
            }

            // Each queue gets a new compiler built from the current axis set and the shared
            // include cache, rather than the compiler the Execute overloads use.
            var internalAeroScriptCompiler = new InternalAeroScriptCompiler(this.controllerFiles, this.refreshableAxisSet.Value, this.refreshableCompilerIncludeAndImportCache.Value);
            // The queue receives both the index and the resolved task name, plus the refreshable
            // axis set itself rather than its current value.
            return new CommandQueue(this.requester, this.controllerFiles, internalAeroScriptCompiler, this.refreshableAxisSet, this.status, taskIndex, this.refreshableTaskSet.Value.GetTaskNameFromTaskIndex(taskIndex), commandCapacity, shouldBlockIfFull);
        }

        /// <summary>
        ///     Ends a <see cref="CommandQueue" />, waiting indefinitely until the command buffer is fully executed.
        /// </summary>
        /// <param name="commandQueue">The <see cref="CommandQueue" /> to end.</param>
        /// <exception cref="ArgumentNullException"><paramref name="commandQueue" /> is <c>null</c>.</exception>
        public void EndCommandQueue(CommandQueue commandQueue)
        {
            // Null is rejected here so callers get ArgumentNullException instead of a
            // NullReferenceException from EndQueue.
            if (commandQueue == null)
            {
                throw new ArgumentNullException(nameof(commandQueue));
            }

            // -1 means wait with no limit for the buffer to finish.
            commandQueue.EndQueue(-1);
        }

        /// <summary>
        ///     Ends a <see cref="CommandQueue" />, waiting up to the specified timeout until the command buffer is fully executed.
        /// </summary>
        /// <param name="commandQueue">The <see cref="CommandQueue" /> to end.</param>
        /// <param name="millisecondsTimeout">The timeout in milliseconds.</param>
        /// <exception cref="ArgumentNullException"><paramref name="commandQueue" /> is <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="millisecondsTimeout" /> is zero or negative.</exception>
        public void EndCommandQueue(CommandQueue commandQueue, int millisecondsTimeout)
        {
            // Null is rejected here so callers get ArgumentNullException instead of a
            // NullReferenceException from EndQueue.
            if (commandQueue == null)
            {
                throw new ArgumentNullException(nameof(commandQueue));
            }

            // Zero and negatives are rejected, so the -1 no-limit value can only come from the
            // overload without a timeout.
            if (millisecondsTimeout <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(millisecondsTimeout), "Timeout must be a positive integer.");
            }

            // Waits up to the given number of milliseconds for the buffer to finish.
            commandQueue.EndQueue(millisecondsTimeout);
        }

        /// <summary>
        /// Range check first, then the reserved-task check, so an out-of-range index reports the
        /// range error.
        /// </summary>
        private void assertIsNotReservedTask(int taskIndex)
        {
            this.refreshableTaskSet.Value.ValidateTaskIndex(taskIndex);

            if (taskIndex == Constants.ReservedTaskIndex)
            {
                throw ExceptionResolver.ArgumentException_API_CannotUseReservedTask();
            }
        }

        /// <summary>
        /// Every group shares the same requester, axis set and executer; the groups run their
        /// AeroScript through this Commands object's Execute overloads.
        /// </summary>
        private void createProperties()
        {
            this.Device = new DeviceCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.AdvancedMotion = new AdvancedMotionCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.ServoLoopTuning = new ServoLoopTuningCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.Galvo = new GalvoCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.FaultAndError = new FaultAndErrorCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.MotionSetup = new MotionSetupCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.SafeZone = new SafeZoneCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.Transformation = new TransformationCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.Calibration = new CalibrationCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.Joystick = new JoystickCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.DriveAnalogControl = new DriveAnalogControlCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.Autofocus = new AutofocusCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.Pso = new PsoCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.IO = new IOCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
            this.Motion = new MotionCommands(this.requester, this.refreshableAxisSet, this.commandExecuter);
        }
    }
}
