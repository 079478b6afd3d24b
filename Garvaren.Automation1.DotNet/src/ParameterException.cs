using System;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Represents a parameter error of some type.
	/// </summary>
	public class ParameterException : Exception
	{
		/// <summary>
		/// Base type for parameter errors, so one handler can catch every subtype below.
		/// </summary>
		internal ParameterException(string message)
			: base(message) { }
	}

	/// <summary>
	/// Represents a parameter error when the type of value is not recognized.
	/// </summary>
	public sealed class UnknownParameterTypeException : ParameterException
	{
		/// <summary>
		/// Raised when a parameter value's type is not one the library recognizes.
		/// </summary>
		internal UnknownParameterTypeException(string message)
			: base(message) { }
	}

	/// <summary>
	/// Represents a parameter error when the axis containing the parameter is not found.
	/// </summary>
	public sealed class ParameterNotFoundException : ParameterException
	{
		/// <summary>
		/// Raised when the axis holding the requested parameter cannot be found.
		/// </summary>
		internal ParameterNotFoundException(string message)
			: base(message) { }
	}
}
