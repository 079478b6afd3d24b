/*
 * Exception type for fieldbus errors; it derives directly from A3200Exception and is tagged only
 * with the Fieldbus category.
 */
using Garvaren.A3200.SystemDLLWrapper;
using System.Xml;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to the fieldbus.
	/// </summary>
	[Category(
		ExceptionCategory.Fieldbus)]
	public class FieldbusException : A3200Exception
	{
		internal FieldbusException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
		/// <summary>
		/// Goes through the controller overload with a null controller.
		/// </summary>
		internal FieldbusException(ErrorData err, XmlNode info, string message) : base(null, err, info, message) { }
	}
}
