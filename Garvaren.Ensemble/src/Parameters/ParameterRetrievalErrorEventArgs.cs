using System;

namespace Garvaren.Ensemble.Parameters
{
    /// <summary>
    /// Information about why a controller parameter failed to update.
    /// </summary>
    public class ParameterRetrievalErrorEventArgs : Status.ErrorEventArgs
    {
        bool shouldContinue;
        string parameter;
        
        /// <summary>
        /// The parameter is identified by its name only, not by the parameter object.
        /// </summary>
        internal ParameterRetrievalErrorEventArgs(Controller controller, Exception exception, string parameter)
            : base(controller, exception)
        {
            // Processing stops on an error unless a handler explicitly sets Continue to true.
            shouldContinue = false; // always initialize to false.
            this.parameter = parameter;
        }

        /// <summary>
        /// Denotes whether the application should continue its synchronization process, ignoring the error for this item.
        /// </summary>
        public bool Continue
        {
            get
            {
                return shouldContinue;
            }

            set
            {
                shouldContinue = value;
            }
        }

        /// <summary>
        /// Gets the parameter that caused the error.
        /// </summary>
        public string Parameter
        {
            get
            {
                return parameter;
            }
        }
    }
}
