using System;
using System.Collections.Generic;
using System.Linq;

using ExceptionResolver = Garvaren.Automation1.Communication.ExceptionResolver;
using Requester = Garvaren.Automation1.Communication.Requester;
using Requests = Garvaren.Automation1.Communication.Requests;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class allows the management of AeroScript Breakpoints.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <b>When are breakpoints used?</b> <br/>
    /// Breakpoints are useful for debugging AeroScripts running on the Automation1 controller. These are 
    /// generally added within the AeroScript editor to cause the the program to move to the break state
    /// upon the execution of the AeroScript statement associated with the breakpoint. Do not forget that an AeroScript
    /// source file must be loaded into the controller via the Program.LoadAsync method prior to adding or listing 
    /// breakpoints.
    /// </para>
    /// 
    /// <para>
    /// <b>How do the breakpoints work?</b> <br/>
    /// When a breakpoint is hit, the AeroScript will pause execution. When you are ready to continue execution, you
    /// should cycle start the task again using "Program.CycleStartAsync". <br/>
    /// To see information about the controller move variables when halted on breakpoints, see "Program.Status"
    /// </para>
    /// 
    /// <para>
    /// <b>Breakpoints and User Tasks</b> <br/>
    /// Each task index has an independent set of breakpoints. If you are writing a client software having several
    /// users perform actions, you may need to keep track of which task index is being edited in an instance of the client.
    /// </para>
    /// 
    /// <para>
    /// <b>Exceptions</b> <br/>
    /// <b>OperationException</b> thrown if <i>aeroScriptSourceFileName</i> is not an AeroScript source file (*.ascript). <br/>
    /// <b>ArgumentOutOfRangeException</b> thrown if <i>lineNumber</i> less than 1. <br/>
    /// <b>OperationException</b> thrown if the controller software has a fault.
    /// </para>
    /// </remarks>
    public sealed class ControllerTaskBreakpoints
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerTaskBreakpoints"/> class.
        /// </summary>
        /// <param name="taskIndex">Task index.</param>
        /// <param name="requester">Connection object to the Automation1 controller.</param>
        internal ControllerTaskBreakpoints(int taskIndex, Requester requester)
        {
            // Breakpoints are sent with this task index, so each task keeps its own independent
            // set.
            this.taskIndex = taskIndex;
            this.requester = requester ?? throw new ArgumentNullException("requester");
        }

        /// <summary>
        /// Adds a breakpoint to an open AeroScript source file.
        /// </summary>
        /// <param name="aeroScriptSourceFileName">Name of the open AeroScript source file.</param>
        /// <param name="lineNumber">The line in the AeroScript source file to add the breakpoint.</param>
        public void AddTo(string aeroScriptSourceFileName, int lineNumber)
        {
            // The extension is checked on the caller's name before it is standardized.
            if (!Compiler.IsAeroScriptSourceFile(aeroScriptSourceFileName))
            {
                throw ExceptionResolver.OperationException_Compiler_NotAnAeroScriptSourceFile();
            }
            // Line numbers are 1-based, so zero and negative values are rejected. This also makes
            // the later uint cast safe.
            if (lineNumber <= 0)
            {
                throw new ArgumentOutOfRangeException($"The AeroScript source line number must be greater than zero.");
            }
            // The name is rewritten in place before it goes into the request, so the controller
            // receives the standardized form.
            ControllerFiles.StandardizeFullFileName(ref aeroScriptSourceFileName);
            // The task index and line number are sent as uint. The line number is known to be
            // positive at this point.
            Requests.Smc.ObjectFileAddBreakpointRequest request = new Requests.Smc.ObjectFileAddBreakpointRequest(aeroScriptSourceFileName, (uint) this.taskIndex, (uint) lineNumber);
            this.requester.Send.SmcObjectFileAddBreakpoint(request);
        }

        /// <summary>
        /// Removes a breakpoint from an open AeroScript source file.
        /// </summary>
        /// <param name="aeroScriptSourceFileName">Name of the open AeroScript source file.</param>
        /// <param name="lineNumber">The line in the AeroScript source file to remove the breakpoint.</param>
        public void RemoveFrom(string aeroScriptSourceFileName, int lineNumber)
        {
            if (!Compiler.IsAeroScriptSourceFile(aeroScriptSourceFileName))
            {
                throw ExceptionResolver.OperationException_Compiler_NotAnAeroScriptSourceFile();
            }
            if (lineNumber <= 0)
            {
                throw new ArgumentOutOfRangeException($"The AeroScript source line number must be greater than zero.");
            }
            // Validation and standardization match AddTo, so a name accepted by AddTo is accepted
            // here too.
            ControllerFiles.StandardizeFullFileName(ref aeroScriptSourceFileName);
            Requests.Smc.ObjectFileDeleteBreakpointRequest request = new Requests.Smc.ObjectFileDeleteBreakpointRequest(aeroScriptSourceFileName, (uint) this.taskIndex, (uint) lineNumber);
            this.requester.Send.SmcObjectFileDeleteBreakpoint(request);
        }

        /// <summary>
        /// Lists all the breakpoints in an AeroScript source file for the current task index.
        /// </summary>
        /// <param name="aeroScriptSourceFileName">Name of the open AeroScript source file.</param>
        /// <returns> List of line numbers in the <paramref name="aeroScriptSourceFileName"/> that have breakpoints set. </returns>
        public IReadOnlyList<int> GetAll(string aeroScriptSourceFileName)
        {
            // There is no line number to check here; only the file name is validated.
            if (!Compiler.IsAeroScriptSourceFile(aeroScriptSourceFileName))
            {
                throw ExceptionResolver.OperationException_Compiler_NotAnAeroScriptSourceFile();
            }
            ControllerFiles.StandardizeFullFileName(ref aeroScriptSourceFileName);
            Requests.Smc.ObjectFileListBreakpointsRequest request = new Requests.Smc.ObjectFileListBreakpointsRequest(aeroScriptSourceFileName, (uint) this.taskIndex);
            Requests.Smc.ObjectFileListBreakpointsResponse response = this.requester.Send.SmcObjectFileListBreakpoints(request);
            // Line numbers come back as uint and are cast to int. The caller receives a read-only
            // copy.
            List<int> taskBreakpoints = response.LineNumbers.Select((uint number) => (int) number).ToList();
            return taskBreakpoints.AsReadOnly();
        }

        /// <summary>
        /// Clears all the breakpoints in an AeroScript source file for the current task index.
        /// </summary>
        /// <param name="aeroScriptSourceFileName">Name of the open AeroScript source file.</param>
        public void ClearAll(string aeroScriptSourceFileName)
        {
            if (!Compiler.IsAeroScriptSourceFile(aeroScriptSourceFileName))
            {
                throw ExceptionResolver.OperationException_Compiler_NotAnAeroScriptSourceFile();
            }
            // This clears breakpoints only for this task index in the given file.
            ControllerFiles.StandardizeFullFileName(ref aeroScriptSourceFileName);
            Requests.Smc.ObjectFileDeleteAllBreakpointsRequest request = new Requests.Smc.ObjectFileDeleteAllBreakpointsRequest(aeroScriptSourceFileName, (uint) this.taskIndex);
            this.requester.Send.SmcObjectFileDeleteAllBreakpoints(request);
        }

        private readonly int taskIndex;
        private readonly Requester requester;
    }
}
