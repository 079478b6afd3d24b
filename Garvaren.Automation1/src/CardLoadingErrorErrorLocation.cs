/*
 * Defines fourteen int codes, 1 through 14 without gaps, for the category in the remarks; its ID
 * there is written in decimal, while most neighbouring enums use hex.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 245
    /// </remarks>
    public enum CardLoadingErrorErrorLocation : int
    {
        /// <summary>
        /// Numbering starts at 1, so the default value of this type, 0, matches no member.
        /// </summary>
        CardLoaderMemAlloc = 1,
        CardLoaderFileRead = 2,
        CardLoaderGetFileHeader = 3,
        CardLoaderCheckFileCrc = 4,
        CardLoaderGetImageHeader = 5,
        CardLoaderCheckImageCrc = 6,
        CardLoaderCheckSize = 7,
        CardLoaderNoImage = 8,
        CardLoaderCrc = 9,
        CardLoaderHyperWireNotConfigured = 10,
        CardLoaderCommFailure = 11,
        CardLoaderCheckFamily = 12,
        CardLoaderUnknownField = 13,
        CardLoaderBadPCIeHeader = 14
    }
}
