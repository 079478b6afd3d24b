using System;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Represents an error that occurs when the incoming data updater sees a change with an unexpected type.
	/// </summary>
	public class UnexpectedChangeType : Exception
	{
		/// <summary>
		/// Internal constructor, so only this library raises this error for unexpected change
		/// types.
		/// </summary>
		internal UnexpectedChangeType(string message)
			: base(message)
		{
		}
	}
}
