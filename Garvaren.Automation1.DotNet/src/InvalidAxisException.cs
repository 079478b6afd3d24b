/*
 * Reports an axis that is invalid or absent, identified either by name or by index; each
 * constructor puts the given value in quotes inside a fixed message.
 */
using System;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Represents an error involving an invalid axis.
	/// </summary>
	public class InvalidAxisException : Exception
	{
		internal InvalidAxisException(string axisName)
			: base($"The axis name '{axisName}' is not a valid name or it does not exist on the controller.") { }

		internal InvalidAxisException(int axisIndex)
			: base($"The axis index '{axisIndex}' is not a valid index or it does not exist on the controller.") { }
	}
}
