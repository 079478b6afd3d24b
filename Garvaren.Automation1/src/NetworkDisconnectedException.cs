using System;

namespace Garvaren.Automation1
{
	/// <summary>Thrown when a TCP communication exception occurs due to a disconnection.</summary>
	public class NetworkDisconnectedException : Exception
	{
		/// <summary>Initializes a new instance of the <see cref="NetworkDisconnectedException" /> class.</summary>
		/// <param name="message">Describes the reason for the exception.</param>
		public NetworkDisconnectedException(string message) : base(message)
		{
		}
	}
}
