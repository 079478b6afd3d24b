using System;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Represents an error that occurs when trying to load an incompatible configuration file.
	/// </summary>
	public class IncompatibleFileException : Exception
	{
		/// <summary>
		/// Internal so only this library raises it when a configuration file cannot be loaded.
		/// </summary>
		internal IncompatibleFileException(string message) : base(message) { }
	}
}
