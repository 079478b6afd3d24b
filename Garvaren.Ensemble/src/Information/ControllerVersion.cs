      /*
       * Holds the FPGA, hardware and firmware versions of a controller or axis, taken from either
       * a ControllerInfo or an IdentifyNetworkInfo record. Packed integer firmware versions are
       * split into a System.Version by ToVersion, and the fields are set only in the constructors.
       */
      using System;

namespace Garvaren.Ensemble.Information
{
    /// <summary>This class provides the controller version and firmware version.</summary>
    public class ControllerVersion
    {
        int fpgaVersion = 0;
        int hardwareVersion = 0;
        System.Version firmwareVersion;

        internal ControllerVersion( ControllerInfo controllerInfo, int buildNumber )
        {
            this.fpgaVersion = controllerInfo.FPGAVersion;
            this.hardwareVersion = controllerInfo.HardwareVersion;
            this.firmwareVersion = ToVersion( controllerInfo.SoftwareVersion, buildNumber );
        }

        /// <summary>
        /// Takes an already built firmware version as it is, so no unpacking is done; the axis
        /// information path passes a four-part version read from the drive.
        /// </summary>
        internal ControllerVersion( ControllerInfo controllerInfo, System.Version firmwareVersion )
        {
            this.fpgaVersion = controllerInfo.FPGAVersion;
            this.hardwareVersion = controllerInfo.HardwareVersion;
            this.firmwareVersion = firmwareVersion;
        }

        /// <summary>
        /// The network record carries no build number, so the revision part of the firmware version
        /// is 0.
        /// </summary>
        internal ControllerVersion( IdentifyNetworkInfo networkInfo )
        {
            this.fpgaVersion = (int)networkInfo.FPGAVersion;
            this.hardwareVersion = networkInfo.HardwareVersion;
            this.firmwareVersion = ToVersion((int)networkInfo.FirmwareVersion, 0);
        }

        /// <summary>This property provides the FPGA version.</summary>
        public int FPGAVersion { get { return fpgaVersion; } }

        /// <summary>This property provides the hardware version.</summary>
        public int HardwareVersion { get{ return hardwareVersion; } } 

        /// <summary>This property provides the firmware version.</summary>
        public System.Version FirmwareVersion { get{ return firmwareVersion; } }

        static System.Version ToVersion( int version, int buildNumber )
        {
            // Splits the packed integer by decimal digit groups: 123456 gives major 1, minor 23
            // (23456 / 1000), build 456, and buildNumber becomes the revision. A negative packed
            // value gives negative parts, which System.Version rejects with an exception.
            return new System.Version( version / 100000, (version % 100000) / 1000, (version % 1000), buildNumber );
        }
    }
}
