/*
 * Exception type for program errors, a ControllerException tagged with Controller and Program and
 * the base of QueueBufferFullException.
 */
using Garvaren.A3200.SystemDLLWrapper;
using System.Xml;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to a program.
	/// </summary>
	[Category(
		ExceptionCategory.Controller,
		ExceptionCategory.Program)]
	public class ProgramException : ControllerException
	{
		internal ProgramException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
		/// <summary>
		/// Supplies a null controller to the controller overload.
		/// </summary>
		internal ProgramException(ErrorData err, XmlNode info, string message) : base(null, err, info, message) { }
	}
}
