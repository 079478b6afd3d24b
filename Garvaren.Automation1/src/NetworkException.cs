using System;

namespace Garvaren.Automation1
{
	/// <summary>Thrown when a TCP communication exception occurs.</summary>
	public class NetworkException : Exception
	{
		/// <summary>Initializes a new instance of the <see cref="NetworkException" /> class.</summary>
		/// <param name="message">Describes the reason for the exception.</param>
		public NetworkException(string message) : base(message)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="NetworkException" /> class.</summary>
		/// <param name="errorNumber">Communications error number.</param>
		/// <param name="message">Describes the reason for the exception.</param>
		public NetworkException(int errorNumber, string message) : base(message + ": " + errorNumber)
		{
		}
	}
}
