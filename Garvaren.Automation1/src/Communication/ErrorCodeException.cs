using System;

namespace Garvaren.Automation1.Communication
{
	/// <summary>Thrown when a controller processes a command that returns an error code.</summary>
	public class ErrorCodeException : Exception
	{
		/// <summary>Initializes a new instance of the <see cref="ErrorCodeException" /> class.</summary>
		/// <param name="errorCode">The error code.</param>
		/// <param name="errorLocation">The error code location.</param>
		/// <param name="additionalMessage">The additional string provided by the controller.</param>
		public ErrorCodeException(ErrorCode errorCode, int errorLocation, string additionalMessage)
		{
			ErrorCode = errorCode;
			ErrorLocation = errorLocation;
			AdditionalMessage = additionalMessage;

			// A non-empty controller string wins over the built-in text for the code and location;
			// null and empty both fall back to the lookup.
			Message = !string.IsNullOrEmpty(AdditionalMessage)
				? AdditionalMessage
				: ErrorCodesHelper.GetErrorString((int)ErrorCode, ErrorLocation);
		}

		/// <summary>Gets the error code.</summary>
		public ErrorCode ErrorCode { get; }

		/// <summary>Gets the error code location.</summary>
		public int ErrorLocation { get; }

		/// <summary>Gets the additional message.</summary>
		public string AdditionalMessage { get; }

		/// <summary>Gets the exception message.</summary>
		public override string Message { get; }
	}
}
