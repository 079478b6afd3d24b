/*
 * Reports a task that is invalid or absent, identified either by name or by index; each
 * constructor puts the given value in quotes inside a fixed message.
 */
using System;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Represents an error involving an invalid task.
	/// </summary>
	public class InvalidTaskException : Exception
	{
		internal InvalidTaskException(string taskName)
			: base($"The task name '{taskName}' is not a valid name or it does not exist on the controller.") { }

		internal InvalidTaskException(int taskIndex)
			: base($"The task index '{taskIndex}' is not a valid index or it does not exist on the controller.") { }
	}
}
