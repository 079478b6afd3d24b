using System;
using Garvaren.Ensemble.Core;
using System.IO;
using System.Text;
using System.ComponentModel;
using Garvaren.Common.Collections;
using System.Collections.Generic;

namespace Garvaren.Ensemble.FileSystem
{
    /// <summary>
    /// Provides the ability to list, retrieve, send, and delete files from the archive. Use the <see cref="Controller.Files"> property to access.
    /// </summary>
    public class FileManager : NamedConstantCollection<FileInfo, string>
    {
        // Member Data
        readonly Controller controller;
        /// <summary>
        /// Every archive call in this manager passes this axis number, so one instance always
        /// addresses the storage of a single axis or of the controller.
        /// </summary>
        readonly int axisNumber;       

        #region Constructors
        internal FileManager(Controller controller, int axisNumber)
        {
            this.controller = controller;
            this.axisNumber = axisNumber;
        }
        #endregion

        /// <summary>
        /// Returns the specified file. It doesn't set asychronous mode.
        /// </summary>
        /// <param name="name">File name</param>
        /// <returns>The specified file</returns>
        public override FileInfo this[string name]
        {
            get
            {
                Core.FileInfo fi = new Core.FileInfo();

                // The name is sent as a fresh StringBuilder, and the native call fills the blank
                // structure in place before it is wrapped.
                Core.Wrapper.dllGetArchiveFileInfoAxis(controller, axisNumber, new StringBuilder(name), ref fi);

                return new FileInfo(fi);
            }
        }

        /// <summary>
        /// Returns free space in bytes
        /// </summary>
        public int FreeSpace
        {
            get
            {
                DirectoryStatus st = new DirectoryStatus();

                // The native call fills the status structure, and only its free-memory field is
                // returned.
                Core.Wrapper.dllGetArchiveStatusAxis(controller, axisNumber, ref st);

                return st.FreeMemory;
            }
        }

        internal int AxisNumber
        {
            get { return axisNumber; }
        }
           
        /// <summary>
        /// List all files in the archive. It doesn't set asychronous mode.
        /// </summary>
        /// <returns>A container of all files</returns>
        public FileInfo[] ListFiles()
        {
            // Each call re-reads the directory from the controller through Objects, so the array
            // reflects the archive at call time rather than a cached list.
            return Objects;
        }

        /// <summary>
        /// List all files in the archive.
        /// </summary>
        /// <returns>A container of all files</returns>
        public FileInfo[] ListFiles(ProgressChangedEventHandler progressChangedEventHandler)
        {
            // Runs the synchronous listing through ExecuteAsynch with a lock shared by every
            // FileManager, since the semaphore fields are static.
            return InternalUtilities.ExecuteAsynch(controller, () => ListFiles(), ProgressType.GetDir, retrieveFilesSemaphore, progressChangedEventHandler);
        }

        /// <summary>
        /// Returns all the contents of the archive. It can't be called asynchronously.
        /// </summary>
        protected override FileInfo[] Objects
        {
            get
            {
                IntPtr pFileInfo = IntPtr.Zero;
                int fileCount;

                // The native call allocates an unmanaged array of fileCount structures, and this
                // code must release it once the entries are copied out.
                Core.Wrapper.dllGetArchiveDirectoryAxis(controller, axisNumber, out pFileInfo, out fileCount);

                // With a file count of zero, the array is empty and the copy loop never runs.
                FileInfo[] fileList = new FileInfo[fileCount];

                // A separate cursor walks the array so that pFileInfo keeps the base address
                // needed to free the block.
                IntPtr freePointer = pFileInfo;

                for (int i = 0; i < fileCount; ++i)
                {
                    FileInfo fi = new FileInfo((Core.FileInfo)System.Runtime.InteropServices.Marshal.PtrToStructure(freePointer, typeof(Core.FileInfo)));
                    fileList[i] = fi;
                    // Steps one structure size forward; for example, with a 40-byte structure the
                    // third entry starts 80 bytes after pFileInfo.
                    freePointer = InternalUtilities.IncrementPointer(freePointer, typeof(Core.FileInfo));
                }

                // This tests the walking cursor, not pFileInfo, so the block is freed whenever the
                // cursor is non-zero after the loop.
                if (freePointer != IntPtr.Zero)
                {
                    // The free call takes the original base pointer and count, not the advanced
                    // cursor.
                    Core.Wrapper.dllFreeArchiveDirectoryAllocation(pFileInfo, fileCount);
                }

                // Stores the fresh list in the base collection before returning it, so the base
                // class sees the same snapshot.
                base.Objects = fileList;

                return base.Objects;
            }

            set
            {
                base.Objects = value;
            }
        }

        /// <summary>
        /// Format the archive, deleting all files
        /// </summary>
        public void Format()
        {
            Core.Wrapper.dllEraseArchiveAxis(controller, axisNumber);
        }

        /// <summary>
        /// Optimize storage space on an archive. This process can be very lengthy. It is highly recommended that you make 
        /// duplicate copies of the important archived files before calling this function. if any errors occur during the 
        /// optimization process, the archive can be corrupted and unusable. To come out of asynch and synch mode, use 
        /// <see cref="Controller.Abort(Garvaren.Ensemble.TaskId)">Abort</see>
        /// </summary>
        public void Optimize()
        {
            Core.Wrapper.dllOptimizeArchiveAxis(controller, axisNumber);
        }

