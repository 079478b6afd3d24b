using System.Text;

namespace Garvaren.Automation1.Communication
{
    /// <summary>This class provides access to properties of user files such as paths and contents.</summary>
    public class UserFile
    {
        /// <summary>
        /// The path is held as UTF-8 bytes, while Content stays raw bytes with no encoding applied.
        /// </summary>
        internal byte[] RootedPath { get; set; } = new byte[0];

        /// <summary>Internal default constructor.</summary>
        internal UserFile()
        {
        }

        /// <summary>Initializes a new instance of the UserFile type.</summary>
        /// <param name="rootedPath">User file path with root directory included.</param>
        /// <param name="content">User file content encoded as an array of bytes.</param>
        public UserFile(string rootedPath, byte[] content)
        {
            // A null rootedPath throws while being encoded. A null content is stored and breaks
            // Content_Length.
            RootedPath_String = rootedPath;
            // The content array is kept by reference and is never decoded as text.
            Content = content;
        }

        internal int RootedPath_Length
        {
            // This is the byte length of the encoded path.
            get { return RootedPath.Length; }
        }

        /// <summary>User file path with root directory included.</summary>
        public string RootedPath_String
        {
            get { return Encoding.UTF8.GetString(RootedPath); }
            internal set { RootedPath = Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>User file content encoded as an array of bytes.</summary>
        public byte[] Content { get; internal set; } = new byte[0];

        internal int Content_Length
        {
            // This is the size of the file content in bytes.
            get { return Content.Length; }
        }
    }
}
