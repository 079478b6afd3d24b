using System;

namespace Garvaren.Automation1
{
	/// <summary>Thrown when the message timeout is exceeded.</summary>
	public class MessageTimeoutException : Exception
	{
		/// <summary>Initializes a new instance of the <see cref="MessageTimeoutException" /> class.</summary>
		/// <param name="message">Describes the reason for the exception.</param>
		public MessageTimeoutException(string message) : base(message)
		{
		}
	}
}
