namespace Garvaren.A3200.Callbacks
{
    using System;

    /// <summary>
    /// Represents a single custom callback to use in AeroBasic programming.
    /// </summary>
    public class CustomCallback
    {
        #region Fields

        /// <summary>
        /// Related controller.
        /// </summary>
        private readonly Controller controller;

        /// <summary>
        /// Related task identifier.
        /// </summary>
        private readonly TaskId taskId;

        /// <summary>
        /// Related custom callback number.
        /// </summary>
        private readonly int callbackNumber;
        #endregion

        /// <summary>
        /// Initializes a new instance of the CustomCallback class.
        /// </summary>
        /// <param name="controller">Related controller.</param>
        /// <param name="taskId">Related task identifier.</param>
        /// <param name="callbackNumber">Custom callback number.</param>
        internal CustomCallback(Controller controller, TaskId taskId, int callbackNumber)
        {
            this.controller = controller;
            this.taskId = taskId;
            this.callbackNumber = callbackNumber;
        }

        /// <summary>
        /// Gets whether the current task can register this callback.
        /// </summary>
        public bool CanRegister
        {
            get
            {
                // Each custom number is checked with the registrar on its own, separately from the
                // message and scope numbers.
                return this.controller.CallbackRegistrar.GetCanRegister(this.taskId, this.callbackNumber);
            }
        }

        /// <summary>
        /// Callback handler that executes when AeroBasic executes the custom callback for this object.
        /// </summary>
        public event EventHandler<CallbackOccurredEventArgs> CallbackOccurred
        {
            add
            {
                // Each handler is registered directly with the registrar, one registration per
                // added handler, with no local count.
                this.controller.CallbackRegistrar.AddCallbackRegistration(
                    this.taskId,
                    this.callbackNumber,
                    value);
            }

            remove
            {
                this.controller.CallbackRegistrar.RemoveCallbackRegistration(
                    this.taskId,
                    this.callbackNumber,
                    value);
            }
        }
    }
}
