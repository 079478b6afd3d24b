using System;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Represents an error involving data collection.
	/// </summary>
	public class DataCollectionException : Exception
	{
		/// <summary>
		/// Internal so only this library raises data collection errors; callers may still catch
		/// them.
		/// </summary>
		internal DataCollectionException(string message)
			: base(message) { }
	}
}
