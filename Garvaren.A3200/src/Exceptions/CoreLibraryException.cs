using Garvaren.A3200.SystemDLLWrapper;
using System.Xml;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to the core library or client.
	/// </summary>
	[Category(ExceptionCategory.CoreLibrary)]
	public class CoreLibraryException : A3200Exception
	{
		/// <summary>
		/// Derives from A3200Exception directly; covers errors from the core library or client.
		/// </summary>
		internal CoreLibraryException(ErrorData err, XmlNode info, string message) : base(err, info, message) { }
		internal CoreLibraryException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
	}
}
