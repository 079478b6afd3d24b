using System.Xml;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to motion, homing, jogging, and
	/// similar.
	/// </summary>
	[Category(
		ExceptionCategory.Controller,
		ExceptionCategory.Motion)]
	public class MotionException : ControllerException
	{
		internal MotionException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
		/// <summary>
		/// Passes an explicit null controller instead of using the controller-less base overload.
		/// </summary>
		internal MotionException(ErrorData err, XmlNode info, string message) : base(null, err, info, message) { }
	}
}
