namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Xml.Linq;

    /// <summary>
    /// Configured start-up data for the controller.
    /// </summary>
    public sealed class ConfiguredControllerStartUp : ConfigurationItem
    {
        /// <summary>
        /// Create configured start-up data.
        /// </summary>
        /// <param name="shouldAutomaticallyStartController">Automatically start <see cref="Controller"/> after establishing a connection?</param>
        public ConfiguredControllerStartUp(bool shouldAutomaticallyStartController)
        {
            ShouldAutomaticallyStartController = shouldAutomaticallyStartController;
        }

        /// <summary>
        /// Reads the start-up file; the AutoStartController element is required.
        /// </summary>
        internal ConfiguredControllerStartUp(byte[] content)
        {
            if (content == null)
            {
                throw new ArgumentNullException(nameof(content));
            }

            VersionedXmlFile.LoadXmlFromBytes(content, Constants.SupportedStartUpSchemaVersion, Constants.OldestCompatibleStartUpFileVersion, out XElement startUpElement);
            XElement autoStartControllerElement = startUpElement.Element("AutoStartController");
            // The explicit bool conversion throws ArgumentNullException when the element is
            // missing, and FormatException for text other than an XML boolean such as "true",
            // "false", "1" or "0".
            ShouldAutomaticallyStartController = (bool)autoStartControllerElement;
        }

        /// <summary>
        ///  Automatically start <see cref="Controller"/> after establishing a connection?
        /// </summary>
        public bool ShouldAutomaticallyStartController { get; }

        internal override byte[] GetBytes()
        {
            // The boolean is written as "true" or "false", which the explicit conversion in the
            // reading constructor accepts.
            return VersionedXmlFile.CreateAsBytes(Constants.SupportedStartUpSchemaVersion, Constants.OldestCompatibleStartUpFileVersion, new XElement("AutoStartController", ShouldAutomaticallyStartController));
        }
    }
}
