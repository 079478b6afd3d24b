/*
 * Exception type for a full queue buffer, a ProgramException whose Category attribute names the
 * QueueBufferFull error code instead of exception categories.
 */
using Garvaren.A3200.SystemDLLWrapper;
using System.Xml;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to queue buffer being full.
	/// </summary>
	[Category(SystemDLLWrapper.ErrorCode.QueueBufferFull)]
	public class QueueBufferFullException : ProgramException
	{
		internal QueueBufferFullException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
		/// <summary>
		/// Forwards a null controller.
		/// </summary>
		internal QueueBufferFullException(ErrorData err, XmlNode info, string message) : base(null, err, info, message) { }
	}
}
