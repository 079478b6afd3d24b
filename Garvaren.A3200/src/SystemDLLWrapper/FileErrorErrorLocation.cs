/*
 * Four file error locations numbered 1 to 4; 0 has no name.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum FileErrorErrorLocation : int
    {
        FileOpenBadName = 1,
        FileCommandInvalidMode = 2,
        FileBadHandle = 3,
        FileTooLarge = 4,
    }
}
