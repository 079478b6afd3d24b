using System.Text;

namespace Garvaren.Automation1.Communication
{
    /// <summary>Holds information about a single user file change that occurred on the controller..</summary>
    public class UserFileChange
    {
        /// <summary>
        /// The path is held as UTF-8 bytes.
        /// </summary>
        internal byte[] RootedUserFilePath { get; set; } = new byte[0];

        /// <summary>Internal default constructor.</summary>
        internal UserFileChange()
        {
        }

        /// <summary>Initializes a new instance of the UserFileChange type.</summary>
        /// <param name="rootedUserFilePath">The user file path involved in all actions.</param>
        /// <param name="changeKind">How the file system contents changed.</param>
        public UserFileChange(string rootedUserFilePath, FileSystemChangeKind changeKind)
        {
            // A null path throws during encoding.
            RootedUserFilePath_String = rootedUserFilePath;
            ChangeKind = changeKind;
        }

        internal int RootedUserFilePath_Length
        {
            // This is the byte length of the encoded path.
            get { return RootedUserFilePath.Length; }
        }

        /// <summary>The user file path involved in all actions.</summary>
        public string RootedUserFilePath_String
        {
            // The path is decoded on every read.
            get { return Encoding.UTF8.GetString(RootedUserFilePath); }
            internal set { RootedUserFilePath = Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>How the file system contents changed.</summary>
        public FileSystemChangeKind ChangeKind { get; internal set; }
    }

    /// <summary>Holds information about a single configuration file change that occurred on the controller.</summary>
    public class ConfigurationFileChange
    {
        /// <summary>Internal default constructor.</summary>
        internal ConfigurationFileChange()
        {
        }

        /// <summary>Initializes a new instance of the ConfigurationFileChange type.</summary>
        /// <param name="fileType">The Configuration Type that changed.</param>
        /// <param name="changeKind">How the file system contents changed.</param>
        public ConfigurationFileChange(ConfigurationFileTypeValue fileType, FileSystemChangeKind changeKind)
        {
            // A null fileType replaces the default empty wrapper, so readers of FileType.Value
            // must then handle null.
            FileType = fileType;
            ChangeKind = changeKind;
        }

        /// <summary>The Configuration Type that changed.</summary>
        public ConfigurationFileTypeValue FileType { get; internal set; } = new ConfigurationFileTypeValue();

        /// <summary>How the file system contents changed.</summary>
        public FileSystemChangeKind ChangeKind { get; internal set; }
    }
}
