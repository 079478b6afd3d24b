using System;
using System.ComponentModel;
using System.Text;
using aba = Garvaren.AeroBasic;
using abc = Garvaren.Ensemble.Information;
using abs = Garvaren.AeroBasic.Coff;

using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Communication;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Status;
using Garvaren.Ensemble.FileSystem;
using Garvaren.AeroBasic;
using Garvaren.AeroBasic.Coff;

namespace Garvaren.Ensemble.Tasks
{
    /// <summary>
    /// Represents a program that is loaded to an Ensemble controller.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Shared by every Program, so asynchronous loads run one at a time across all tasks and
        /// controllers.
        /// </summary>
        private static readonly object loadProgramSemaphore = new object();
        private Controller controller;
        private Task task;
        private Garvaren.Ensemble.Tasks.Debug.ProgramDebug debug;

        /// <summary>
        /// Initializes a new instance of the <see cref="Program"/> class.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="task">The task.</param>
        internal Program(Controller controller, Task task)
        {
            this.controller = controller;
            this.task = task;
            this.debug = new Garvaren.Ensemble.Tasks.Debug.ProgramDebug(controller, task);
        }

        /// <summary>
        /// Gets the debugger to use.
        /// </summary>
        /// <value>The debug.</value>
        public Garvaren.Ensemble.Tasks.Debug.ProgramDebug Debug
        {
            get { return this.debug; }
        }

        /// <summary>
        /// Gets the error information.
        /// </summary>
        /// <value>The error.</value>
        public ErrorInformation Error
        {
            get
            {
                TaskErrorInfo info = new TaskErrorInfo();
                // Preallocates 300 characters for the native call to fill in.
                info.TaskErrorString = new string(' ', 300);
                Wrapper.dllGetTaskErrorString(this.controller, this.task.Number, ref info);
                return new ErrorInformation(info);
            }
        }

        /// <summary>
        /// Gets the name of the (AeroBasic) file that is loaded.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName
        {
            get
            {
                // 260 characters is the buffer the native call fills with the program name.
                StringBuilder text = new StringBuilder(260);
                Wrapper.dllReadProgramName(this.controller, this.task.Number, text);
                string name = text.ToString();

                // An empty name means no program is loaded.
                if (name == string.Empty)
                {
                    return null;
                }

                try
                {
                    // Used only as a validity check; text that is not a usable path gives null
                    // instead of an exception.
                    System.IO.Path.GetFullPath(name);
                }
                catch (Exception)
                {
                    // not a valid path.
                    return null;
                }

                return name;
            }
        }

        /// <summary>
        /// Executes the program already on the controller.
        /// </summary>
        /// <param name="fileInfo">The file info.</param>
        public void Run(FileSystem.FileInfo fileInfo)
        {
            // Only the file name part is passed, so the program must already be on the controller.
            Wrapper.dllRunDownloadedProgram(this.controller, this.task.Number, new StringBuilder(fileInfo.Name));
        }

        /// <summary>
        /// Loads and runs the specified file name.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>
        /// true if <c>fileName</c> is completed successfully.
        /// </returns>
        public bool Run(string fileName)
        {
            if (!this.Load(fileName))
            {
                return false;
            }
            this.Start();
            return true;
        }

        /// <summary>
        /// Loads and runs the specified file name using a progress bar.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="progressChangedEventHandler">The progress changed event handler.</param>
        /// <returns>
        /// true if <c>fileName</c> is completed successfully.
        /// </returns>
        public bool Run(string fileName, ProgressChangedEventHandler progressChangedEventHandler)
        {
            if (!this.Load(fileName, progressChangedEventHandler))
            {
                return false;
            }
            this.Start();
            return true;
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            // Runs whatever is loaded on the task; Load must come first.
            Wrapper.dllRunApplication(this.controller, this.task.Number);
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            // aka 'kill'
            Wrapper.dllResetTask(this.controller, this.task.Number);
        }

        /// <summary>
        /// Loads and verifies the specified AeroBasic program.
        /// </summary>
        /// <param name="fileName">The AeroBasic program.</param>
        /// <returns>Returns true if the program succeeded in loading and verifying.</returns>
        public bool Load(string fileName)
        {
            // Made absolute so the compiler and the native open call see the same file.
            fileName = System.IO.Path.GetFullPath(fileName);

            aba.BuildSettings settings = new aba.BuildSettings();
            // Axis names are only given to the compiler for .ab sources; other files are built
            // with the default settings.
            if (System.IO.Path.GetExtension(fileName).Equals(".ab"))
            {
                foreach (abc.AxisInfo axis in this.controller.Information.Axes)
                {
                    settings.Compiler.AxisNames[axis.Number] = axis.Name;
                }
            }

            aba.BuildResults results = aba.Builder.Build(fileName, settings);
            if (results.Succeeded)
            {
                // The build output is expected next to the source with a .bco extension.
                string fullpath = System.IO.Path.ChangeExtension(fileName, ".bco");
                try
                {
                    Wrapper.dllOpenApplication(this.controller, this.task.Number, new StringBuilder(fullpath));
                }
                catch
                {
                    // we somehow killed the interface without properly closing the application.
                    // close first and try again.
                    Wrapper.dllCloseApplication(this.controller, this.task.Number);
                    // A second failure here is not caught and passes to the caller.
                    Wrapper.dllOpenApplication(this.controller, this.task.Number, new StringBuilder(fullpath));
                }
                
                Wrapper.dllLoadApplication(this.controller, this.task.Number);

                // Symbols are refreshed only after a successful load, so the debugger matches the
                // program now on the task.
                this.debug.Symbols = Parser.LoadSymbols(this.Debug.RawSymbols);

                return true;
            }
            // A build failure returns false without touching the task, so the previous program
            // stays loaded.
            return false;
        }

        /// <summary>
        /// Loads and verifies the specified AeroBasic program.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="progressChangedEventHandler">The progress changed event handler.</param>
        /// <returns>Returns true if the program succeeded in loading and verifying.</returns>
        public bool Load(string fileName, ProgressChangedEventHandler progressChangedEventHandler)
        {
            return InternalUtilities.ExecuteAsynch<bool>(controller,
                                                         delegate
                                                         {
                                                             return Load(fileName);
                                                         },
                                                         ProgressType.LoadProg,
                                                         loadProgramSemaphore,
                                                         progressChangedEventHandler);
        }
    }
}
