/*
 * Writes and reads XML wrapped in a versioned envelope: a File root with a SchemaVersion
 * attribute, a FileInformation element holding the writing software's version and the oldest
 * software version able to read the file, and a Data element holding the payload. CreateAsBytes
 * builds the envelope through create and serializes it; LoadXmlFromBytes parses bytes and passes
 * the document to verifyXmlVersion, which checks the envelope through the require helpers and
 * classifies compatibility. The running assembly's version is stamped on save and compared on
 * load.
 */
using Garvaren.Automation1.Communication;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Garvaren.Automation1.DotNet
{
	internal static class VersionedXmlFile
	{
		#region Data

		/// <summary>
		/// Read once from the executing assembly; the same value is written into new files and
		/// checked against a file's oldest compatible version.
		/// </summary>
		private static readonly Version softwareVersion = Assembly.GetExecutingAssembly().GetName().Version;

		#endregion

		#region Methods

		/// <summary>
		/// For callers needing only the detection result and the Data element; both file versions
		/// are discarded.
		/// </summary>
		public static VersionDetection LoadXmlFromBytes(byte[] xmlFileBytes, Version supportedSchemaVersion, Version oldestCompatibleSoftwareVersion, out XElement rootDataElement)
		{
			return LoadXmlFromBytes(xmlFileBytes, supportedSchemaVersion, oldestCompatibleSoftwareVersion, out Version _, out Version _, out rootDataElement);
		}

		public static VersionDetection LoadXmlFromBytes(byte[] xmlFileBytes, Version supportedSchemaVersion, Version oldestCompatibleSoftwareVersion, out Version fileSoftwareVersion, out Version fileOldestCompatibleSoftwareVersion, out XElement rootDataElement)
		{
			if (xmlFileBytes == null)
			{
				throw new ArgumentNullException("xmlFileBytes");
			}
			XDocument xDocument;
			using (MemoryStream memoryStream = new MemoryStream(xmlFileBytes))
			{
				// PreserveWhitespace keeps whitespace text nodes inside the data elements as they
				// were written.
				xDocument = XDocument.Load(memoryStream, LoadOptions.PreserveWhitespace);
			}
			return VersionedXmlFile.verifyXmlVersion(xDocument, supportedSchemaVersion, oldestCompatibleSoftwareVersion, out fileSoftwareVersion, out fileOldestCompatibleSoftwareVersion, out rootDataElement);
		}

		public static byte[] CreateAsBytes(Version schemaVersion, Version oldestCompatibleSoftwareVersion, params XElement[] dataElements)
		{
			XDocument xDocument = VersionedXmlFile.create(schemaVersion, oldestCompatibleSoftwareVersion, dataElements);
			using (MemoryStream memoryStream = new MemoryStream())
			{
				using (XmlWriter xmlWriter = XmlWriter.Create(memoryStream, new XmlWriterSettings
				{
					Indent = true,
					IndentChars = "\t"
				}))
				{
					xDocument.Save(xmlWriter);
				}
				// Read only after the writer's using block ends, so its buffered output has been
				// flushed into the stream.
				return memoryStream.ToArray();
			}
		}

		private static VersionDetection verifyXmlVersion(XDocument xDocument, Version supportedSchemaVersion, Version oldestCompatibleSoftwareVersion, out Version fileSoftwareVersion, out Version fileOldestCompatibleSoftwareVersion, out XElement rootDataElement)
		{
			if (xDocument.Root == null)
			{
				throw ExceptionResolver.InternalErrorException_VersionedConfiguration_Corrupt("missing root");
			}
			// Version equality compares every component, so a file stating "1.0" does not match a
			// supported "1.0.0"; unparsable text throws from the Version constructor.
			if (new Version(VersionedXmlFile.requireAttributeText(xDocument.Root, "SchemaVersion")) != supportedSchemaVersion)
			{
				throw ExceptionResolver.OperationException_VersionedConfiguration_SchemaMismatch();
			}
			XElement xElement = VersionedXmlFile.requireElement(xDocument.Root, "FileInformation");
			// Both FileInformation and Data must exist before any version is read, or a
			// corrupt-configuration error is thrown.
			XElement xElement2 = VersionedXmlFile.requireElement(xDocument.Root, "Data");
			fileSoftwareVersion = new Version(VersionedXmlFile.requireElementText(xElement, "SoftwareVersion"));
			fileOldestCompatibleSoftwareVersion = new Version(VersionedXmlFile.requireElementText(xElement, "OldestCompatibleSoftwareVersion"));
			// Set before the comparisons, so callers receive the Data element whatever the
			// detection result.
			rootDataElement = xElement2;
			// Example: running 2.1 with a file whose oldest compatible version is 2.3 returns
			// NewerVersionDetected; this check wins if both conditions hold.
			if (VersionedXmlFile.softwareVersion < fileOldestCompatibleSoftwareVersion)
			{
				return VersionDetection.NewerVersionDetected;
			}
			// Example: a caller requiring at least 2.0 and a file written by 1.9 returns
			// OlderVersionDetected.
			if (fileSoftwareVersion < oldestCompatibleSoftwareVersion)
			{
				return VersionDetection.OlderVersionDetected;
			}
			return VersionDetection.ExpectedVersion;
		}

		private static XDocument create(Version schemaVersion, Version oldestCompatibleSoftwareVersion, params XElement[] dataChildElements)
		{
			if (oldestCompatibleSoftwareVersion == null)
			{
				throw new ArgumentNullException("oldestCompatibleSoftwareVersion");
			}
			if (dataChildElements == null)
			{
				throw new ArgumentNullException("dataChildElements");
			}
			// The declaration states XML 1.0, UTF-8 and standalone.
			XDeclaration xdeclaration = new XDeclaration("1.0", "utf-8", "yes");
			object[] array = new object[]
			{
				new XElement("File", new object[]
				{
					new XAttribute("SchemaVersion", schemaVersion),
					new XElement("FileInformation", new object[]
					{
						new XElement("SoftwareVersion", VersionedXmlFile.softwareVersion),
						new XElement("OldestCompatibleSoftwareVersion", oldestCompatibleSoftwareVersion)
					}),
					new XElement("Data", dataChildElements)
				})
			};
			return new XDocument(xdeclaration, array);
		}

		/// <summary>
		/// Whitespace-only attribute text counts as missing.
		/// </summary>
		private static string requireAttributeText(XElement parentElement, string attributeName)
		{
			XAttribute xAttribute = VersionedXmlFile.requireAttribute(parentElement, attributeName);
			if (string.IsNullOrWhiteSpace(xAttribute.Value))
			{
				throw ExceptionResolver.InternalErrorException_VersionedConfiguration_Corrupt("missing text for the " + attributeName + " attribute");
			}
			return xAttribute.Value;
		}

		private static XAttribute requireAttribute(XElement parentElement, string attributeName)
		{
			XAttribute xAttribute = parentElement.Attribute(attributeName);
			if (xAttribute == null)
			{
				throw ExceptionResolver.InternalErrorException_VersionedConfiguration_Corrupt("missing the " + attributeName + " attribute");
			}
			return xAttribute;
		}

		/// <summary>
		/// Value concatenates all descendant text, so an element holding only whitespace is
		/// reported as missing text.
		/// </summary>
		private static string requireElementText(XElement parentElement, string childElementName)
		{
			XElement xElement = VersionedXmlFile.requireElement(parentElement, childElementName);
			if (string.IsNullOrWhiteSpace(xElement.Value))
			{
				throw ExceptionResolver.InternalErrorException_VersionedConfiguration_Corrupt("missing text for the " + childElementName + " element");
			}
			return xElement.Value;
		}

		/// <summary>
		/// Element finds only the first direct child with that unqualified name.
		/// </summary>
		private static XElement requireElement(XElement parentElement, string childElementName)
		{
			XElement xElement = parentElement.Element(childElementName);
			if (xElement == null)
			{
				throw ExceptionResolver.InternalErrorException_VersionedConfiguration_Corrupt("missing the '" + childElementName + "' element");
			}
			return xElement;
		}

		#endregion
	}
}
