using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.Common;

namespace Garvaren.A3200.Tasks.Debug
{
    /// <summary>
    /// Manages the task's program breakpoints.
    /// </summary>
    public class BreakpointsManager : IEnumerable<FilePoint>
    {
        private readonly Controller controller;
        private readonly Task task;
        /// <summary>
        /// Holds only breakpoints added through this manager. Remove and RemoveAll act on these
        /// entries alone.
        /// </summary>
        private readonly List<FilePoint> breakPoints = new List<FilePoint>();

        /// <summary>
        /// Creates an instance of the breakpoints manager.
        /// </summary>        
        internal BreakpointsManager(Controller controller, Task task)
        {
            this.controller = controller;
            this.task = task;
        }

        /// <summary>
        /// Attempts to add a new breakpoint. If the provided file is not the currently loaded program
        /// the operation will fail.
        /// </summary>
        /// <exception cref="A3200Exception" />
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="InvalidOperationException"/>
        public void Add(FilePoint location)
        {
            if (location == null)
                throw new ArgumentNullException("location");

            // Only the file name, without its directory, is sent to the controller.
            // Path.GetFileName returns null only for a null path.
            var fileName = Path.GetFileName(location.Path);
            if (fileName == null)
                throw new InvalidOperationException(string.Format(Garvaren.A3200.Properties.Resources.ErrorProgramNotLoaded, fileName));

            var handle = new tagAER_PROG_HANDLE();
            handle.szName = fileName;

            // The last argument 1 sets the breakpoint, and Remove and RemoveAll pass 0 to clear
            // it.
            ExceptionResolver.ResolveThrow(controller, Wrapper.AerSysProgramSetBreakPoint(task.TaskControllerHandle.Value, ref handle, location.LineNumber, 1));
            // The point is recorded only after the controller accepts it, so a failed call leaves
            // the list unchanged. Adding the same point twice records it twice.
            breakPoints.Add(location);
        }

        /// <summary>
        /// Attempts to remove the specified breakpoint. If the specified file is not the currently
        /// loaded program the operation will fail.
        /// </summary>
        /// <exception cref="A3200Exception" />
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="InvalidOperationException"/>
        public void Remove(FilePoint location)
        {
            if (location == null)
                throw new ArgumentNullException("location");

            // Points not recorded here are ignored without contacting the controller. Matching
            // uses the equality FilePoint defines.
            if (!breakPoints.Contains(location))
                return;

            var fileName = Path.GetFileName(location.Path);
            if (fileName == null)
                throw new InvalidOperationException(string.Format(Garvaren.A3200.Properties.Resources.ErrorProgramNotLoaded, fileName));

            var handle = new tagAER_PROG_HANDLE();
            handle.szName = fileName;

            ExceptionResolver.ResolveThrow(controller, Wrapper.AerSysProgramSetBreakPoint(task.TaskControllerHandle.Value, ref handle, location.LineNumber, 0));
            // List.Remove drops only the first matching entry.
            breakPoints.Remove(location);            
        }

        /// <summary>
        /// Attempts to remove all breakpoints.
        /// </summary>
        /// <exception cref="A3200Exception" />
        public void RemoveAll()
        {   
            foreach (var breakpoint in breakPoints)
            {
                var fileName = Path.GetFileName(breakpoint.Path);
                // Entries with a null path are skipped on the controller but are still dropped
                // from the list below.
                if(fileName == null)
                    continue;

                var handle = new tagAER_PROG_HANDLE();

                handle.szName = fileName;

                ExceptionResolver.ResolveThrow(controller, Wrapper.AerSysProgramSetBreakPoint(task.TaskControllerHandle.Value, ref handle, breakpoint.LineNumber, 0));                
            }

            // If any controller call throws, Clear is never reached and every entry stays
            // recorded, including those already cleared on the controller.
            breakPoints.Clear();
        }

       IEnumerator IEnumerable.GetEnumerator()
        {            
            // As with any List enumerator, changing the list through Add, Remove or RemoveAll
            // during enumeration throws InvalidOperationException.
            return breakPoints.GetEnumerator();
        }

        IEnumerator<FilePoint> IEnumerable<FilePoint>.GetEnumerator()
        {            
            return breakPoints.GetEnumerator();
        }

    }
}
