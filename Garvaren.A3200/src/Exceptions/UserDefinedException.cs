using System.Xml;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to user defined errors.
	/// </summary>
	[Category(ExceptionCategory.UserDefined)]
	public class UserDefinedException : A3200Exception
	{
		/// <summary>
		/// Derives from A3200Exception directly; LocationCode below exposes the error code's
		/// location value.
		/// </summary>
		internal UserDefinedException(ErrorData err, XmlNode info, string message) : base(err, info, message) { }
		internal UserDefinedException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }

		/// <summary>
		/// Returns the location code of the error.
		/// </summary>
		public int LocationCode => ErrorCode.Location;
	}
}
