/*
 * Defines twelve int codes, 1 through 12 with no gaps, for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0081
    /// </remarks>
    public enum CompilerErrorErrorLocation : int
    {
        /// <summary>
        /// Numbering begins at 1, so the default value 0 has no name, and ToString on it returns
        /// the digit string "0".
        /// </summary>
        FailedToCompile = 1,
        FileNotFound = 2,
        BadCompilerHandle = 3,
        NoProgramCompiled = 4,
        MalformedObjectFile = 5,
        MalformedLibraryFile = 6,
        LibraryFileDuplicateSymbols = 7,
        InvalidStaticImport = 8,
        InvalidCompilerAxisNames = 9,
        InvalidCompilerBuildResultIndex = 10,
        ObjectFileWriteError = 11,
        ObjectFileNoDebugSymbols = 12
    }
}
