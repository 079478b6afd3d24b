/*
 * Immutable record of one call stack frame, holding a file path, a file hash and a line number; it
 * can only be constructed inside this assembly.
 */
namespace Garvaren.Automation1.DotNetInternal
{
    public sealed class AeroScriptCallstackEntry
    {
        internal AeroScriptCallstackEntry(string filePath, int fileHash, int lineNumber)
        {
            FilePath = filePath;
            FileHash = fileHash;
            LineNumber = lineNumber;
        }

        public string FilePath { get; }

        public int FileHash { get; }

        public int LineNumber { get; }
    }
}
