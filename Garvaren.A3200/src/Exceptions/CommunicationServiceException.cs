/*
 * Exception type for communication service errors; it derives directly from A3200Exception, not
 * ControllerException, so a catch for ControllerException does not take it.
 */
using System.Xml;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to the communication service.
	/// </summary>
	[Category(ExceptionCategory.CommunicationService)]
	public class CommunicationServiceException : A3200Exception
	{
		internal CommunicationServiceException(ErrorData err, XmlNode info, string message) : base(err, info, message) { }
		internal CommunicationServiceException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
	}
}
