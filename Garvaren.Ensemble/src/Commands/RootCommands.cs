/*
 * Runs AeroBasic code on a controller task and turns the task's outcome into a .NET value or
 * exception, while also grouping the command categories built for that task. Every Execute
 * overload funnels into the four-argument Execute, which claims a per-instance busy flag, collects
 * axis names, and loads the code through Wrapper.dllBuildOpenLoadLine. When run synchronously,
 * GetResult then polls the task state every millisecond until it completes, fails or stops, reads
 * the RET variable, and closes the application. The progress-reporting overloads wrap the
 * synchronous path in InternalUtilities.ExecuteAsynch under a lock object shared by all instances.
 */
using Garvaren.AeroBasic;
using Garvaren.Common.Collections;
using Garvaren.Ensemble.AeroBasic;
using Garvaren.Ensemble.Communication;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Information;
using Garvaren.Ensemble.Properties;
using Garvaren.Ensemble.Tasks;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Garvaren.Ensemble.Commands
{
    /// <summary>
    /// Root of the command tree for one controller and task number, exposing the category objects
    /// and the code execution entry points.
    /// </summary>
    public class RootCommands : CommandCategory
    {
        // Hold onto sub-command categories
        private MotionCommands                  Motion_;
        private RegisterCommands                Register_;
        private IOCommands                      IO_;
        private StatusCommands                  Status_;
        private TuningCommands                  Tuning_;
        private AdvancedCommands                Advanced_;
        private DataAcquisitionCommands         DataAcquisition_;
        private PSOCommands                     PSO_;
        /// <summary>
        /// Static, so every instance hands the same lock object to InternalUtilities.ExecuteAsynch
        /// for the progress-reporting overloads.
        /// </summary>
        private static readonly object          executeCommandSemaphore = new object();
        /// <summary>
        /// Volatile because it is set inside the lock but cleared in a finally block without taking
        /// the lock.
        /// </summary>
        private volatile bool                   executingCommand = false;
        /// <summary>
        /// Per-instance lock around the check-and-set of executingCommand; separate instances do
        /// not exclude each other through it.
        /// </summary>
        private object                          executeSemaphore = new object();


        /// <summary>
        /// All eight categories are created once here and share the same controller, task number
        /// and axis enumerator.
        /// </summary>
        internal RootCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) :
            base(controller, taskNumber, axisEnumerator)
        {
            // Make commands
            Motion_             = new MotionCommands(controller, taskNumber, axisEnumerator);
            Register_           = new RegisterCommands(controller, taskNumber, axisEnumerator);
            IO_                 = new IOCommands(controller, taskNumber, axisEnumerator);
            Status_             = new StatusCommands(controller, taskNumber, axisEnumerator);
            Tuning_             = new TuningCommands(controller, taskNumber, axisEnumerator);
            Advanced_           = new AdvancedCommands(controller, taskNumber, axisEnumerator);
            DataAcquisition_    = new DataAcquisitionCommands(controller, taskNumber, axisEnumerator);
            PSO_                = new PSOCommands(controller, taskNumber, axisEnumerator);
        }

        /// <summary>
        /// Unlike the cached categories below, a fresh AxesSelectionCommands is built on every
        /// read.
        /// </summary>
        public AxesSelectionCommands            Axes                    { get { return new AxesSelectionCommands(Controller, TaskNumber); } }

        public MotionCommands                   Motion                  { get { return Motion_; } }
        public RegisterCommands                 Register                { get { return Register_; } }
        public IOCommands                       IO                      { get { return IO_; } }
        public StatusCommands                   Status                  { get { return Status_; } }
        public TuningCommands                   Tuning                  { get { return Tuning_; } }
        public AdvancedCommands                 Advanced                { get { return Advanced_; } }
        public DataAcquisitionCommands          DataAcquisition         { get { return DataAcquisition_; } }
        public PSOCommands                      PSO                     { get { return PSO_; } }

        public void AcknowledgeAll()
        {
            StringBuilder command = new StringBuilder();
            command.Append("ACKNOWLEDGEALL");
            // Goes through Controller.Commands rather than this instance, but still uses this
            // instance's task number.
            Controller.Commands.ExecuteInternal(TaskNumber, command.ToString());
        }

        /// <summary>
        /// Always asks for the axis definition file and waits for the result.
        /// </summary>
        internal object ExecuteInternal(int taskNumber, string code)
        {
            return Execute(code, taskNumber, true);
        }

        internal object Execute(string code, bool generateAxisDefinitionFile)
        {
            return Execute(code, TaskNumber, generateAxisDefinitionFile);
        }

        internal object Execute(string code,
            int taskIndex, bool generateAxisDefinitionFile)
        {
            return Execute(code, taskIndex, generateAxisDefinitionFile, true);
        }

        /// <summary>
        /// Throws InvalidOperationException at once if this instance is already running code,
        /// instead of waiting for the earlier call to finish.
        /// </summary>
        internal object Execute(
            string code,
            int taskIndex,
            bool generateAxisDefinitionFile, 
            bool executeSynchronously)
        {
            bool executeCommandAlreadyInProgress = true;
            lock (executeSemaphore)
            {
                if (!executingCommand)
                {
                    executeCommandAlreadyInProgress = false;
                    executingCommand = true;
                }
            }

            if (!executeCommandAlreadyInProgress)
            {
                try
                {
                    int buildError = 0;
                    IntPtr errorsAsPtr = IntPtr.Zero;
                    VariableData iWantThis = new VariableData();
                    // Ten null slots indexed by axis number; a number outside 0 to 9 makes the
                    // List indexer throw ArgumentOutOfRangeException.
                    List<string> axisNames = new List<string>(new string[10]);
                    foreach (AxisInfo axis in Controller.Information.Axes)
                    {
                        // Duplicate names are rejected only when a definition file is generated;
                        // otherwise a later axis just fills its own slot.
                        if (generateAxisDefinitionFile && axisNames.Contains(axis.Name))
                        {
                            throw new InvalidOperationException(Garvaren.Ensemble.Properties.Resources.AxesNamesMustBeUnique);
                        }
                        axisNames[axis.Number] = axis.Name;
                    }

                    try
                    {
                        // Without the flag no definition is built and a null StringBuilder is
                        // passed to the loader.
                        string axisDefintion = generateAxisDefinitionFile ?
                            Builder.GenerateAxisDefinitionFile(axisNames.ToArray()) :
                            null;

                        Wrapper.dllBuildOpenLoadLine(
                           Controller,
                           new StringBuilder(code),
                           taskIndex,
                           out buildError,
                           out errorsAsPtr,
                           -1,
                           ref iWantThis,
                           axisDefintion != null ? new StringBuilder(axisDefintion) : null);
                    }
                    catch (EnsembleException asE)
                    {
                        // Any loader failure other than a compiler build error propagates
                        // unchanged.
                        if (asE.ErrorCode != ErrorCode.BuildErrorsFoundInCompiler)
                        {
                            throw;
                        }

                        // Only the first CompilerError at errorsAsPtr is read. If the loader
                        // reported a build error but a count of zero, the exception is dropped and
                        // execution goes on to GetResult.
                        if (buildError > 0)
                        {
                            var aeroBasicError = (CompilerError)Marshal.PtrToStructure(errorsAsPtr, typeof(CompilerError));
                            throw new AeroBasicException(ErrorCode.BuildErrorsFoundInCompiler, null, aeroBasicError.ErrorString != null ? aeroBasicError.ErrorString : "");
                        }
                    }
                    finally
                    {
                        // Runs after PtrToStructure has copied the error into a managed struct, so
                        // the message survives freeing the native list.
                        Wrapper.dllFreeCompileErrors(out errorsAsPtr);
                    }

                    // Asynchronous callers get null right after loading, and GetResult, with its
                    // closing call, is skipped.
                    return executeSynchronously ?
                        GetResult(code, taskIndex) /* need to wait for results */ :
                        null;
                }
                finally
                {
                    // Cleared even when loading or GetResult throws, so a failed command does not
                    // block the next one.
                    executingCommand = false;
                }
            }
            else
            {
                throw new InvalidOperationException(Garvaren.Ensemble.Properties.Resources.OneCommandAtATimeIsAllowed);
            }
        }

        /// <summary>
        /// Waits for the task running the code to finish and converts its RET variable into a boxed
        /// value.
        /// </summary>
        internal object GetResult(string command, int taskIndex)
        {
            VariableData iWantThis = new VariableData();
            iWantThis.Name = "RET";
            /* this call will fail if the command doesn't have a "RETURN" statement, expected */
            bool getRetSucceeded = false;
            // A failed read here is taken to mean the code has no RETURN statement; the flag keeps
            // the later read from being tried.
            try
            {
                Wrapper.dllGetIntrinsicVariable(Controller, taskIndex, ref iWantThis);
                getRetSucceeded = true;
            }
            catch {}

            try
            {
                // Polls about once a millisecond with no timeout; only a terminal state ends the
                // loop.
                for (;;)
                {
                    INamedConstantCollection<TaskState, TaskId> states = Controller.Tasks.States;
                    switch (states[taskIndex])
                    {
                        // A task that goes inactive or idle before finishing is reported as an
                        // aborted immediate command, carrying the code text.
                        case TaskState.Inactive:
                        case TaskState.Idle:
                            {
                                ExceptionResolver.ResolveThrow(
                                    Controller,
                                    ErrorCode.ImmediateCommandAborted,
                                    command
                                );
                            }
                            break;
                        case TaskState.ProgramComplete:
                            {
                                // RET is read again because its value is only final once the
                                // program has completed.
                                if (getRetSucceeded)
                                {
                                    try /* there is no RETURN statement */
                                    {
                                        iWantThis.Name = "RET";
                                        Wrapper.dllGetIntrinsicVariable(Controller, taskIndex, ref iWantThis);
                                    }
                                    catch { return null; } /* return nothing */
                                   
                                    // A type not listed here falls through to the null return
                                    // below.
                                    switch (iWantThis.Type)
                                    {
                                        case VarValueType.CharVar:
                                            return iWantThis.Value.CharValue;
                                        case VarValueType.DoubleVar:
                                            return iWantThis.Value.DoubleValue;
                                        case VarValueType.FloatVar:
                                            return iWantThis.Value.FloatValue;
                                        case VarValueType.IntVar:
                                            return iWantThis.Value.IntValue;
                                        case VarValueType.LongVar:
                                            return iWantThis.Value.LongValue;
                                        case VarValueType.StringVar:
                                            return iWantThis.Value.StringValue;
                                    }
                                }
                                return null;
                            }
                        case TaskState.Error:
                            {
                                TaskErrorInfo errorInfo = new TaskErrorInfo();
                                // Pre-fills a 300-character buffer for the native call to write
                                // the error text into.
                                errorInfo.TaskErrorString = new string(' ', 300);
                                Wrapper.dllGetTaskErrorString(Controller, taskIndex, ref errorInfo);
                                // The task is reset before the exception is raised, so it is ready
                                // for the next command.
                                Wrapper.dllResetTask(Controller, taskIndex);
                                ExceptionResolver.ResolveThrow(Controller, ErrorCode.ResultingTaskError, errorInfo.TaskErrorString);
                            }
                            return null; // Never gets here
                        // Still loading or running, so the loop sleeps and polls again.
                        case TaskState.ProgramReady:
                        case TaskState.ProgramRunning:
                            break;
                        default:
                            {
                                // Any other state is reported as an incorrectly ended program with
                                // no message.
                                ExceptionResolver.ResolveThrow(Controller, ErrorCode.ProgramEndedIncorrectly, string.Empty);
                            }
                            return null;
                    }
                    Thread.Sleep(1);
                }
            }
            finally
            {
                // Runs on every way out of the loop, whether by a return or by an exception.
                Wrapper.dllCloseApplication(Controller, taskIndex);
            }

            // Never gets here
        }

        internal object Execute(string code, bool generateAxisDefinitionFile, ProgressChangedEventHandler progressChangedEventHandler)
        {
            return Execute(code, TaskNumber, generateAxisDefinitionFile, progressChangedEventHandler);
        }

        /// <summary>
        /// Runs the synchronous load-and-wait overload on the progress path, reporting under
        /// ProgressType.LoadProg.
        /// </summary>
        internal object Execute(
            string code,
            int taskIndex,
            bool generateAxisDefinitionFile, 
            ProgressChangedEventHandler progressChangedEventHandler)
        {
            return InternalUtilities.ExecuteAsynch<object>(
                Controller,
                () => Execute(code, taskIndex, generateAxisDefinitionFile),
                ProgressType.LoadProg,
                executeCommandSemaphore,
                progressChangedEventHandler);
        }

        /// <summary>
        /// Uses this instance's task, generates the axis definition file and blocks until the task
        /// ends.
        /// </summary>
        public object Execute(string code)
        {
            return Execute(code, true);
        }

        public void ExecuteAsync(string code)
        {
            // Loads with the axis definition file but returns without waiting for the task or
            // reading RET.
            Execute(code, TaskNumber, true, false);
        }
    }
}
