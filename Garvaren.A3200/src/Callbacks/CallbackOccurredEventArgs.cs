namespace Garvaren.A3200.Callbacks
{
    using System;
    using Garvaren.A3200.Properties;
    using Garvaren.A3200.Status;
    using Garvaren.A3200.SystemDLLWrapper;

    /// <summary>
    /// Generic callback event args.
    /// </summary>
    public class CallbackOccurredEventArgs : ControllerEventArgs
    {
        #region Fields

        /// <summary>
        /// A3200 controller handle.
        /// </summary>
        private readonly ControllerHandle hAerCtrl;

        /// <summary>
        /// Related task identifier.
        /// </summary>
        private readonly TaskId taskId;

        /// <summary>
        /// Callback number for the AeroBasic task.
        /// </summary>
        private readonly int callbackNumber;

        /// <summary>
        /// AeroBasic task callback arguments.
        /// </summary>
        private readonly object[] arguments;

        /// <summary>
        /// Value to return to AeroBasic.
        /// </summary>
        private object returnValue;

        /// <summary>
        /// First callback argument.
        /// </summary>
        private int info0;

        /// <summary>
        /// Second callback argument.
        /// </summary>
        private int info1;
        #endregion

        /// <summary>
        /// Initializes a new instance of the CallbackOccurredEventArgs class.
        /// </summary>
        /// <param name="hAerCtrl">Controller identifier.</param>
        /// <param name="controller">Related controller.</param>
        /// <param name="arguments">Callback arguments.</param>
        /// <param name="taskId">Related task identifier.</param>
        /// <param name="callbackNumber">Callback registration number.</param>
        internal CallbackOccurredEventArgs(ControllerHandle hAerCtrl, Controller controller, object[] arguments, TaskId taskId, int callbackNumber)
            : base(controller)
        {
            this.hAerCtrl = hAerCtrl;
            this.arguments = arguments;

            this.taskId = taskId;
            this.callbackNumber = callbackNumber;
        }

        /// <summary>
        /// Gets the internal callback handle.
        /// </summary>
        internal ControllerHandle Handle
        {
            get
            {
                return this.hAerCtrl;
            }
        }

        /// <summary>
        /// Gets the identifier of the task executing this callback.
        /// </summary>
        public TaskId TaskId
        {
            get
            {
                return this.taskId;
            }
        }

        /// <summary>
        /// Gets the callback number for the AeroBasic task.
        /// </summary>
        public int CallbackNumber
        {
            get
            {
                return this.callbackNumber;
            }
        }

        /// <summary>
        /// Gets the array of arguments for the AeroBasic task callback.
        /// </summary>
        public object[] Arguments
        {
            get
            {
                return this.arguments;
            }
        }

        /// <summary>
        /// Gets or sets the value to return to AeroBasic.
        /// </summary>
        public object ReturnValue
        {
            get
            {
                return this.returnValue;
            }

            set
            {
                // Null is accepted and clears the return value. Any other type except double or
                // string is rejected, so integers must be converted to double before they are
                // assigned.
                if (value != null)
                {
                    Type valueType = value.GetType();
                    // The check uses the exact runtime type, so a boxed int or float is rejected
                    // even though it could be converted.
                    if ((valueType != typeof(double)) && (valueType != typeof(string)))
                    {
                        throw new ArgumentException(
                            string.Format(Resources.InvalidCallbackReturnTypeException, valueType.Name),
                            "value");
                    }
                }

                this.returnValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the value specified by the user via the cbegKeepInfo0 flag.
        /// </summary>
        public int Info0
        {
            get
            {
                return this.info0;
            }

            set
            {
                this.info0 = value;
            }
        }

        /// <summary>
        /// Gets or sets the value specified by the user via the cbegKeepInfo1 flag.
        /// </summary>
        public int Info1
        {
            get
            {
                return this.info1;
            }

            set
            {
                this.info1 = value;
            }
        }
    }
}
