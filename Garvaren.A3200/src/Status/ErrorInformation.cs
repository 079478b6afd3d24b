using Garvaren.A3200.Exceptions;

namespace Garvaren.A3200.Status
{
	/// <summary>
	/// Describes an error or warning reported by the controller.
	/// </summary>
	public class ErrorInformation
	{
		private readonly int errorCode;
		private readonly int location;
		private readonly string description;

		internal ErrorInformation(ErrorData errorData)
		{
			this.errorCode = errorData.Code;
			this.location = errorData.Location;
			// No error has no text to look up.
			this.description = errorData.Code == 0 ? string.Empty : ExceptionResolver.GetErrorMessage(errorData);
		}

		/// <summary>
		/// Gets the code of the error; 0 means no error.
		/// </summary>
		public int ErrorCode { get { return this.errorCode; } }

		/// <summary>
		/// Gets where the error was raised.
		/// </summary>
		public int Location { get { return this.location; } }

		/// <summary>
		/// Gets the text of the error.
		/// </summary>
		public string Description { get { return this.description; } }

		public override string ToString()
		{
			return this.description;
		}
	}
}