        /// <summary>
        /// Sends a file to the archive.
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns>The created archive file</returns>
        public FileInfo Send(string fileName)
        {
            return Send(fileName, 0);
        }

        /// <summary>
        /// Sends a file to the archive.
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns>The created archive file</returns>
        public FileInfo Send(string fileName, int userAttributes, bool hidden, ProgressChangedEventHandler progressChangedEventHandler)
        {
            // The send runs under a static lock, so sends from different FileManager instances are
            // serialized against each other.
            return InternalUtilities.ExecuteAsynch(controller, () => Send(fileName, userAttributes, hidden), ProgressType.SendFile, sendFileSemaphore, progressChangedEventHandler);
        }

        /// <summary>
        /// Sends a file to the archive.
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns>The created archive file</returns>
        public FileInfo Send(string fileName, int userAttributes)
        {
            return Send(fileName, userAttributes, false);
        }

        /// <summary>
        /// Sends a file to the archive.
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns>The created archive file</returns>
        public FileInfo Send(string fileName, int userAttributes, bool hidden)
        {
            // The local path is made absolute before it reaches native code, and the hidden flag
            // is passed as 1 or 0.
            Core.Wrapper.dllSaveToArchiveAxis(controller, axisNumber, new StringBuilder(Path.GetFullPath(fileName)), userAttributes, hidden ? 1 : 0);

            // Looks the file up again by its bare file name, because the archive stores names
            // without the local folder part.
            return this[Path.GetFileName(fileName)];
        }

        /// <summary>
        /// Deletes a file from the archive
        /// </summary>
        /// <param name="name">Filename</param>
        public void Delete(string name)
        {
            Core.Wrapper.dllEraseArchiveFileAxis(controller, axisNumber, new StringBuilder(name));
        }

        /// <summary>
        /// Deletes a file from the archive
        /// </summary>
        /// <param name="file">File</param>
        public void Delete(FileInfo file)
        {
            Delete(file.Name);
        }

        /// <summary>
        /// Retrieves a file from the archive
        /// </summary>
        /// <param name="name">File name to retrieve</param>
        /// <param name="toFolder">Save folder</param>
        public void Retrieve(string name, string toFolder)
        {
            Retrieve(name, toFolder, FileRetrieveMode.NoOverwrite);
        }

        /// <summary>
        /// Retrieves a file from the archive
        /// </summary>
        /// <param name="file">File to retrieve</param>
        /// <param name="toFolder">Save folder</param>
        public void Retrieve(FileInfo file, string toFolder)
        {
            Retrieve(file.Name, toFolder);
        }

        /// <summary>
        /// Retrieves a file from the archive
        /// </summary>
        /// <param name="name">File name to retrieve</param>
        /// <param name="toFolder">Save folder</param>
        /// <param name="mode">Retrieval mode</param>
        public void Retrieve(string name, string toFolder, FileRetrieveMode mode)
        {
            // The target folder is made absolute before the native call, and the retrieval mode is
            // passed as its integer value.
            Core.Wrapper.dllRetreiveFromArchiveAxis(controller, axisNumber, new StringBuilder(name), new StringBuilder(Path.GetFullPath(toFolder)), (int)mode);
        }

        /// <summary>
        /// Retrieves a file from the archive
        /// </summary>
        /// <param name="name">File name to retrieve</param>
        /// <param name="toFolder">Save folder</param>
        /// <param name="mode">Retrieval mode</param>
        public void Retrieve(FileInfo file, string toFolder, FileRetrieveMode mode)
        {
            Retrieve(file.Name, toFolder, mode);
        }

        /// <summary>
        /// Retrieves a file from the archive
        /// </summary>
        /// <param name="name">File name to retrieve</param>
        /// <param name="toFolder">Save folder</param>
        /// <param name="mode">Retrieval mode</param>
        public void Retrieve(string name, string toFolder, FileRetrieveMode mode, ProgressChangedEventHandler progressChangedEventHandler)
        {
            // The lambda returns a dummy value because ExecuteAsynch expects a result, even though
            // this retrieval returns nothing.
            InternalUtilities.ExecuteAsynch(controller, () => { Retrieve(name, toFolder, mode); return true; }, ProgressType.GetFile, retrieveFileSemaphore, progressChangedEventHandler);
        }

        /// <summary>
        /// Retrieves a file from the archive
        /// </summary>
        /// <param name="name">File name to retrieve</param>
        /// <param name="toFolder">Save folder</param>
        /// <param name="mode">Retrieval mode</param>
        public void Retrieve(FileInfo file, string toFolder, FileRetrieveMode mode, ProgressChangedEventHandler progressChangedEventHandler)
        {
            Retrieve(file.Name, toFolder, mode, progressChangedEventHandler);
        }

        /// <summary>
        /// These locks are static, so each kind of operation is serialized across all controllers
        /// and axes, with one lock per operation type.
        /// </summary>
        private static readonly object retrieveFilesSemaphore = new object();
        private static readonly object sendFileSemaphore = new object();
        private static readonly object retrieveFileSemaphore = new object();
    }
}
