namespace Garvaren.Automation1.DotNet
{
    using System;
    using Garvaren.Automation1.Communication;
    using Garvaren.Automation1.Communication.Requests;
    using Garvaren.Automation1.Communication.Requests.Smc;

    /// <summary>
    /// Represents a collection of APIs for debugging control of an Instance task.
    /// </summary>
    public sealed class ControllerTaskDebug
    {
        /// <summary>
        /// The index of the controller task.
        /// </summary>
        private readonly int taskIndex;

        /// <summary>
        /// The requester pointed at the controller.
        /// </summary>
        private readonly Requester requester;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerTaskDebug"/> class.
        /// </summary>
        /// <param name="taskIndex">The index of the controller task instance.</param>
        /// <param name="requester">The requester pointing at the controller.</param>
        internal ControllerTaskDebug(int taskIndex, Requester requester)
        {
            // The task index is not range checked here; callers pass indices taken from the task
            // collection.
            this.taskIndex = taskIndex;
            this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
            // Breakpoints share this task's index and requester, so they always act on the same
            // task as the stepping calls.
            this.Breakpoints = new ControllerTaskBreakpoints(taskIndex, requester);
        }

        /// <summary>
        /// Gets the breakpoints on the control. 
        /// </summary>
        public ControllerTaskBreakpoints Breakpoints { get; }

        /// <summary>
        /// Enters return execution mode, stepping into the next line of execution.
        /// </summary>
        public void StepInto()
        {
            // The index is cast to uint for the request; a negative index would wrap to a large
            // value rather than fail here.
            this.requester.Send.SmcTaskStep(new TaskStepRequest((uint)this.taskIndex, StepType.Into));
        }

        /// <summary>
        /// Enters return execution mode, stepping over the current function or line.
        /// </summary>
        public void StepOver()
        {
            this.requester.Send.SmcTaskStep(new TaskStepRequest((uint)this.taskIndex, StepType.Over));
        }

        /// <summary>
        /// Enters return execution mode, stepping out of the current function.
        /// </summary>
        public void StepOut()
        {
            this.requester.Send.SmcTaskStep(new TaskStepRequest((uint)this.taskIndex, StepType.Out));
        }
    }
}
