using System;
using System.Xml.Linq;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// This configuration item is used to configure the access control settings.
	/// </summary>
	public class ConfiguredAccessControl : ConfigurationItem
	{
		/// <summary>
		/// Initializes an instance of the <see cref="ConfiguredAccessControl"/> class.
		/// </summary>
		/// <param name="isEnabled">True to enable access control. False to disable access control.</param>
		public ConfiguredAccessControl(bool isEnabled)
		{
			IsEnabled = isEnabled;
		}

		/// <summary>
		/// Rebuilds the setting from stored bytes; null content is rejected before any XML parsing
		/// is attempted.
		/// </summary>
		internal ConfiguredAccessControl(byte[] content)
		{
			if (content == null)
			{
				throw new ArgumentNullException(nameof(content));
			}

			// The oldest compatible version is passed so files older than the supported format are
			// refused here, not misread below.
			VersionedXmlFile.LoadXmlFromBytes(content, Constants.SupportedAccessControlSchemaVersion, Constants.OldestCompatibleAccessControlFileVersion, out XElement rootElement);

			// The null-conditional guards a load that yields no root element; that case and a
			// missing IsEnabled element both end at the same error.
			XElement isEnabledElement = rootElement?.Element(nameof(IsEnabled));
			
			if (isEnabledElement == null)
			{
				throw new ConfigurationException("Access control configuration is invalid.");
			}
			
			// The explicit XElement to bool cast throws FormatException for text other than a
			// valid XML boolean.
			IsEnabled = (bool)isEnabledElement;
		}

		/// <summary>
		/// True if access control is enabled. False if access control is disabled.
		/// </summary>
		public bool IsEnabled { get; }
		
		/// <summary>
		/// Writes the same version and element name the byte constructor reads, so a written file
		/// loads back unchanged.
		/// </summary>
		internal override byte[] GetBytes()
		{
			return VersionedXmlFile.CreateAsBytes(
				Constants.SupportedAccessControlSchemaVersion,
				Constants.OldestCompatibleAccessControlFileVersion,
				new XElement(nameof(IsEnabled), IsEnabled));
		}
	}
}
