/*
 * Defines nineteen int codes, 1 through 19 without gaps, for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x005E
    /// </remarks>
    public enum FirmwareLoadErrorErrorLocation : int
    {
        /// <summary>
        /// Numbering starts at 1 and leaves 0 unnamed, so an unset field of this type prints as "0"
        /// rather than as a member name.
        /// </summary>
        LoaderUnknownType = 1,
        LoaderMemAlloc = 2,
        LoaderFileRead = 3,
        LoaderMissingImage = 4,
        LoaderCrc = 5,
        LoaderFlashErase = 6,
        LoaderFlashProgram = 7,
        LoaderGetFileHeader = 8,
        LoaderGetImageHeader = 9,
        LoaderCheckFileCrc = 10,
        LoaderCheckImageCrc = 11,
        LoaderCheckFamily = 12,
        LoaderCheckSize = 13,
        LoaderNoCard = 14,
        LoaderUnsupportedImageFamily = 15,
        LoaderUnsupportedDriveFamily = 16,
        LoaderUnsupportedFirmware = 17,
        LoaderUnsupportedHardware = 18,
        LoaderNotAuthorized = 19
    }
}
