using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Information;
using Garvaren.Ensemble.Parameters;


namespace Garvaren.Ensemble.Tasks
{
    /// <summary>
    /// Represents a single Ensemble task.
    /// </summary>
    public class Task : Common.INamed<TaskId>
    {
        private DedicatedJoystick dedicatedJoystick;

		/// <summary>
		/// Each task owns exactly one joystick, bound to this task's number.
		/// </summary>
		private void initJoystick(Controller controller)
        {
            dedicatedJoystick = new DedicatedJoystick(controller, this);
        }

        /// <summary>
        /// Gets the joystick.
        /// </summary>
        /// <value>The dedicated joystick.</value>
        public DedicatedJoystick DedicatedJoystick
        {
            get { return dedicatedJoystick; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Task"/> class.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="taskNumber">The task number.</param>
        internal Task(Controller controller, int taskNumber)
        {
            this.controller = controller;
            this.taskNumber = taskNumber;
            // The program and its debugger are bound to this task number for their whole lifetime.
            this.program = new Program(controller, this);

            initJoystick(controller);
        }

        /// <summary>
        /// Gets the task number.
        /// </summary>
        /// <value>The task number.</value>
        internal int Number
        {
            get { return this.taskNumber; }
        }

        /// <summary>
        /// Gets the current state of the task.
        /// </summary>
        /// <value>The state.</value>
        public TaskState State
        {
            // Reads every task state from the controller on each access and then picks this task's
            // entry.
            get { return this.controller.Tasks.States[this.taskNumber]; }
        }

        /// <summary>
        /// Gets the program that has been loaded to this task.
        /// </summary>
        /// <value>The program.</value>
        public Program Program
        {
            get { return this.program; }
        }

        #region INamed<TaskId> Members

        /// <summary>
        /// Gets the task identifier.
        /// </summary>
        /// <value>The task identifier.</value>
        public TaskId Name
        {
            // Works because the task number equals the TaskId value it was created from.
            get { return (TaskId)this.taskNumber; }
        }

        #endregion

        private Controller controller;
        private int taskNumber;
        private Program program;
    }
}
