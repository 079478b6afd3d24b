namespace Garvaren.Automation1.DotNet
{
	using System;
	using System.Xml.Linq;

	/// <summary>
	/// Controller name is stored externally to the parameter file.
	/// </summary>
	public class ControllerName : ConfigurationItem
	{
		public ControllerName(string name)
		{
			// Whitespace-only names are rejected along with null and empty ones, although the
			// exception type always reports a null argument.
			if (string.IsNullOrWhiteSpace(name))
			{
				throw new ArgumentNullException(nameof(name));
			}

			this.Value = name;
		}

		internal ControllerName(byte[] content)
		{
			if (content == null)
			{
				throw new ArgumentNullException(nameof(content));
			}

			// The load checks the file's version against the supported schema version and the
			// oldest compatible version before any element is read.
			VersionedXmlFile.LoadXmlFromBytes( 
				content, 
				Constants.SupportedControllerNameSchemaVersion, 
				Constants.OldestCompatibleControllerNameFileVersion, 
				out XElement xElementData);
			// The explicit string cast yields null rather than throwing when the ControllerName
			// element is absent.
			this.Value = (string)xElementData.Element("ControllerName");
		}

		/// <summary>
		/// Gets the <see cref="string" /> value of the controller's name.
		/// </summary>
		public string Value { get; }

		internal override byte[] GetBytes()
		{
			return VersionedXmlFile.CreateAsBytes(
					Constants.SupportedControllerNameSchemaVersion, 
					Constants.OldestCompatibleControllerNameFileVersion, 
					new XElement("ControllerName", this.Value));
		}
	}
}
