namespace Garvaren.A3200.Callbacks
{
    using System;
    using Garvaren.A3200.Status;

    /// <summary>
    /// Event arguments for user callback errors.
    /// </summary>
    public class CallbackErrorEventArgs : ControllerEventArgs
    {
        /// <summary>
        /// Task identifier that generated the event.
        /// </summary>
        private readonly TaskId taskId;

        /// <summary>
        /// Exception that occurred during the callback.
        /// </summary>
        private readonly Exception exception;

        /// <summary>
        /// Initializes a new instance of the CallbackErrorEventArgs class.
        /// </summary>
        /// <param name="controller">Related controller.</param>
        /// <param name="taskId">Related task identifier.</param>
        /// <param name="exception">Exception that occurred in the callback context.</param>
        internal CallbackErrorEventArgs(Controller controller, TaskId taskId, Exception exception)
            : base(controller)
        {
            // The task id is stored with the exception so one ErrorOccurred handler can tell which
            // task failed.
            this.taskId = taskId;
            this.exception = exception;
        }

        /// <summary>
        /// Gets the related task identifier.
        /// </summary>
        public TaskId TaskId
        {
            get
            {
                return this.taskId;
            }
        }

        /// <summary>
        /// Gets the exception related to the error.
        /// </summary>
        public Exception Exception
        {
            get
            {
                return this.exception;
            }
        }
    }
}
