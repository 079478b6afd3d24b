using Garvaren.A3200.SystemDLLWrapper;
using System.Xml;
using Garvaren.Common;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to AeroBasic, both programs and
	/// compilation.
	/// </summary>
	[Category(ExceptionCategory.AeroBasic)]
	public class AeroBasicException : A3200Exception
	{
		/// <summary>
		/// Derives from A3200Exception directly, so a catch on ControllerException does not catch
		/// it.
		/// </summary>
		internal AeroBasicException(ErrorData err, XmlNode info, string message) : base(err, info, message) { }
		internal AeroBasicException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
	}
}
