/*
 * Lists 23 firmware loader error locations numbered from 1 to 23 without gaps. Every int in that
 * range maps to exactly one named member. The default of the type, 0, has no name, so ToString on
 * it returns the text 0.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum FirmwareLoadErrorErrorLocation : int
    {
        LoaderUnknownType = 1,
        LoaderFileOpen = 2,
        LoaderMemAlloc = 3,
        LoaderFileRead = 4,
        LoaderMissingImage = 5,
        LoaderCrc = 6,
        LoaderFlashErase = 7,
        LoaderFlashProgram = 8,
        LoaderObsoleteVersion = 9,
        LoaderGetFileHeader = 10,
        LoaderGetImageHeader = 11,
        LoaderCheckFileCrc = 12,
        LoaderCheckImageCrc = 13,
        LoaderCheckFamily = 14,
        LoaderCheckSize = 15,
        LoaderBadMask = 16,
        LoaderRunning = 17,
        LoaderNoCard = 18,
        LoaderUnsupportedImageFamily = 19,
        LoaderUnsupportedDriveFamily = 20,
        LoaderUnsupportedFirmware = 21,
        LoaderUnsupportedHardware = 22,
        LoaderNotAuthorized = 23,
    }
}
