namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Xml.Linq;

    /// <summary>
    ///     Defines the configuration for a HyperWire communication controller.
    /// </summary>
    public sealed class HyperWireCommunication : ConfigurationItem
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="HyperWireCommunication"/> class using the specified values.
        /// </summary>
        /// <param name="mode">The newly provided <see cref="Mode"/>.</param>
        public HyperWireCommunication(HyperWireCommunicationMode mode)
            : this(mode, null)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="HyperWireCommunication"/> class using the specified values.
        /// </summary>
        /// <param name="mode">The newly provided <see cref="Mode"/>.</param>
        /// <param name="externalSynchronization">The newly provided <see cref="ExternalSynchronization"/>.</param>
        public HyperWireCommunication(HyperWireCommunicationMode mode, HyperWireExternalSynchronization externalSynchronization)
        {
            this.Mode = mode;
            this.ExternalSynchronization = externalSynchronization;
        }

        /// <summary>
        /// Builds the item from bytes written by GetBytes, using the same schema and
        /// oldest-compatible version constants as the writer.
        /// </summary>
        internal HyperWireCommunication(byte[] content)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }

            XElement element;
            VersionedXmlFile.LoadXmlFromBytes(content, Constants.SupportedHyperWireCommunicationSchemaVersion, Constants.OldestCompatibleHyperWireCommunicationFileVersion, out element);

            XElement modeElement = element.Element("Mode");
            // The Mode element is required. Enum.Parse rejects text that is not a
            // HyperWireCommunicationMode member name or number.
            this.Mode = (HyperWireCommunicationMode)Enum.Parse(typeof(HyperWireCommunicationMode), modeElement.Value);

            XElement externalSynchronizationElement = element.Element("ExternalSynchronization");
            // A missing ExternalSynchronization element leaves ExternalSynchronization null,
            // meaning no external synchronization.
            if (externalSynchronizationElement != null)
            {
                HyperWireExternalSynchronizationSignal syncSignal = (HyperWireExternalSynchronizationSignal)Enum.Parse(typeof(HyperWireExternalSynchronizationSignal), externalSynchronizationElement.Element("Signal").Value);
                // The explicit XElement-to-int conversion throws if Frequency is missing or is not
                // an integer.
                int syncFrequency = (int)externalSynchronizationElement.Element("Frequency");

                // A stored signal of None is read as no synchronization, so saving a None signal
                // comes back as null and its frequency is dropped.
                if (syncSignal != HyperWireExternalSynchronizationSignal.None)
                {
                    this.ExternalSynchronization = new HyperWireExternalSynchronization(syncSignal, syncFrequency);
                }
            }
        }

        /// <summary>
        ///     Gets the HyperWire communication mode.
        /// </summary>
        public HyperWireCommunicationMode Mode { get; }

        /// <summary>
        ///     Gets the HyperWire external synchronization settings. When this is null, the HyperWire communication controller is
        ///     configured to not synchronize with any external signal.
        /// </summary>
        public HyperWireExternalSynchronization ExternalSynchronization { get; }

        internal override byte[] GetBytes()
        {
            // Mode and Signal are written as enum names, which the Enum.Parse calls in the byte
            // constructor read back. Null stands in for the ExternalSynchronization element when
            // there is no synchronization.
            return VersionedXmlFile.CreateAsBytes(
                Constants.SupportedHyperWireCommunicationSchemaVersion,
                Constants.OldestCompatibleHyperWireCommunicationFileVersion,
                new XElement("Mode", this.Mode),
                this.ExternalSynchronization != null ? new XElement(
                    "ExternalSynchronization",
                    new XElement("Signal", this.ExternalSynchronization.Signal),
                    new XElement("Frequency", this.ExternalSynchronization.SignalFrequency)) : null);
        }
    }
}
