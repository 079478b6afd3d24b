using System;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// The exception that is thrown when a controller is not able to run a compiled file built with a different compiler version.
	/// </summary>
	public sealed class CompilerVersionException : Exception
	{
		/// <summary>
		/// Only code in this assembly can raise it; the message is the sole payload.
		/// </summary>
		internal CompilerVersionException(string message) : base(message)
		{
		}
	}
}
