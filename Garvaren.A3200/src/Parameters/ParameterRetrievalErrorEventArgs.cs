using System;

namespace Garvaren.A3200.Parameters
{
    using Garvaren.A3200.Status;

    ///<summary>
    ///    Provides the arguments for errors raised while retrieving parameters with %ControllerParameters.RetrieveFromController.
    ///</summary>
    ///<seealso cref="ControllerParameters.RetrieveFromController(System.ComponentModel.ProgressChangedEventHandler,EventHandler&lt;ParameterRetrievalErrorEventArgs&gt;)"/>
    public class ParameterRetrievalErrorEventArgs : ErrorEventArgs
    {
        /// <summary>
        /// Defaults to false, so a handler that leaves Continue unset stops the retrieval.
        /// </summary>
        private bool shouldContinue;
        private string parameter;

        internal ParameterRetrievalErrorEventArgs(Controller controller, Exception exception, string parameter)
            : base(controller, exception)
        {
            shouldContinue = false;
            this.parameter = parameter;
        }

        ///<summary>
        ///    Gets or sets whether the retrieval process should continue.
        ///</summary>
        public bool Continue
        {
            get { return shouldContinue; }
            // Read after the handler returns. True skips the failed parameter and moves on to the
            // next.
            set { shouldContinue = value; }
        }

        ///<summary>
        ///    Gets the affected parameter.
        ///</summary>
        public string Parameter
        {
            get { return this.parameter; }
        }
    }
}
