using System;
using System.IO;

using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.FileService
{
	/// <summary>
	/// One open stream on a user file, known to clients by its <see cref="Id"/>.
	/// </summary>
	internal class FileInstance : IDisposable
	{
		#region Constructors
		private FileInstance(PortablePath path, FileStream stream)
		{
			this.Id = Guid.NewGuid().ToString();
			this.Path = path;
			this.Stream = stream;
		}
		#endregion

		#region Properties
		public String Id { get; }
		public PortablePath Path { get; }
		public FileStream Stream { get; }
		public bool CanRead => this.Stream.CanRead;
		public bool CanWrite => this.Stream.CanWrite;
		#endregion

		#region Static Methods
		/// <summary>
		/// Read opens an existing file; Overwrite creates or empties the file; Append opens or
		/// creates it for writing at its end. Writing modes create missing parent directories.
		/// </summary>
		public static FileInstance Open(FileSystem fileSystem, PortablePath path, UserFileMode mode)
		{
			fileSystem.AssertIsFilePath(path);

			FileMode fileMode;
			FileAccess fileAccess;
			switch (mode)
			{
			case UserFileMode.Read:
				fileSystem.AssertFileExists(path);
				fileMode = FileMode.Open;
				fileAccess = FileAccess.Read;
				break;
			case UserFileMode.Overwrite:
				fileMode = FileMode.Create;
				fileAccess = FileAccess.Write;
				break;
			case UserFileMode.Append:
				fileMode = FileMode.Append;
				fileAccess = FileAccess.Write;
				break;
			default:
				throw ExceptionResolver.ArgumentException_ControllerFiles_InvalidFileMode();
			}

			return new FileInstance(path, fileSystem.OpenStream(path, fileMode, fileAccess));
		}
		#endregion

		#region Instance Methods
		public void Seek(long offset, OffsetLocation location)
		{
			if (!this.Stream.CanSeek)
			{
				throw ExceptionResolver.OperationException_ControllerFiles_FileCannotSeek();
			}

			SeekOrigin origin = location == OffsetLocation.Current ? SeekOrigin.Current : (location == OffsetLocation.End ? SeekOrigin.End : SeekOrigin.Begin);
			this.Stream.Seek(offset, origin);
		}

		public long Tell()
		{
			return this.Stream.Position;
		}

		/// <summary>
		/// Returns up to numberOfBytes bytes; fewer at the end of the file.
		/// </summary>
		public byte[] Read(int numberOfBytes)
		{
			if (!this.CanRead)
			{
				throw ExceptionResolver.OperationException_ControllerFiles_FileNotOpenForReading();
			}

			byte[] buffer = new byte[numberOfBytes];
			int totalRead = 0;
			int read;
			while (totalRead < numberOfBytes && (read = this.Stream.Read(buffer, totalRead, numberOfBytes - totalRead)) > 0)
			{
				totalRead += read;
			}

			Array.Resize(ref buffer, totalRead);
			return buffer;
		}

		/// <summary>
		/// The bytes are flushed to the file at once, so a change reported for this write can be
		/// read back by others.
		/// </summary>
		public void Write(byte[] bytes)
		{
			if (!this.CanWrite)
			{
				throw ExceptionResolver.OperationException_ControllerFiles_FileNotOpenForWriting();
			}

			this.Stream.Write(bytes, 0, bytes.Length);
			this.Stream.Flush();
		}

		public void Close()
		{
			this.Stream.Close();
		}

		public void Dispose()
		{
			this.Stream.Dispose();
		}
		#endregion
	}
}
