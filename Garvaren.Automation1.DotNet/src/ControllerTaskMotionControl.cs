namespace Garvaren.Automation1.DotNet
{
    using System;
    using Garvaren.Automation1.Communication;
    using Garvaren.Automation1.Communication.Requests;
    using Garvaren.Automation1.Communication.Requests.Smc;

    /// <summary>
    /// Represents a collection of APIs for controlling task motion.
    /// </summary>
    public sealed class ControllerTaskMotionControl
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
        /// Initializes a new instance of the <see cref="ControllerTaskMotionControl"/> class.
        /// </summary>
        /// <param name="taskIndex">The index of the controller task instance.</param>
        /// <param name="requester">The requester pointing at the controller.</param>
        internal ControllerTaskMotionControl(int taskIndex, Requester requester)
        {
            // Every request below carries this index, so this object only ever acts on one task.
            this.taskIndex = taskIndex;
            this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
        }

        /// <summary>
        /// Enables retrace mode for the task. Retrace mode allows you to reverse the tool path direction by using negative feedrate.
        /// </summary>
        public void RetraceOn()
        {
            // Retrace and feedhold requests take the index as int, while the override request
            // casts it to uint.
            this.requester.Send.SmcMotionRetrace(new MotionRetraceRequest(this.taskIndex, true));
        }

        /// <summary>
        /// Disables retrace mode for the task.
        /// </summary>
        public void RetraceOff()
        {
            this.requester.Send.SmcMotionRetrace(new MotionRetraceRequest(this.taskIndex, false));
        }

        /// <summary>
        /// Enables feedhold on the task. Enabling feedhold triggers a controlled deceleration to a stop. 
        /// </summary>
        public void FeedholdOn()
        {
            this.requester.Send.SmcMotionFeedhold(new MotionFeedholdRequest(this.taskIndex, true));
        }

        /// <summary>
        /// Disables feedhold on the task.
        /// </summary>
        public void FeedholdOff()
        {
            this.requester.Send.SmcMotionFeedhold(new MotionFeedholdRequest(this.taskIndex, false));
        }        

        /// <summary>
        /// Sets the motion feedrate override (MFO) value percentage for the task.
        /// </summary>
        /// <param name="mfoPercent">The new MFO value.</param>
        public void SetMfo(double mfoPercent)
        {
            // The percentage is passed through unchecked; no range is enforced on the client side.
            this.requester.Send.SmcMfoValueSet(new MfoValueSetRequest((uint)this.taskIndex, mfoPercent));
        }
    }
}
