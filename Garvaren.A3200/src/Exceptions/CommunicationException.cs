/*
 * Exception type for communication errors, a ControllerException tagged with the Controller and
 * Communication categories and the base of LostCommunicationException.
 */
using System.Xml;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related communication.
	/// </summary>
   [Category(
		ExceptionCategory.Controller,
		ExceptionCategory.Communication)]
	public class CommunicationException : ControllerException
   {
		internal CommunicationException(ErrorData err, XmlNode info, string message) : base(err, info, message) { }
		/// <summary>
		/// Overload that keeps the source controller.
		/// </summary>
		internal CommunicationException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
   }
}
