using System;
using System.Globalization;
using System.IO;
using System.Text;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Tasks.Debug
{
    /// <summary>
    /// Debug operations for one task's program. Every member queries or commands the controller on
    /// each call, and only the breakpoint list is kept here.
    /// </summary>
    public class ProgramDebug
    {
        private readonly Controller controller;
        private Task task;
        private readonly BreakpointsManager breakPoints;

        internal ProgramDebug(Controller controller, Task task)
        {
            this.controller = controller;
            this.task = task;
            // The breakpoint list belongs to this one manager, so breakpoints set through another
            // ProgramDebug instance for the same task are not recorded in it.
            breakPoints = new BreakpointsManager(this.controller, this.task);
        }

        /// <summary>
        /// Returns true if a source file is available, false otherwise.
        /// </summary>
        public bool SourceFileAvailable
        {
            get { return !string.IsNullOrEmpty(SourceFile); }
        }

        /// <summary>
        /// Returns the location of the source file, if available.
        /// </summary>
        public string SourceFile
        {
            get
            {
                // The capacity of 260 characters matches the Windows MAX_PATH limit and is passed
                // to the call as the buffer size.
                var pathBuffer = new StringBuilder(260);
                int index = 0;

                // One local receives every integer output, so all of them are discarded and only
                // the path buffer is read.
                ExceptionResolver.ResolveThrow(controller, 
                    Wrapper.AerProgramGetStatusEx(task.TaskControllerHandle.Value, 
                    IntPtr.Zero, 
                    task.Number, 
                    ref index, 
                    ref index, 
                    ref index, 
                    ref index, 
                    ref index, 
                    ref index, 
                    ref index, 
                    null, 
                    0, 
                    pathBuffer, 
                    pathBuffer.Capacity, 
                    null, 
                    0, 
                    CultureInfo.CurrentUICulture.LCID));
                
                var path = pathBuffer.ToString();
                if (string.IsNullOrEmpty(path))
                    return null;
                // A path the controller reports but that does not exist on this machine counts as
                // no source file.
                if (!File.Exists(path))
                    return null;

                return path;
            }
        }

        /// <summary>
        /// Returns the source file and line number, if available.
        /// </summary>
        public ProgramFilePoint Location
        {
            get
            {
                var fileNameBuffer = new StringBuilder(260);
                var pathBuffer = new StringBuilder(260);
                var line = 0;
                int index = 0;

                // The third integer output is the current line and the others go to a throwaway
                // local. Unlike SourceFile, the path is not checked for existence here.
                ExceptionResolver.ResolveThrow(controller,
                    Wrapper.AerProgramGetStatusEx(task.TaskControllerHandle.Value,
                    IntPtr.Zero,
                    task.Number,
                    ref index,
                    ref index,
                    ref line,
                    ref index,
                    ref index,
                    ref index,
                    ref index,
                    fileNameBuffer,
                    fileNameBuffer.Capacity,
                    pathBuffer,
                    pathBuffer.Capacity,
                    null,
                    0,
                    CultureInfo.CurrentUICulture.LCID));

                
                var path = pathBuffer.ToString();
                var fileName = fileNameBuffer.ToString();
                return InternalUtilities.CreateProgramFilePoint(path, fileName, line);
            }
        }

        /// <summary>
        /// Gets the last line number that was queued up in the program.
        /// </summary>
        /// <exception cref="A3200Exception" />
        public int LastQueuedLineNumber
        {
            get
            {
                var line = 0;                
                ExceptionResolver.ResolveThrow(Wrapper.AerTaskProgramGetLastQueuedLineNumber(task.TaskControllerHandle.Value, task.Number, ref line));
                return line;
            }
        }

        /// <summary>
        /// Returns a reference to the breakpoints manager.
        /// </summary>
        public BreakpointsManager Breakpoints
        {
            get { return breakPoints; }
        }
        


        /// <summary>
        /// Attempts to step into program code.
        /// </summary>
        /// <exception cref="A3200Exception" />
        public void StepInto()
        {
            // Mode 1 steps into, while StepOver passes 2 instead.
            ExceptionResolver.ResolveThrow(controller, Wrapper.AerTaskProgramExecute(task.TaskControllerHandle.Value, task.Number, 1));
        }

        /// <summary>
        /// Attempts to step over program code.
        /// </summary>
        /// <exception cref="A3200Exception" />
        public void StepOver()
        {
            ExceptionResolver.ResolveThrow(controller, Wrapper.AerTaskProgramExecute(task.TaskControllerHandle.Value, task.Number, 2));
        }

        /// <summary>
        /// Attempts to pause the program.
        /// </summary>
        /// <exception cref="A3200Exception" />
        public void Pause()
        {
            ExceptionResolver.ResolveThrow(controller, Wrapper.AerTaskProgramPause(task.TaskControllerHandle.Value, task.Number));
        }

        /// <summary>
        /// Attempts to set the current line number to a specified value.
        /// </summary>
        /// <exception cref="A3200Exception" />
        /// <exception cref="System.ArgumentOutOfRangeException" />
        public void SetLineNumber(int lineNumber)
        {
            // Lines are 1-based, so zero and negative values are rejected before the controller is
            // contacted.
            if(lineNumber <= 0)
                throw new ArgumentOutOfRangeException("lineNumber");

            ExceptionResolver.ResolveThrow(controller, Wrapper.AerTaskProgramSetLineUser(task.TaskControllerHandle.Value, task.Number, lineNumber));
        }
    }
}
