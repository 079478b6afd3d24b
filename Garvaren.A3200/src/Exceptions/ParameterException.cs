/*
 * Exception type for parameter errors, a ControllerException tagged with Controller and Parameter
 * and extended by InvalidParameterValueException.
 */
using Garvaren.A3200.SystemDLLWrapper;
using System.Xml;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to parameters.
	/// </summary>
	[Category(
		ExceptionCategory.Controller,
		ExceptionCategory.Parameter)]
	public class ParameterException : ControllerException
	{
		internal ParameterException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
		/// <summary>
		/// Overload that takes no controller.
		/// </summary>
		internal ParameterException(ErrorData err, XmlNode info, string message) : base(err, info, message) { }
	}
}
