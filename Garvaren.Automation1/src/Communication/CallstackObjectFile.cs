using System.Text;

namespace Garvaren.Automation1.Communication
{
    /// <summary>Current callstack state object file listing entry</summary>
    public class CallstackObjectFile
    {
        /// <summary>
        /// The source file name is held as UTF-8 bytes.
        /// </summary>
        internal byte[] SourceFile { get; set; } = new byte[0];

        /// <summary>Internal default constructor.</summary>
        internal CallstackObjectFile()
        {
        }

        /// <summary>Initializes a new instance of the CallstackObjectFile type.</summary>
        /// <param name="sourceFile">Source file</param>
        /// <param name="sourceFileHash">Object file hash</param>
        public CallstackObjectFile(string sourceFile, ulong sourceFileHash)
        {
            // A null sourceFile throws during encoding.
            SourceFile_String = sourceFile;
            SourceFileHash = sourceFileHash;
        }

        internal int SourceFile_Length
        {
            // This is the byte length of the encoded file name.
            get { return SourceFile.Length; }
        }

        /// <summary>Source file</summary>
        public string SourceFile_String
        {
            // The file name is decoded on every read.
            get { return Encoding.UTF8.GetString(SourceFile); }
            internal set { SourceFile = Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>Object file hash</summary>
        public ulong SourceFileHash { get; internal set; }
    }

    /// <summary>Current callstack entry</summary>
    public class CallstackEntry
    {
        /// <summary>Internal default constructor.</summary>
        internal CallstackEntry()
        {
        }

        /// <summary>Initializes a new instance of the CallstackEntry type.</summary>
        /// <param name="objectFileIndex">Object file index into the controller callstack_object_file_listing. If the debugger is not attached, the controller will guess about which object file to pick when building this callstack and may pick an incorrect file.</param>
        /// <param name="lineNumber">Line number</param>
        public CallstackEntry(int objectFileIndex, int lineNumber)
        {
            // The index points into the callstack object file listing and is not bounds-checked
            // here. Without an attached debugger it may point to the wrong file.
            ObjectFileIndex = objectFileIndex;
            LineNumber = lineNumber;
        }

        /// <summary>Object file index into the controller callstack_object_file_listing. If the debugger is not attached, the controller will guess about which object file to pick when building this callstack and may pick an incorrect file.</summary>
        public int ObjectFileIndex { get; internal set; }

        /// <summary>Line number</summary>
        public int LineNumber { get; internal set; }
    }
}
