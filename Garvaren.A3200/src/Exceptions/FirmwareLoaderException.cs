/*
 * Exception type for firmware loader errors, a CoreLibraryException tagged with CoreLibrary and
 * FirmwareLoader, so handlers that catch CoreLibraryException also receive it.
 */
using Garvaren.A3200.SystemDLLWrapper;
using System.Xml;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to the firmware loader.
	/// </summary>
	[Category(
		ExceptionCategory.CoreLibrary,
		ExceptionCategory.FirmwareLoader)]
	public class FirmwareLoaderException : CoreLibraryException
	{
		internal FirmwareLoaderException(ErrorData err, XmlNode info, string message) : base(err, info, message) { }
		/// <summary>
		/// Overload that also passes the source controller to the base.
		/// </summary>
		internal FirmwareLoaderException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
	}
}
