using System;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class provides data for the <see cref="Controller.ExceptionOccurred"/> event.
    /// </summary>
    public sealed class ExceptionOccurredEventArgs : ControllerEventArgs
    {
        #region Internal Constructors

        /// <summary>
        /// Wraps an exception raised on behalf of the controller so that handlers can inspect it.
        /// </summary>
        internal ExceptionOccurredEventArgs(Controller controller, Exception exception)
            : base(controller)
        {
            // The exception must never be null, so handlers can read Exception without checking.
            Exception = exception ?? throw new ArgumentNullException(nameof(exception));
        }

        #endregion Internal Constructors

        #region Public Properties

        /// <summary>
        /// Gets the <see cref="Exception"/> associated with the event.
        /// </summary>
        public Exception Exception { get; }

        #endregion Public Properties
    }
}
