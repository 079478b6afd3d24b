namespace Garvaren.Automation1.DotNet
{
	using Garvaren.Automation1.Communication;

	using System;
	using System.Xml.Linq;

	/// <summary>
	/// Configuration item for how the API will ensure a driver for the HyperWire card is loaded and match the API up with the correct HyperWire device.
	/// </summary>
	public sealed class ConfiguredHyperWireCard : ConfigurationItem
	{
		/// <summary>
		/// Create a new instance of this class. This will allow the API to load any HyperWire drivers and select any available HyperWire controller.
		/// </summary>
		public ConfiguredHyperWireCard()
		{
			this.Mode = HyperWireCardMode.AutoDetect;
			this.SpecificCard = null;
		}

		/// <summary>
		/// Create a new instance of this class. This will allow the API to load any HyperWire drivers and select the provided HyperWire card. 
		/// This is useful for applications that need a HyperWire card to be used. 
		/// If that card is not available, then an exception will be thrown during connection.
		/// </summary>
		public ConfiguredHyperWireCard(InstalledHyperWireCard card)
		{
			this.Mode = HyperWireCardMode.Specific;
			this.SpecificCard = card ?? throw new ArgumentNullException(nameof(card));
		}

		/// <summary>
		/// Rebuilds an item from bytes written by GetBytes; the version check in LoadXmlFromBytes
		/// runs before any element is read.
		/// </summary>
		internal ConfiguredHyperWireCard(byte[] content)
		{
			if (content == null)
			{
				throw new ArgumentNullException(nameof(content));
			}

			VersionedXmlFile.LoadXmlFromBytes(content, Constants.SupportedHyperWireCardSchemaVersion, Constants.OldestCompatibleHyperWireCardFileVersion, out XElement cardElement);

			XElement modeElement = cardElement.Element(nameof(this.Mode));
			// Enum.Parse reads the name written by the XElement constructor, so renaming a
			// HyperWireCardMode member makes files saved before the rename fail to load.
			this.Mode = (HyperWireCardMode)Enum.Parse(typeof(HyperWireCardMode), modeElement.Value);

			XElement specificCardInfo = cardElement.Element("CardInformation");
			// CardInformation is written only when SpecificCard was set, so AutoDetect files have
			// no such element and SpecificCard stays null.
			if (specificCardInfo != null)
			{
				// Each explicit int conversion throws if its child element is missing or not an
				// integer, so a partial CardInformation block fails the load.
				this.SpecificCard = new InstalledHyperWireCard(
					(int)specificCardInfo.Element("DeviceNumber"),
					(int)specificCardInfo.Element("BusNumber"),
					(int)specificCardInfo.Element("FunctionNumber"),
					(int)specificCardInfo.Element("DeviceId"),
					(int)specificCardInfo.Element("VendorId"),
					true);
			}
		}

		/// <summary>
		/// Defines how the API chooses which HyperWire device to select upon connection.
		/// </summary>
		public HyperWireCardMode Mode { get; }

		/// <summary>
		/// Provided HyperWire card information. Only used if mode is <see cref="HyperWireCardMode.Specific"/>.
		/// </summary>
		public InstalledHyperWireCard SpecificCard { get; }

		/// <summary>
		/// A null entry in the element array is skipped by LINQ to XML, which is how
		/// CardInformation is left out when there is no specific card.
		/// </summary>
		internal override byte[] GetBytes()
		{
			return VersionedXmlFile.CreateAsBytes(
				Constants.SupportedHyperWireCardSchemaVersion,
				Constants.OldestCompatibleHyperWireCardFileVersion,
				new[]
				{
					new XElement(nameof(this.Mode), this.Mode),
					this.SpecificCard == null ? null : new XElement("CardInformation", new[]
					{
						new XElement("DeviceNumber", this.SpecificCard.DeviceNumber),
						new XElement("BusNumber", this.SpecificCard.BusNumber),
						new XElement("FunctionNumber", this.SpecificCard.FunctionNumber),
						new XElement("DeviceId", this.SpecificCard.DeviceId),
						new XElement("VendorId", this.SpecificCard.VendorId),
					})
				});
		}
	}
}
