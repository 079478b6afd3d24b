using System.Xml;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Exceptions
{
	/// <summary>
	/// A3200 exception related to the invalid file format.
	/// </summary>
	[Category(
		ExceptionCategory.IO,
		ExceptionCategory.FileIO,
		ExceptionCategory.InvalidFormat)]
	public class InvalidFileFormatException : FileIOException
	{
		/// <summary>
		/// Reported through Upgradable; false unless the caller passes true to one of the
		/// five-argument constructors.
		/// </summary>
		private readonly bool upgradable;

		internal InvalidFileFormatException(ErrorData err, XmlNode info, string message) :
			this(err, info, message, false)
		{ }
		/// <summary>
		/// Casting null to Controller picks the controller-taking overload instead of an ambiguous
		/// call; the exception then carries no controller.
		/// </summary>
		internal InvalidFileFormatException(ErrorData err, XmlNode info, string message, bool upgradable)
			: this((Controller)null, err, info, message, upgradable)
		{ }
		internal InvalidFileFormatException(Controller controller, ErrorData err, XmlNode info, string message) :
			this(controller, err, info, message, false)
		{ }
		internal InvalidFileFormatException(Controller controller, ErrorData err, XmlNode info, string message, bool upgradable) :
			base(controller, err, info, message)
		{
			this.upgradable = upgradable;
		}

		/// <summary>
		/// Returns if the error is upgradable to allow a successful
		/// connection.
		/// </summary>
		public bool Upgradable { get { return this.upgradable; } }
	}
}
