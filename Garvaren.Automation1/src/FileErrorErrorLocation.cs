/*
 * Defines six int codes, 1 through 6, for the category in the remarks; zero has no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0069
    /// </remarks>
    public enum FileErrorErrorLocation : int
    {
        FileCommandInvalidMode = 1,
        FileBadHandle = 2,
        FileTooLarge = 3,
        FileReadMalformedData = 4,
        FileIndexOutOfRange = 5,
        WrongFileType = 6
    }
}
