/*
 * Exception type for lost communication, a CommunicationException that adds the LostCommunications
 * category, so handlers for CommunicationException or ControllerException also catch it.
 */
using System.Xml;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to a lost communication.
	/// </summary>
   [Category(
		ExceptionCategory.Controller,
		ExceptionCategory.Communication,
		ExceptionCategory.LostCommunications)]
	public class LostCommunicationException : CommunicationException
   {
		internal LostCommunicationException(ErrorData err, XmlNode info, string message) : base(err, info, message) { }
		/// <summary>
		/// Overload that also records which controller lost communication.
		/// </summary>
		internal LostCommunicationException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
   }
}
