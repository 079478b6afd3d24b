using Garvaren.A3200.SystemDLLWrapper;
using System.Xml;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to the A3200 controller.
	/// </summary>
	[Category(ExceptionCategory.Controller)]
	public class ControllerException : A3200Exception
	{
		/// <summary>
		/// Internal so that only this library creates these, with or without the controller that
		/// raised the error.
		/// </summary>
		internal ControllerException(ErrorData err, XmlNode info, string message) : base(err, info, message) { }
		/// <summary>
		/// The Controller property redeclares the base one with new, so callers holding this type
		/// reach it directly.
		/// </summary>
		internal ControllerException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }

		/// <summary>
		/// Gets the controller that generated this exception.
		/// </summary>
		public new Controller Controller => base.Controller;
	}
}
