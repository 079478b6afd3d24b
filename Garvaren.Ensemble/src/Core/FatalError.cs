namespace Garvaren.Ensemble.Core
{
    /// <summary>
    /// Codes reported by the controller itself. The numbers are not contiguous, and the gaps are
    /// not free slots to reuse for new members.
    /// </summary>
    internal enum FatalError
    {
        NoErrors = 0,              // No fatal errors encountered
        Task0CommandOutOfSync = 6, // Background did not receive MCPU_CMD after completing end-of-scan calculations
        HeapExhausted = 9,         // Attempt to allocate memory from heap with insufficient free space
        EthPacketError = 10,       // CRC error in Ethernet packet
        EthBootPacketError = 11,   // CRC error in Boot-Load Ethernet packet
        EthBootHeaderError = 12,   // Number of bytes over 100 minus data in Boot-Load Ethernet packet
        UsbBootPacketError = 13,   // CRC error in Boot-Load USB packet
        UsbBootHeaderError = 14,   // Number of bytes over 100 minus data in Boot-Load USB packet
        UsbPacketError = 15,       // CRC error in USB packet
        Usb2TimeoutError = 16,     // Failed to send a 2nd USB packet with data due to ACKLEN written, but request timed out
        InterDrivePacketError = 17,// CRC error in InterDrive packet
        ProcessEnetCmdError = 18,  // Attempt to process Ethernet command without End-Of-Scan encountered
        SlaveEnetMotionCmdError = 19, // Master received Ethernet motion command while slave was linked to it
        ForcedInterDriveReset = 20, // MCPU_CMD FDR (User form terminal, "reset interdrive") command issued
        Axiscal1DVersionMismatch = 25, // Cal file version mismatch
        Axiscal1DFileLengthError = 26, // Cal file length invalid
        Axiscal1DAxisInvalid = 27,     // Axis for linear COR does not exist.
        Axiscal1DInvalidTableArg = 28, // In Axiscal1d_GetAxisTable(), Axiscal1d was not called previously.
        Axiscal1DFileNotFound = 30,    // linear_COR.cal file not found on master.
        Axiscal2DVersionMismatch = 31, // 2D COR file version mismatch
        Axiscal2DFileLengthError = 32, // 2D COR file length invalid
        Axiscal2DAxisInvalid = 33,    // Axis for 2D COR does not exist.
        Axiscal2DInvalidTableArg = 34,// In Axiscal2d_GetAxisTable(), Axiscal2d was not called previously.
        Axiscal2DOffsetOutOfTable = 35,// In Axiscal2d_GetPosOffset, specified position was out of range.
        Axiscal2DFileNotFound = 36,   // 2D COR file not found on master.
        FileWriteInterrupted = 37,     // File power continuity write interrupted
        FileCrcInvalid = 38,           // File directory CRC error
        FileStatusInvalid = 39,        // File status neither active or deleted
        FileBackCopyIndexNotBlank = 40,// Back-copy index blank
        FileFreespaceNotBlank = 41,    // Free space has been written
        FilePolarityInvalid = 42,      // File index polarity bit error
        FileOptimizationInterrupted = 43,// File optimization interrupted or failed
        /// <summary>
        /// The implicit numbering of the members below starts from this value, so changing it
        /// renumbers all six of them.
        /// </summary>
        FirmwareLoadBadCrc = 46,           // Firmware load file is corrupt.
        /// <summary>
        /// This member and the five after it have no explicit value, so they take the next numbers
        /// after 46, here 47 to 52. Inserting or removing one of them shifts every later value.
        /// </summary>
        Axiscal1DInvalidChecksum,      // Not currently supported
        Axiscal2DInvalidChecksum,      // Not currently supported
        FlashConfigStageSerialMismatch,// serial number differ from users' error
        Axiscal1DNegCpuSpecified,      // COR shares CPU with TRT feedback (firmware v5.3.7+)
        Axiscal1DInvalidFileFormat,    // Invalid NDAT1D file format (invalid number of COR tables)
        Axiscal2DInvalidFileFormat,    // Invalid NDAT2D file format (invalid number of Pos/Neg CORs tables) 
    }
}
