using System;

namespace Garvaren.Automation1.Communication
{
	/// <summary>Thrown when a TCP communication exception occurs due to a failed registration step.</summary>
	public class RegistrationException : Exception
	{
		/// <summary>Initializes a new instance of the <see cref="RegistrationException" /> class.</summary>
		/// <param name="message">Describes the reason for the exception.</param>
		public RegistrationException(string message) : base(message)
		{
		}
	}
}
