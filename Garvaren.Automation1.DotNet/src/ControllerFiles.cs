namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Garvaren.Automation1.Communication;
    using Garvaren.Automation1.Communication.Requests.File;

    /// <summary>
    /// Represents an individual change of a controller file.
    /// </summary>
    public class ControllerFileChange
    {
        internal ControllerFileChange(string fileName, ControllerFileChangeType typeOfChange)
        {
            this.FileName = fileName;
            this.TypeOfChange = typeOfChange;
        }

        /// <summary>
        /// Gets the controller file that changed.
        /// </summary>
        public string FileName { get; }

        /// <summary>
        /// Gets whether the controller file was changed.
        /// </summary>
        public bool HasChanged => this.TypeOfChange != ControllerFileChangeType.Unchanged;

        /// <summary>
        /// Gets the kind of change that was made to the controller file.
        /// </summary>
        public ControllerFileChangeType TypeOfChange { get; }

        internal static ControllerFileChangeType ConvertFrom(FileSystemChangeKind changeKind)
        {
            switch (changeKind)
            {
                case FileSystemChangeKind.Modified:
                    return ControllerFileChangeType.Modified;
                case FileSystemChangeKind.Deleted:
                    return ControllerFileChangeType.Deleted;
                default:
                    throw new InvalidOperationException(string.Format("'{0}' is not an expected change kind.", changeKind));
            }
        }

        internal static ControllerFileChange CreateFrom(UserFileChange change)
        {
            if (change == null)
            {
                throw new ArgumentNullException("change");
            }

            var typeOfChange = ConvertFrom(change.ChangeKind);
            return new ControllerFileChange(change.RootedUserFilePath_String, typeOfChange);
        }
    }

    /// <summary>
    /// Manages a controller's file system.
    /// </summary>
    public sealed class ControllerFiles : IFileResolver
    {
        private readonly Requester requester;

        internal ControllerFiles(Requester requester)
        {
            this.requester = requester ?? throw new ArgumentNullException("requester");
        }

        /// <summary>
        /// This event occurs when a controller files changes.
        /// </summary>
        public event EventHandler<ControllerFilesChangedEventArgs> Changed;

        private void onChanged(ControllerFilesChangedEventArgs e)
        {
            // The sender is null, not this instance; the controller is passed in the event args
            // instead.
            this.Changed?.Invoke(null, e);
        }

        /// <summary>
        /// Gets a collection of file names for all controller files.
        /// </summary>
        /// <returns>The collection of file names.</returns>
        public string[] GetFiles()
        {
            // The empty strings and true ask for every user file; the true flag is assumed to mean
            // a recursive listing.
            return RequestHelper.ToStringArray(this.requester.Send.FileListFiles(new ListFilesRequest(string.Empty, string.Empty, true)).RootedUserFilePaths);
        }

        /// <summary>
        /// Reads the contents of a controller file into a string. Decodes using UTF-8.
        /// </summary>
        /// <param name="controllerFileName">The name of the file on the controller from which to read.</param>
        /// <returns>The contents of the controller file.</returns>
        public string ReadText(string controllerFileName)
        {
            if (string.IsNullOrEmpty(controllerFileName))
            {
                throw new ArgumentNullException("controllerFileName");
            }

            // The UTF-8 encoding writes no BOM. On reading, StreamReader still detects and strips
            // a BOM if the file has one.
            return this.ReadText(controllerFileName, new UTF8Encoding(false));
        }

        /// <summary>
        /// Reads the contents of a controller file into a string.
        /// </summary>
        /// <param name="controllerFileName">The name of the file on the controller from which to read.</param>
        /// <param name="encoding">The encoding to use to decode the controller file.</param>
        /// <returns>The contents of the controller file.</returns>
        public string ReadText(string controllerFileName, Encoding encoding)
        {
            if (string.IsNullOrEmpty(controllerFileName))
            {
                throw new ArgumentNullException("controllerFileName");
            }
            if (encoding == null)
            {
                throw new ArgumentNullException("encoding");
            }

            string contents;
            // The whole file is fetched into memory before it is decoded.
            using (var memoryStream = new MemoryStream(this.ReadBytes(controllerFileName)))
            using (var streamReader = new StreamReader(memoryStream, encoding))
            {
                contents = streamReader.ReadToEnd();
            }
            return contents;
        }

        /// <summary>
        /// Reads the contents of a controller file into a byte array.
        /// </summary>
        /// <param name="controllerFileName">The name of the file on the controller from which to read.</param>
        /// <returns>The contents of the controller file.</returns>
        public byte[] ReadBytes(string controllerFileName)
        {
            if (string.IsNullOrEmpty(controllerFileName))
            {
                throw new ArgumentNullException("controllerFileName");
            }

            string fullFileName;
            return this.ReadBytesRelative(string.Empty, controllerFileName, out fullFileName);
        }

        byte[] IFileResolver.ReadBytesRelative(string baseFileName, string relativeFileName, out string fullFileName)
        {
            return this.ReadBytesRelative(baseFileName, relativeFileName, out fullFileName);
        }

        internal byte[] ReadBytesRelative(string baseFileName, string relativeFileName, out string fullFileName)
        {
            if (string.IsNullOrEmpty(relativeFileName))
            {
                throw new ArgumentNullException("relativeFileName");
            }

            // A null base name is treated as empty, which resolves the relative name on its own.
            if (baseFileName == null)
            {
                baseFileName = string.Empty;
            }

            var response = this.requester.Send.FileGetUserFile(new GetUserFileRequest(baseFileName, relativeFileName));
            // fullFileName is the rooted path as the controller resolves it, not the name that was
            // passed in.
            fullFileName = response.UserFile.RootedPath_String;
            return response.UserFile.Content.ToArray();
        }

        /// <summary>
        /// Writes the contents of a string to a controller file. Encodes data using UTF-8.
        /// </summary>
        /// <param name="controllerFileName">The name of the file on the controller in which to write.</param>
        /// <param name="contents">The data to write to the file.</param>
        public void WriteText(string controllerFileName, string contents)
        {
            if (string.IsNullOrEmpty(controllerFileName))
            {
                throw new ArgumentNullException("controllerFileName");
            }
            if (contents == null)
            {
                throw new ArgumentNullException("contents");
            }

            this.WriteText(controllerFileName, contents, new UTF8Encoding(false));
        }

        /// <summary>
        /// Writes the contents of a string to a controller file.
        /// </summary>
        /// <param name="controllerFileName">The name of the file on the controller in which to write.</param>
        /// <param name="contents">The data to write to the file.</param>
        /// <param name="encoding">The encoding to use to encode the controller data into the file.</param>
        public void WriteText(string controllerFileName, string contents, Encoding encoding)
        {
            if (string.IsNullOrEmpty(controllerFileName))
            {
                throw new ArgumentNullException("controllerFileName");
            }
            if (contents == null)
            {
                throw new ArgumentNullException("contents");
            }
            if (encoding == null)
            {
                throw new ArgumentNullException("encoding");
            }

            // Flush before ToArray, or bytes still held in the writer's buffer would be missing
            // from the result.
            byte[] fileBytes = null;
            using (var memoryStream = new MemoryStream())
            using (var streamWriter = new StreamWriter(memoryStream, encoding))
            {
                streamWriter.Write(contents);
                streamWriter.Flush();
                fileBytes = memoryStream.ToArray();
            }

            this.WriteBytes(controllerFileName, fileBytes);
        }

        /// <summary>
        /// Writes the contents of a byte array to a controller file.
        /// </summary>
        /// <param name="controllerFileName">The name of the file on the controller in which to write.</param>
        /// <param name="bytes">The bytes to write to the file.</param>
        public void WriteBytes(string controllerFileName, byte[] bytes)
        {
            if (string.IsNullOrEmpty(controllerFileName))
            {
                throw new ArgumentNullException("controllerFileName");
            }
            if (bytes == null)
            {
                throw new ArgumentNullException("bytes");
            }

            // Each write replaces the whole file and sends no configuration files.
            this.requester.Send.FileSetFiles(new SetFilesRequest(new[] { new UserFile(controllerFileName, bytes) }, new ConfigurationFile[0]));
        }

        /// <summary>
        /// Deletes a server file (i.e., file from the controller's file system) from the controller.
        /// </summary>
        /// <param name="controllerFileName">The name of the file on the controller which should be deleted.</param>
        /// <exception cref="TimeoutException">Thrown in the case a timeout occurs.</exception>
        /// <exception cref="OperationException">Thrown in the case that the controller fails to delete the file. This can happen if the system disk is full or the user does not have permissions to the specified location.</exception>
        public void Delete(string controllerFileName)
        {
            if (string.IsNullOrEmpty(controllerFileName))
            {
                throw new ArgumentNullException("controllerFileName");
            }

            this.requester.Send.FileUserFileDelete(new UserFileDeleteRequest(string.Empty, controllerFileName));
        }

        internal void RaiseChangedEvent(Controller controller, UserFileChange[] changes)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
            if (changes == null)
            {
                throw new ArgumentNullException("changes");
            }

            // The Select is lazy, so each change is converted only when a listener enumerates it.
            // An unexpected change kind therefore throws at that point, not here.
            this.onChanged(new ControllerFilesChangedEventArgs(controller, changes.Select(change => ControllerFileChange.CreateFrom(change))));
        }

        /// <summary>
        /// Names with a colon or a leading backslash are left as they are, untrimmed. Any other
        /// name is trimmed and gets a leading slash, so " a.txt" becomes "/a.txt".
        /// </summary>
        internal static void StandardizeFullFileName(ref string controllerFileName)
        {
            if (controllerFileName == null)
            {
                return;
            }

            if (controllerFileName.Contains(":") || controllerFileName.StartsWith(@"\"))
            {
                return;
            }

            controllerFileName = controllerFileName.Trim();

            if (!controllerFileName.StartsWith("/"))
            {
                controllerFileName = "/" + controllerFileName;
            }
        }
    }
}
