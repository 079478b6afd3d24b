/*
 * Maps portable paths onto one local directory tree and carries out file and directory operations
 * there, reporting failures as controller file exceptions. Each public operation turns its
 * PortablePath into an OS path with toOsPath, and listings turn OS paths back with toPortablePath.
 * Most operations check their inputs with the Assert methods before touching the disk, and
 * operations that write create any missing parent directories first. FileInstance.Open uses
 * AssertIsFilePath, AssertFileExists and OpenStream in that order to open its streams.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.FileService
{
	/// <summary>
	/// A file system rooted at one local directory, addressed by <see cref="PortablePath"/>. The
	/// root "/" is the directory itself; failures are reported as controller file exceptions.
	/// </summary>
	internal class FileSystem
	{
		#region Constructors
		public FileSystem(String rootDirectory)
		{
			// Directory.CreateDirectory makes the root and any missing ancestors, and when the
			// directory already exists it just returns its DirectoryInfo, so constructing over an
			// existing root is not an error.
			this.Root = Directory.CreateDirectory(rootDirectory);
		}
		#endregion

		#region Properties
		public DirectoryInfo Root { get; }
		#endregion

		#region Instance Methods
		public IEnumerable<PortablePath> EnumerateFiles(PortablePath directory, String searchPattern, SearchOption searchOption)
		{
			this.AssertDirectoryExists(directory);
			// GetFiles returns full OS paths under Root, and toPortablePath strips the root again.
			// ToArray runs the listing now, so I/O errors surface in this call rather than when
			// the caller enumerates.
			return Directory.GetFiles(this.toOsPath(directory), searchPattern, searchOption).Select(file => this.toPortablePath(file)).ToArray();
		}

		public IEnumerable<PortablePath> EnumerateDirectories(PortablePath directory, String searchPattern, SearchOption searchOption)
		{
			this.AssertDirectoryExists(directory);
			// The trailing slash marks each result as a directory, so passing it back into a file
			// operation fails AssertIsFilePath.
			return Directory.GetDirectories(this.toOsPath(directory), searchPattern, searchOption).Select(dir => this.toPortablePath(dir).AddTrailingSlash()).ToArray();
		}

		public byte[] ReadAllBytes(PortablePath path)
		{
			// Checking first means a missing file raises the controller's file-does-not-exist
			// error instead of FileNotFoundException from the FileStream constructor.
			this.AssertFileExists(path);
			// Opened with full sharing so that a file with an open FileInstance can still be read.
			using (FileStream stream = new FileStream(this.toOsPath(path), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
			using (MemoryStream memoryStream = new MemoryStream())
			{
				stream.CopyTo(memoryStream);
				return memoryStream.ToArray();
			}
		}

		public void WriteAllBytes(PortablePath path, byte[] contents)
		{
			this.AssertIsFilePath(path);
			// File.WriteAllBytes creates or truncates the file but does not create directories, so
			// the parent has to exist first.
			this.createParentDirectory(path);
			File.WriteAllBytes(this.toOsPath(path), contents);
		}

		/// <summary>
		/// Opened with full sharing so that the file can still be read, copied or backed up while
		/// the stream is open. Writing creates missing parent directories.
		/// </summary>
		public FileStream OpenStream(PortablePath path, FileMode fileMode, FileAccess fileAccess)
		{
			// Read access skips this step because reading opens an existing file, which
			// FileInstance.Open has already confirmed with AssertFileExists.
			if (fileAccess != FileAccess.Read)
			{
				this.createParentDirectory(path);
			}

			return new FileStream(this.toOsPath(path), fileMode, fileAccess, FileShare.ReadWrite | FileShare.Delete);
		}

		public void DeleteFile(PortablePath path)
		{
			String osPath = this.toOsPath(path);
			// A missing file, or a path that names a directory, makes File.Exists false, so the
			// call then does nothing and raises no error.
			if (File.Exists(osPath))
			{
				File.Delete(osPath);
			}
		}

		public void CopyFile(PortablePath sourcePath, PortablePath destinationPath, bool overwrite)
		{
			this.AssertFileExists(sourcePath);
			this.AssertIsFilePath(destinationPath);
			// With overwrite false an existing destination is rejected here as a controller error.
			// With overwrite true, File.Copy replaces it.
			if (!overwrite && this.FileExists(destinationPath))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_CannotMoveOrCopyFileAlreadyExists();
			}

			this.createParentDirectory(destinationPath);
			File.Copy(this.toOsPath(sourcePath), this.toOsPath(destinationPath), overwrite);
		}

		public void MoveFile(PortablePath sourcePath, PortablePath destinationPath)
		{
			this.AssertFileExists(sourcePath);
			this.AssertIsFilePath(destinationPath);
			// Moving never replaces an existing file, unlike CopyFile with overwrite set.
			if (this.FileExists(destinationPath))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_CannotMoveOrCopyFileAlreadyExists();
			}

			this.createParentDirectory(destinationPath);
			File.Move(this.toOsPath(sourcePath), this.toOsPath(destinationPath));
		}

		public bool FileExists(PortablePath path)
		{
			return File.Exists(this.toOsPath(path));
		}

		public void CreateDirectory(PortablePath path)
		{
			// Only a file at the path blocks creation. An existing directory is accepted, because
			// Directory.CreateDirectory then does nothing.
			if (this.FileExists(path))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_FileDuplicatesDirectory();
			}

			Directory.CreateDirectory(this.toOsPath(path));
		}

		/// <summary>
		/// A directory that is already gone is not an error, so a recursive delete of a parent
		/// can be followed by deletes of the children it already removed.
		/// </summary>
		public void DeleteDirectory(PortablePath path, bool recursive)
		{
			String osPath = this.toOsPath(path);
			if (Directory.Exists(osPath))
			{
				Directory.Delete(osPath, recursive);
			}
		}

		public void MoveDirectory(PortablePath sourcePath, PortablePath destinationPath)
		{
			this.AssertDirectoryExists(sourcePath);
			// Both checks are needed because either an existing directory or an existing file at
			// the destination would make Directory.Move fail.
			if (this.DirectoryExists(destinationPath) || this.FileExists(destinationPath))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_CannotMoveDirectoryAlreadyExists();
			}

			this.createParentDirectory(destinationPath);
			Directory.Move(this.toOsPath(sourcePath), this.toOsPath(destinationPath));
		}

		public bool DirectoryExists(PortablePath path)
		{
			return Directory.Exists(this.toOsPath(path));
		}

		public void GetFileMetadata(PortablePath path, out DateTime creationTime, out DateTime lastModifiedTime, out long length)
		{
			this.AssertFileExists(path);
			FileInfo fileInfo = new FileInfo(this.toOsPath(path));
			// Times are read in UTC, so the values do not depend on the local time zone.
			creationTime = fileInfo.CreationTimeUtc;
			lastModifiedTime = fileInfo.LastWriteTimeUtc;
			length = fileInfo.Length;
		}

		/// <summary>
		/// A file path names a file with an extension, not a directory.
		/// </summary>
		public void AssertIsFilePath(PortablePath path)
		{
			// For example, "/logs/" is rejected here, "/logs/run" is rejected by the extension
			// check, and "/logs/run.txt" passes both checks.
			if (path.NormalizedPath.EndsWith(PortablePath.DirectorySeparator.ToString()))
			{
				throw ExceptionResolver.ArgumentException_ControllerFiles_FilePathIsADirectory();
			}

			if (!path.HasFileExtension())
			{
				throw ExceptionResolver.ArgumentException_ControllerFiles_FileNameNoExtension();
			}
		}

		public void AssertFileExists(PortablePath path)
		{
			if (!this.FileExists(path))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_FileDoesNotExist();
			}
		}

		public void AssertDirectoryExists(PortablePath path)
		{
			if (!this.DirectoryExists(path))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_DirectoryDoesNotExist();
			}
		}
		#endregion

		#region Private Instance Methods
		private void createParentDirectory(PortablePath path)
		{
			// For a path "/a/b.txt" this creates Root/a. For a file directly under the root it
			// names Root itself, which already exists.
			Directory.CreateDirectory(Path.GetDirectoryName(this.toOsPath(path)));
		}

		private String toOsPath(PortablePath path)
		{
			// Trimming the leading separator matters: Path.Combine returns a rooted second
			// argument on its own, so "/a/b" would otherwise escape Root. For example, "/a/b/"
			// becomes "a/b" and then Root joined with a, then b. "/" trims to an empty string,
			// which maps to Root itself.
			String relativePath = path.NormalizedPath.TrimStart(PortablePath.DirectorySeparator).TrimEnd(PortablePath.DirectorySeparator);
			return Path.Combine(this.Root.FullName, relativePath.Replace(PortablePath.DirectorySeparator, Path.DirectorySeparatorChar));
		}

		private PortablePath toPortablePath(String osPath)
		{
			// This cuts off exactly Root.FullName's length, so it relies on osPath starting with
			// the root's full name. That holds for the paths listed under toOsPath results in
			// EnumerateFiles and EnumerateDirectories.
			String relativePath = osPath.Substring(this.Root.FullName.Length).Replace(Path.DirectorySeparatorChar, PortablePath.DirectorySeparator);
			return PortablePath.CreateFrom(relativePath);
		}
		#endregion
	}
}
