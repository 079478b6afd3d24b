/*
 * Exception type for data collection errors, a ControllerException tagged with the Controller and
 * DataCollection categories; its internal constructors only forward their arguments to the base.
 */
using Garvaren.A3200.SystemDLLWrapper;
using System.Xml;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to data collection.
	/// </summary>
	[Category(
		ExceptionCategory.Controller,
		ExceptionCategory.DataCollection)]
	public class DataCollectionException : ControllerException
	{
		internal DataCollectionException(ErrorData err, XmlNode info, string message) : base(err, info, message) { }
		internal DataCollectionException(Controller controller, ErrorData err, XmlNode info, string message) : base(controller, err, info, message) { }
	}
}
