namespace Garvaren.A3200.Status
{
    using Garvaren.Common;
    using Garvaren.A3200.Tasks;
    using Garvaren.A3200.Information;
    
    /// <summary>
    /// Represents information about a specific task
    /// </summary>
    public class TaskDiagPacket : INamed<TaskId>
    {
        readonly TaskId taskId;
        readonly ProgramFilePoint programLine;
        readonly ProgramFilePoint motionLine;
        readonly TaskStatus0 status0;
        readonly TaskStatus1 status1;
        readonly TaskStatus2 status2;
        readonly QueueStatus queueStatus;
        readonly TaskMode mode;
        readonly TaskState taskState;
        readonly ErrorInformation error;
        readonly ErrorInformation warning;

        /// <summary>
        /// The TaskStatus fields are copied into this packet when it is built, so later changes to
        /// the TaskStatus instance do not show up here; the packet is a snapshot taken at
        /// construction.
        /// </summary>
        internal TaskDiagPacket(TaskId taskId, TaskStatus taskStatus, ProgramFilePoint programLine, ProgramFilePoint motionLine)
        {
            this.taskId = taskId;
            this.programLine = programLine;
            this.motionLine = motionLine;
            this.status0 = taskStatus.Status0;
            this.status1 = taskStatus.Status1;
            this.status2 = taskStatus.Status2;
            this.queueStatus = taskStatus.QueueStatus;
            // Error and warning are each wrapped in their own ErrorInformation, built from
            // ErrorData and WarningData respectively, so the two never share an instance.
            this.error = new ErrorInformation(taskStatus.ErrorData);
            this.warning = new ErrorInformation(taskStatus.WarningData);
            this.mode = taskStatus.Mode;
            this.taskState = taskStatus.State;
        }

        #region INamed<TaskId> Members

        /// <summary>
        /// This explicit interface member lets collections keyed by INamed&lt;TaskId&gt; find a
        /// packet by its task; it returns the same value as TaskId.
        /// </summary>
        TaskId INamed<TaskId>.Name
        {
            get { return this.taskId; }
        }
        #endregion

        /// <summary>
        /// Task identifier
        /// </summary>
        public TaskId TaskId
        {
            get { return this.taskId; }
        }

        /// <summary>
        /// Program file point the task is currently executing
        /// </summary>
        public ProgramFilePoint ProgramLine
        {
            get { return this.programLine; }
        }

        /// <summary>
        /// Program file point associated with the point the motion system is currently executing
        /// </summary>
        public ProgramFilePoint MotionLine
        {
            get { return this.motionLine; }
        }

        /// <summary>
        /// Task status 0
        /// </summary>
        public TaskStatus0 Status0
        {
            get { return this.status0; }
        }

        /// <summary>
        /// Task status 1
        /// </summary>
        public TaskStatus1 Status1
        {
            get { return this.status1; }
        }

        /// <summary>
        /// Task status 2
        /// </summary>
        public TaskStatus2 Status2
        {
            get { return this.status2; }
        }

        /// <summary>
        /// The queue status for the task
        /// </summary>
        public QueueStatus QueueStatus
        {
            get { return this.queueStatus; }
        }

        /// <summary>
        /// The mode the task is operating 
        /// </summary>
        public TaskMode Mode
        {
            get { return this.mode; }
        }

        /// <summary>
        /// The task execution state
        /// </summary>
        public TaskState TaskState
        {
            get { return this.taskState; }
        }

        /// <summary>
        /// Information about the task error
        /// </summary>
        public ErrorInformation Error
        {
            get { return this.error; }
        }             

        /// <summary>
        /// Information about the task warning
        /// </summary>
        public ErrorInformation Warning
        {
            get { return this.warning; }
        }             
    }
}
