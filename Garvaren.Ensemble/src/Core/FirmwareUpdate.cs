/*
 * Lists the outcomes a firmware update can report, and wraps one of them in a sequential-layout
 * struct for passing across the interop boundary.
 */
using System.Runtime.InteropServices;

namespace Garvaren.Ensemble.Core
{
    /// <summary>
    /// Only NoStatus has an explicit value, and the rest count up by one in declaration order:
    /// NoEnsemblesDetected is 1 and FailedFirmwareBurn is 16. Inserting or reordering members
    /// shifts every later value.
    /// </summary>
    internal enum UpdateStatus
    {
        [CustomDisplayName("NoStatus")]
        NoStatus=0,
        [CustomDisplayName("NoEnsemblesDetected")]
        NoEnsemblesDetected,
        [CustomDisplayName("FailedAllociation")]
        FailedAllociation, 
        [CustomDisplayName("DetectedUnknownEnsembleDriveType")]
        DetectedUnknownEnsembleDriveType, 
        [CustomDisplayName("ErrorOpeningMLodFile")]
        ErrorOpeningMLodFile, 
        [CustomDisplayName("ErrorReadingMLodFile")]
        ErrorReadingMLodFile, 
        [CustomDisplayName("MLodFileCorrupted")]
        MLodFileCorrupted, 
        [CustomDisplayName("TooManyLodImages")]
        TooManyLodImages, 
        [CustomDisplayName("ImageNameTooBig")]
        ImageNameTooBig,
        [CustomDisplayName("LodFailedCRC")]
        LodFailedCRC,
        [CustomDisplayName("FamilyDriveRevOutOfRange")]
        FamilyDriveRevOutOfRange, 
        [CustomDisplayName("DriveWithNoAvailableImage")]
        DriveWithNoAvailableImage, 
        /// <summary>
        /// The display name is spelled differently from the member name, so the attribute text and
        /// ToString give different strings for this value.
        /// </summary>
        [CustomDisplayName("InadequateMemoryForDownload")]
        InadiquateMemoryForDownload, 
        [CustomDisplayName("FailedAckOfDownload")]
        FailedAckOfDownload,
        [CustomDisplayName("TooManyMasterEnetDrives")]
        TooManyMasterEnetDrives,
        [CustomDisplayName("FirmwareImagesNotLoaded")]
        FirmwareImagesNotLoaded,
        [CustomDisplayName("FailedFirmwareBurn")]
        FailedFirmwareBurn,
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct FirmwareUpdateStatus
    {
        /// <summary>
        /// Laid out as the enum's underlying int.
        /// </summary>
        public UpdateStatus Status;
    }
}
