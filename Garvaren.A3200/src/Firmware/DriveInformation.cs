namespace Garvaren.A3200.Firmware
{
    using System;

    using Information;

    /// <summary>
    /// DriveInformation contains all pertinant information about a given drive, including what
    /// kind of drive it is, what version of firmware is running on it (if appropriate) and 
    /// what version of FPGA is running on it, if appropriate.
    /// </summary>
    public class DriveInformation
    {
        /// <summary>
        /// All fields are readonly, so a drive's details never change after construction.
        /// </summary>
        private readonly int communicationChannel, nodeNumber, nodesMask, fpgaVersion;
        private readonly ComponentType driveType;
        private readonly Version firmwareVersion;
        
        /// <summary>
        /// This form takes a ready Version and a node mask but no FPGA version, so FPGAVersion
        /// stays 0.
        /// </summary>
        internal DriveInformation(int commChannel, ComponentType driveType, Version firmwareVersion, int nodeNumber, int nodesMask)
        {
            this.communicationChannel = commChannel;
            this.driveType = driveType;
            this.firmwareVersion = firmwareVersion;
            this.nodeNumber = nodeNumber;
            this.nodesMask = nodesMask;
        }

        /// <summary>
        /// This form takes no node mask, so NodesMask stays 0.
        /// </summary>
        internal DriveInformation(int commChannel, ComponentType driveType, int majorVersion, int minorVersion, int patchNumber, int buildNumber, int nodeNumber, int fpgaVersion)
        {
            this.communicationChannel = commChannel;
            this.driveType = driveType;
            // Version's constructor rejects negative parts. Any negative component, such as a
            // build number of -1 alone, leaves FirmwareVersion null instead of throwing.
            if (majorVersion >= 0 && minorVersion >= 0 && patchNumber >= 0 && buildNumber >= 0)
            {
                this.firmwareVersion = new Version(majorVersion, minorVersion, patchNumber, buildNumber);
            }
            else
            {
                this.firmwareVersion = null;
            }            
            this.nodeNumber = nodeNumber;
            this.fpgaVersion = fpgaVersion;
        }

        /// <summary>
        /// Return the Comm. Channel
        /// </summary>
        public int CommunicationChannel 
        {
            get { return this.communicationChannel; }
        }

        /// <summary>
        /// Returns the drive type.
        /// </summary>
        public ComponentType Type 
        {
            get { return this.driveType; }
        }

        /// <summary>
        /// Returns the firmware version.  If the controller does not have a processor on
        /// it, then this value will be null and the FPGAVersion will be the version of
        /// the EPLD on the motor.
        /// </summary>
        public Version FirmwareVersion 
        { 
            get { return this.firmwareVersion; }
        }

        /// <summary>
        /// Returns the node number for this drive.
        /// </summary>
        public int NodeNumber 
        {
            get { return this.nodeNumber; }
        }

        internal int NodesMask 
        {
            get { return this.nodesMask; }
        }

        /// <summary>
        /// Returns the FPGA version of that this drive's internal field programmable gate array
        /// is running.
        /// </summary>
        public int FPGAVersion 
        {
            get { return this.fpgaVersion; }
        }
    }

}
