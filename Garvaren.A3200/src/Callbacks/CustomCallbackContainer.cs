namespace Garvaren.A3200.Callbacks
{
    using System.Collections.Generic;

    /// <summary>
    /// Container for custom callbacks.
    /// </summary>
    public class CustomCallbackContainer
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
        /// Custom callbacks that were accessed.
        /// </summary>
        private readonly Dictionary<int, CustomCallback> callbacks = new Dictionary<int, CustomCallback>();
        #endregion

        /// <summary>
        /// Initializes a new instance of the CustomCallbackContainer class.
        /// </summary>
        /// <param name="controller">Related controller.</param>
        /// <param name="taskId">Related task identifier.</param>
        internal CustomCallbackContainer(Controller controller, TaskId taskId)
        {
            this.controller = controller;
            this.taskId = taskId;
        }

        /// <summary>
        /// Gets a custom callback object for the specified callback number.
        /// </summary>
        /// <param name="index">Custom callback number</param>
        public CustomCallback this[int index]
        {
            get
            {
                if (!this.callbacks.ContainsKey(index))
                {
                    // The callback object is created on first access and cached, so every index
                    // access returns the same object, and handlers added through it can later be
                    // removed through it.
                    this.callbacks.Add(index, new CustomCallback(this.controller, this.taskId, index));
                }

                return this.callbacks[index];
            }
        }
    }
}
