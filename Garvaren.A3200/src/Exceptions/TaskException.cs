/*
 * Exception type for task errors, a ControllerException tagged with Controller and Task whose two
 * internal constructors differ only in whether a controller is passed.
 */
using Garvaren.A3200.SystemDLLWrapper;
using System.Xml;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to a task.
	/// </summary>
	[Category(
		ExceptionCategory.Controller,
		ExceptionCategory.Task)]
	public class TaskException : ControllerException
	{
		internal TaskException(ErrorData err, XmlNode info, string message) : base(err, info, message) { }
		internal TaskException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
	}
}
