using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class provides data for the <see cref="Controller.ControllerStopped"/> event.
    /// </summary>
    public class ControllerStoppedEventArgs : ControllerEventArgs
    {
        #region Internal Constructors

        /// <summary>
        /// Only the state held before the stop is recorded. There is no current state, unlike the
        /// state-changed event.
        /// </summary>
        internal ControllerStoppedEventArgs(Controller controller, ControllerState previousControllerState, ErrorInformation errorInformation)
            : base(controller)
        {
            PreviousControllerState = previousControllerState;
            // The error information is stored as given and may be null.
            Error = errorInformation;
        }

        #endregion Internal Constructors

        #region Internal Properties

        internal ControllerState PreviousControllerState { get; }

        #endregion Internal Properties

        #region Public Properties

        /// <summary>
        /// Gets the <see cref="ErrorInformation"/> associated with the stopped event.
        /// </summary>
        public ErrorInformation Error { get; }

        #endregion Public Properties
    }
}
