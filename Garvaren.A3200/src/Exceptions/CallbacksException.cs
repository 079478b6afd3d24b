/*
 * Exception type for callback errors: a ControllerException tagged with the Controller and
 * Callbacks categories, which only this assembly can construct.
 */
using Garvaren.A3200.SystemDLLWrapper;
using System.Xml;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to callbacks.
	/// </summary>
	[Category(
		ExceptionCategory.Controller,
		ExceptionCategory.Callbacks)]
	public class CallbacksException : ControllerException
	{
		internal CallbacksException(ErrorData err, XmlNode info, string message) : base(err, info, message) { }
		/// <summary>
		/// Also records the source controller.
		/// </summary>
		internal CallbacksException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
	}
}
