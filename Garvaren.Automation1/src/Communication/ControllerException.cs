using System;
using Garvaren.Automation1.Communication.Requests.Failure;

namespace Garvaren.Automation1.Communication
{
	/// <summary>
	/// Base of the exceptions that <see cref="ExceptionResolver"/> creates for a controller error id.
	/// The id and its two tokens travel unchanged in an error reply, and the message is the resolved
	/// text for them.
	/// </summary>
	public class ControllerException : Exception
	{
		/// <summary>Initializes a new instance of the <see cref="ControllerException" /> class.</summary>
		/// <param name="error">The error id.</param>
		/// <param name="integerToken0">The numeric detail, 0 when the error has none.</param>
		/// <param name="stringToken0">The text detail, empty when the error has none.</param>
		public ControllerException(int error, int integerToken0, string stringToken0)
			: base(ExceptionResolver.ResolveMessage(error, integerToken0, stringToken0))
		{
			Error = error;
			IntegerToken0 = integerToken0;
			StringToken0 = stringToken0;
		}

		/// <summary>Gets the error id.</summary>
		public int Error { get; }

		/// <summary>Gets the numeric detail of the error.</summary>
		public int IntegerToken0 { get; }

		/// <summary>Gets the text detail of the error.</summary>
		public string StringToken0 { get; }

		/// <summary>Creates the error reply that carries this error to the other side.</summary>
		public ErrorResponse CreateErrorResponse()
		{
			return new ErrorResponse(new RequestException(Error, IntegerToken0, StringToken0));
		}
	}
}
