namespace Garvaren.Automation1.Communication
{
    /// <summary>This class provides access to information about features authorized by the device's authorization license file.</summary>
    public class SmcAuthorizedFeatures
    {
        /// <summary>Internal default constructor.</summary>
        internal SmcAuthorizedFeatures()
        {
        }

        /// <summary>Initializes a new instance of the SmcAuthorizedFeatures type.</summary>
        /// <param name="connectedHyperWireAxes">The number of HyperWire axes connected to the controller.  A value greater than 0 indicates that HyperWire is authorized by the license.</param>
        /// <param name="contouredMotion">Whether license allows contoured motion.</param>
        /// <param name="controllerPlus">Deprecated.</param>
        /// <param name="hexapodSupport">Whether license allows hexapod transformations.</param>
        /// <param name="fiveAxisScanHeadSupport">Whether license allows for scan head transformations.</param>
        /// <param name="basicFlashAccessKey">Key to unlock basic flash commands on the SMC. Set this key with&lt;b &gt;UnlockController&lt;/b &gt;.</param>
        /// <param name="fullFlashAccessKey">Key to unlock all flash commands on the SMC. Set this key with&lt;b &gt;UnlockController&lt;/b &gt;.</param>
        public SmcAuthorizedFeatures(uint connectedHyperWireAxes, bool contouredMotion, bool controllerPlus, bool hexapodSupport, bool fiveAxisScanHeadSupport, ulong basicFlashAccessKey, ulong fullFlashAccessKey)
        {
            // A count greater than 0 means HyperWire is authorized, so 0 means it is not licensed.
            ConnectedHyperWireAxes = connectedHyperWireAxes;
            ContouredMotion = contouredMotion;
            // ControllerPlus is marked deprecated but is still carried so the constructor
            // signature stays complete.
            ControllerPlus = controllerPlus;
            HexapodSupport = hexapodSupport;
            FiveAxisScanHeadSupport = fiveAxisScanHeadSupport;
            // The flash access keys are 64-bit values and are stored exactly as given.
            BasicFlashAccessKey = basicFlashAccessKey;
            FullFlashAccessKey = fullFlashAccessKey;
        }

        /// <summary>The number of HyperWire axes connected to the controller.  A value greater than 0 indicates that HyperWire is authorized by the license.</summary>
        public uint ConnectedHyperWireAxes { get; internal set; }

        /// <summary>Whether license allows contoured motion.</summary>
        public bool ContouredMotion { get; internal set; }

        /// <summary>Deprecated.</summary>
        public bool ControllerPlus { get; internal set; }

        /// <summary>Whether license allows hexapod transformations.</summary>
        public bool HexapodSupport { get; internal set; }

        /// <summary>Whether license allows for scan head transformations.</summary>
        public bool FiveAxisScanHeadSupport { get; internal set; }

        /// <summary>Key to unlock basic flash commands on the SMC. Set this key with&lt;b &gt;UnlockController&lt;/b &gt;.</summary>
        public ulong BasicFlashAccessKey { get; internal set; }

        /// <summary>Key to unlock all flash commands on the SMC. Set this key with&lt;b &gt;UnlockController&lt;/b &gt;.</summary>
        public ulong FullFlashAccessKey { get; internal set; }
    }
}
