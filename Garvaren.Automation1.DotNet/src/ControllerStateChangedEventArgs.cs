/*
 * Event data for a controller state transition. It holds the previous and current ControllerState,
 * which are internal, plus the error information as the public Error.
 */
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class provides data for the <see cref="Controller.ControllerStateChanged"/> event.
    /// </summary>
    public class ControllerStateChangedEventArgs : ControllerEventArgs
    {
        #region Internal Constructors

        /// <summary>
        /// Beyond the base check on controller, nothing is validated. Both states and the error
        /// information are stored exactly as passed.
        /// </summary>
        internal ControllerStateChangedEventArgs(Controller controller, ControllerState previousControllerState, ControllerState currentControllerState, ErrorInformation errorInformation)
            : base(controller)
        {
            PreviousControllerState = previousControllerState;
            CurrentControllerState = currentControllerState;
            Error = errorInformation;
        }

        #endregion Internal Constructors

        #region Internal Properties

        /// <summary>
        /// Internal, so code outside the assembly sees only Controller and Error.
        /// </summary>
        internal ControllerState PreviousControllerState { get; }

        internal ControllerState CurrentControllerState { get; }

        #endregion Internal Properties

        #region Public Properties

        /// <summary>
        /// Gets the <see cref="ErrorInformation"/> associated with the state change.
        /// </summary>
        public ErrorInformation Error { get; }

        #endregion Public Properties
    }
}
