using System;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Contains the error ID and the message associated with the error.
    /// </summary>
    public sealed class ErrorInformation : IEquatable<ErrorInformation>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="error">The ID of the error.</param>
        /// <param name="message">The message related to the error ID.</param>
        private ErrorInformation(Int32 error, String message)
        {
            Error = error;
            Message = message;
        }

        /// <summary>
        /// The ID of the error.
        /// </summary>
        public Int32 Error { get; }

        /// <summary>
        /// The message associated with the error ID.
        /// </summary>
        public String Message { get; }

        /// <summary>
        /// Create an error from an error ID by fetching the associated message.
        /// </summary>
        /// <param name="error">The ID of the error.</param>
        public static ErrorInformation CreateFromErrorId(Int32 error)
        {
            // A zero ID means no error, so this returns null instead of an object. Callers must
            // check for null before reading Message.
            if (error == 0)
            {
                return null;
            }

            // Resolve error id to error message.
            var message = ExceptionResolver.ResolveMessage(error);
            return new ErrorInformation(error, message);
        }

        /// <summary>
        /// Create an error from a RequestException.
        /// </summary>
        /// <param name="requestException">The request exception being converted.</param>
        internal static ErrorInformation CreateFromRequestException(RequestException requestException)
        {
            if (requestException.ErrorId == 0)
            {
                return null;
            }

            // Resolve error id to error message.
            var message = ExceptionResolver.ResolveMessage(requestException.ErrorId, requestException.IntegerToken0, requestException.StringToken0_String);
            return new ErrorInformation(requestException.ErrorId, message);
        }

        /// <summary>
        /// Create an error from a controller exception.
        /// </summary>
        /// <param name="controllerException">The controller exception being converted.</param>
        internal static ErrorInformation CreateFromControllerException(ControllerException controllerException)
        {
            // The controller exception already carries its message, so there is no lookup. Unlike
            // the other factories, a zero code is not turned into null here.
            return new ErrorInformation(controllerException.Error, controllerException.Message);
        }

        /// <summary>
        /// Create an error from an error code and the location where it occurred, as an
        /// <see cref="ErrorCodeException"/> reports them.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="errorLocation">The location of the error.</param>
        internal static ErrorInformation CreateFromCodeAndLocation(int errorCode, int errorLocation)
        {
            return new ErrorInformation(errorCode, ErrorCodesHelper.GetErrorString(errorCode, errorLocation));
        }

        /// <inheritdoc/>
        public static Boolean operator ==(ErrorInformation left, ErrorInformation right)
        {
            // Two nulls are equal. After this, one null alone is unequal, so Equals never receives
            // a null argument.
            if (ReferenceEquals(left, right))
            {
                return true;
            }

            if (left is null || right is null)
            {
                return false;
            }

            return left.Equals(right);
        }

        /// <inheritdoc/>
        public static Boolean operator !=(ErrorInformation left, ErrorInformation right) => !(left == right);

        /// <inheritdoc/>
        public override Int32 GetHashCode()
        {
            var hash = 17;

            unchecked
            {
                // Only Error feeds the hash, to match Equals. For example, Error 5 gives 17 * 29 +
                // 5 = 498. The unchecked block lets large codes wrap instead of throwing when the
                // build checks overflow.
                hash = hash * 29 + Error.GetHashCode();
            }

            return hash;
        }

        /// <inheritdoc />
        public override Boolean Equals(Object obj) => Equals(obj as ErrorInformation);

        /// <summary>
        /// Returns whether the current object and the other object are equal.
        /// </summary>
        public Boolean Equals(ErrorInformation other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality is by code alone. Two instances with the same ID but different resolved
            // messages count as equal.
            return Error == other.Error;
        }

        /// <inheritdoc />
        public override String ToString() => Message;
    }
}
