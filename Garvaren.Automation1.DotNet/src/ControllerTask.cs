using System;

using ExceptionResolver = Garvaren.Automation1.Communication.ExceptionResolver;
using Requester = Garvaren.Automation1.Communication.Requester;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class represents a handle to a controller task. 
    /// Multiple instances of this class can be created in order to interact with multiple controller tasks.
    /// </summary>
    public sealed class ControllerTask
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerTask "/> class.
        /// </summary>
        /// <param name="taskIndex"> The index of this controller task. Valid values are 0-7.</param>
        /// <param name="requester"> The <see cref="Requester"/> object containing the session information.</param>
        /// <param name="compiler"> The <see cref="Compiler"/> object to use when compiling programs.</param>
        /// <param name="refreshableTaskSet">The object containing the lazy <see cref="TaskSet"/> object, keeps all task related systems in sync.</param>
        internal ControllerTask(
            int taskIndex, 
            Requester requester, 
            ICompiler compiler,
            RefreshableLazy<TaskSet> refreshableTaskSet)
        {
            // The requester is kept so that Status can send a fresh request on every read.
            this.requester = requester;

            this.TaskIndex = taskIndex;
            this.refreshableTaskSet = refreshableTaskSet;
            // The sub-feature objects are created once. Each accessor therefore returns the same
            // instance, and registrations made through it stay tied to this task index.
            this.program = new ControllerTaskProgramControl(this.TaskIndex, requester, compiler);
            this.debug = new ControllerTaskDebug(this.TaskIndex, requester);
            this.callback = new ControllerTaskCallback(this.TaskIndex, requester);
            this.appMessage = new ControllerTaskAppMessages(this.TaskIndex, requester);
            this.motion = new ControllerTaskMotionControl(this.TaskIndex, requester);
        }

        /// <summary>
        /// This method will create a controller task status object based on the values in the request.
        /// </summary>
        /// <param name="taskData">The request containing controller task status information.</param>
        /// <returns><see cref="ControllerTaskStatus"/> object based on the values in the request.</returns>
        internal static ControllerTaskStatus CreateControllerTaskStatusFromRequest(Communication.AllTaskData taskData)
        {
            // Task error and warning are converted separately, so each keeps its own information.
            ErrorInformation taskError = ErrorInformation.CreateFromRequestException(taskData.TaskError);
            ErrorInformation taskWarning = ErrorInformation.CreateFromRequestException(taskData.TaskWarning);
            string sourceProgram = null;
            string stackFrameProgram = null;

            // A null or empty path is normalised to null, so callers test only for null to see
            // whether no program is loaded.
            if (string.IsNullOrEmpty(taskData.CurrentPgmPathProgram_String) == false)
            {
                sourceProgram = taskData.CurrentPgmPathProgram_String;
            }

            if (string.IsNullOrEmpty(taskData.CurrentPgmHandleProgram_String) == false)
            {
                stackFrameProgram = taskData.CurrentPgmHandleProgram_String;
            }

            return new ControllerTaskStatus(
                (TaskState)taskData.TaskState,
                taskData.Mfo,
                (TaskMode)taskData.TaskMode,
                sourceProgram,
                stackFrameProgram,
                taskError,
                taskWarning);
        }

        /// <summary>
        /// This is a one-to-one mapping between severity enums. Any other value throws
        /// ArgumentException instead of being coerced.
        /// </summary>
        internal static AppMessageSeverity GetSeverityFrom(MessageSeverity severity)
        {
            switch (severity)
            {
                case MessageSeverity.Default: return AppMessageSeverity.Default;
                case MessageSeverity.Information: return AppMessageSeverity.Information;
                case MessageSeverity.Warning: return AppMessageSeverity.Warning;
                case MessageSeverity.Error: return AppMessageSeverity.Error;
                default: throw new ArgumentException(string.Format("{0} is not a support severity level.", severity));
            }
        }

        /// <summary>
        /// Gets The index of this controller task. Valid values are 0-7.
        /// </summary>
        public int TaskIndex { get; }

        /// <summary>
        /// Gets the name of this controller task as recognized by the AeroScript Controller.
        /// </summary>
        public string TaskName
        {
            get
            {
                // The lazy task set is evaluated on first use and shared with other task objects,
                // so names stay consistent.
                return this.refreshableTaskSet.Value.GetTaskNameFromTaskIndex(this.TaskIndex);
            }
        }

        /// <summary>
        /// Gets the program control methods.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown if the task index is 8, because 8 is reserved by the software for its own internal use.</exception>
        /// <exception cref="OperationException">Thrown if the device has faulted.</exception>
        public ControllerTaskProgramControl Program
        {
            get
            {
                // A handle can be constructed for the reserved index, but every feature accessor
                // except Status throws when used on it.
                if (this.TaskIndex == Constants.ReservedTaskIndex)
                {
                    throw ExceptionResolver.ArgumentException_API_CannotUseReservedTask();
                }

                return this.program;
            }
        }

        /// <summary>
        /// Gets the debugging methods.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown if the task index is 8, because 8 is reserved by the software for its own internal use.</exception>
        /// <exception cref="OperationException">Thrown if the device has faulted.</exception>
        public ControllerTaskDebug Debug
        {
            get
            {
                if (this.TaskIndex == Constants.ReservedTaskIndex)
                {
                    throw ExceptionResolver.ArgumentException_API_CannotUseReservedTask();
                }

                return this.debug;
            }
        }

        /// <summary>
        /// Gets the callback methods.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown if the task index is 8, because 8 is reserved by the software for its own internal use.</exception>
        /// <exception cref="OperationException">Thrown if the device has faulted.</exception>
        public ControllerTaskCallback Callback
        {
            get
            {
                if (this.TaskIndex == Constants.ReservedTaskIndex)
                {
                    throw ExceptionResolver.ArgumentException_API_CannotUseReservedTask();
                }

                return this.callback;
            }
        }

        /// <summary>
        /// Gets the "app message" methods.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown if the task index is 8, because 8 is reserved by the software for its own internal use.</exception>
        /// <exception cref="OperationException">Thrown if the device has faulted.</exception>
        public ControllerTaskAppMessages AppMessage
        {
            get
            {
                if (this.TaskIndex == Constants.ReservedTaskIndex)
                {
                    throw ExceptionResolver.ArgumentException_API_CannotUseReservedTask();
                }

                return this.appMessage;
            }
        }

        /// <summary>
        /// Gets the status of the task.
        /// </summary>
        /// <exception cref="OperationException">Thrown if the device has faulted.</exception>
        public ControllerTaskStatus Status
        {
            get
            {
                // Each read fetches the status of all tasks in one request and then picks this
                // task's entry, so the result is never cached.
                var request = new Communication.Requests.Smc.StatusGetAllTaskStatusRequest();
                var response = this.requester.Send.SmcStatusGetAllTaskStatus(request);

                return ControllerTask.CreateControllerTaskStatusFromRequest(response.AllStatus[this.TaskIndex]);
            }
        }

        /// <summary>
        /// Gets the "Motion" methods.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown if the task index is 8, because 8 is reserved by the software for its own internal use.</exception>
        /// <exception cref="OperationException">Thrown if the device has faulted.</exception>
        public ControllerTaskMotionControl Motion
        {
            get
            {
                if (this.TaskIndex == Constants.ReservedTaskIndex)
                {
                    throw ExceptionResolver.ArgumentException_API_CannotUseReservedTask();
                }

                return this.motion;
            }
        }
        
        private readonly Requester requester;
        private readonly RefreshableLazy<TaskSet> refreshableTaskSet;
        private readonly ControllerTaskProgramControl program;
        private readonly ControllerTaskDebug debug;
        private readonly ControllerTaskCallback callback;
        private readonly ControllerTaskAppMessages appMessage;
        private readonly ControllerTaskMotionControl motion;
    }
}
