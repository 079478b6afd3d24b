using System.Collections.Generic;

namespace Garvaren.A3200.Tasks
{
	/// <summary>
	/// Indicates the state of the task.
	/// </summary>
	public enum TaskState
	{
        /// <summary>
        /// Unavailable
        /// </summary>
        [CustomDisplayName("Unavailable")]
		Unavailable,

        /// <summary>
        /// Inactive
        /// </summary>
        [CustomDisplayName("Inactive")]
		Inactive,

        /// <summary>
        /// Idle
        /// </summary>
        [CustomDisplayName("Idle")]
		Idle,

        /// <summary>
        /// Task is loaded with program and ready to execute
        /// </summary>
        [CustomDisplayName("Program Ready")]
		ProgramReady,

        /// <summary>
        /// Task is executing
        /// </summary>
        [CustomDisplayName("Program Running")]
		ProgramRunning,

        /// <summary>
        /// Task's program is cycle-held
        /// </summary>
        [CustomDisplayName("Program Feedheld")]
		ProgramFeedheld,

        /// <summary>
        /// Task's program paused
        /// </summary>
        [CustomDisplayName("Program Paused")]
		ProgramPaused,

        /// <summary>
        /// Task's program complete
        /// </summary>
        [CustomDisplayName("Program Complete")]
		ProgramComplete,

        /// <summary>
        /// Error in task execution
        /// </summary>
        [CustomDisplayName("Error")]
		Error,

        /// <summary>
        /// Queue is numbered implicitly after Error, so inserting a member before it shifts its
        /// value.
        /// </summary>
        [CustomDisplayName("Queue")]
		Queue
    }
}
