using System;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Represents an error involving controller configuration.
	/// </summary>
	public class ConfigurationException : Exception
	{
		/// <summary>
		/// Internal so only this library raises it; callers catch it but cannot construct it.
		/// </summary>
		internal ConfigurationException(string message)
			: base(message) { }
	}
}
