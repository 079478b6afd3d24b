/*
 * Exception type for an invalid parameter value; it extends ParameterException, itself a
 * ControllerException, and adds the InvalidValue category to Controller and Parameter.
 */
using Garvaren.A3200.SystemDLLWrapper;
using System.Xml;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to an invalid parameter value.
	/// </summary>
	[Category(
		ExceptionCategory.Controller,
		ExceptionCategory.Parameter,
		ExceptionCategory.InvalidValue)]
	public class InvalidParameterValueException : ParameterException
	{
		internal InvalidParameterValueException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
		/// <summary>
		/// Passes a null controller to the base's controller overload.
		/// </summary>
		internal InvalidParameterValueException(ErrorData err, XmlNode info, string message) : base(null, err, info, message) { }
	}
}
