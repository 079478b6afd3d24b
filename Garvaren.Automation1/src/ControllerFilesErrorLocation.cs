/*
 * Defines twenty-four int codes, 1 through 24 in unbroken order, for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x00FC
    /// </remarks>
    public enum ControllerFilesErrorLocation : int
    {
        /// <summary>
        /// The codes are contiguous, so checking for a value from 1 to 24 gives the same answer as
        /// Enum.IsDefined for this type.
        /// </summary>
        CouldNotOpenFile = 1,
        FileNotOpenInCorrectMode = 2,
        FileNotOpen = 3,
        PathTooLong = 4,
        IllegalCharacters = 5,
        EmptyDirectoryName = 6,
        PathGoesOutsideFileSystem = 7,
        SpaceOrPeriodDirectoryName = 8,
        PathEndsInSpaceOrPeriod = 9,
        NullPath = 10,
        FileAlreadyClosed = 11,
        InvalidFileMode = 12,
        InvalidStartPosition = 13,
        OpenFiles = 14,
        OpenFile = 15,
        PathNotFound = 16,
        NotEmptyDirectory = 17,
        InvalidDirectoryName = 18,
        FileRequired = 19,
        DirectoryRequired = 20,
        PathAlreadyExists = 21,
        FileNameNoExtension = 22,
        NoFileSpecified = 23,
        /// <summary>
        /// This is the highest defined value, 24; anything above it is unnamed.
        /// </summary>
        InvalidBaseFile = 24
    }
}
