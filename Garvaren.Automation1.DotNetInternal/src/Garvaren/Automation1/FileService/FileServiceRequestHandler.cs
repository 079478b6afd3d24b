/*
 * Serves file requests against two file systems: a user file system reached by path or by stream
 * handle, and a configuration file system whose files are named after ConfigurationFileType
 * values. Requests that change storage first resolve and check their inputs. User paths go through
 * ResolveToPortablePath, config paths through GetAbsoluteConfigurationPathFrom, and both are
 * compared with the openFiles table of streams opened by ProcessUserFileStreamOpen. Only then is
 * the change made, inside performFileSystemChange, which raises OnFileSystemChanged with the
 * collected changes even when the change throws. A stream must be opened first; its returned id is
 * passed to the seek, read, write and size calls, and closing it removes it from the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;

using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.File;

namespace Garvaren.Automation1.FileService
{
	internal class FileServiceRequestHandler : IDisposable
	{
		#region Constructors
		/// <summary>
		/// Takes the two file systems and the logger. The logger is only called through a
		/// null-conditional, so a null logger is tolerated.
		/// </summary>
		public FileServiceRequestHandler(FileSystem userFileSystem, FileSystem configFileSystem, ILogger logger)
		{
			this.userFileSystem = userFileSystem;
			this.configFileSystem = configFileSystem;
			this.logger = logger;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Raised once per performFileSystemChange call, after the change action returns or throws,
		/// carrying the user and configuration changes recorded so far. An exception from a handler
		/// propagates out of the Process method.
		/// </summary>
		public event EventHandler<FileSystemChangedEventArgs> OnFileSystemChanged;
		#endregion

		#region Instance Methods
		/// <summary>
		/// Reads every file of both file systems into memory and returns them in one response. The
		/// request argument is not read.
		/// </summary>
		public BackupFileSystemResponse ProcessBackupFileSystem(BackupFileSystemRequest request)
		{
			// Both trees are walked recursively from the root, so nested user directories are
			// included, and each user file is keyed by its normalized path.
			IEnumerable<PortablePath> userFilesFound = userFileSystem.EnumerateFiles(PortablePath.Root, "*", SearchOption.AllDirectories);
			IEnumerable<PortablePath> configFilesFound = configFileSystem.EnumerateFiles(PortablePath.Root, "*", SearchOption.AllDirectories);

			List<UserFile> backedUpUserFiles = new List<UserFile>();
			foreach (PortablePath userFile in userFilesFound)
			{
				byte[] fileContents = userFileSystem.ReadAllBytes(userFile);
				backedUpUserFiles.Add(new UserFile(userFile.NormalizedPath, fileContents));
			}

			List<ConfigurationFile> backedUpConfigFiles = new List<ConfigurationFile>();
			foreach (PortablePath configFile in configFilesFound)
			{
				ConfigurationFileType configFileType;
				// Config files whose base name does not parse as a ConfigurationFileType are left
				// out of the backup. The extension is ignored, so only the name decides.
				if (!TryGetConfigurationFileTypeFrom(configFile, out configFileType))
				{
					continue;
				}

				byte[] fileContents = configFileSystem.ReadAllBytes(configFile);
				// Every backed-up config file is marked as set, since it was found on disk.
				backedUpConfigFiles.Add(new ConfigurationFile(configFileType, true, fileContents));
			}

			return new BackupFileSystemResponse(backedUpUserFiles.ToArray(), backedUpConfigFiles.ToArray());
		}

		/// <summary>
		/// Replaces the contents of both file systems with the request's contents. All request user
		/// paths are resolved and checked before anything is deleted, so a bad path throws while
		/// storage is still untouched.
		/// </summary>
		public RestoreFileSystemResponse ProcessRestoreFileSystem(RestoreFileSystemRequest request)
		{
			// Any open stream blocks the restore, since every existing file is about to be
			// deleted.
			if (openFiles.Count > 0)
			{
				throw ExceptionResolver.OperationException_ControllerFiles_CannotRestoreFilesOpen();
			}

			// The existing trees are listed before the change starts, and those are the paths
			// deleted below.
			IEnumerable<PortablePath> userFilesFound = userFileSystem.EnumerateFiles(PortablePath.Root, "*", SearchOption.AllDirectories);
			IEnumerable<PortablePath> userDirsFound = userFileSystem.EnumerateDirectories(PortablePath.Root, "*", SearchOption.AllDirectories);
			IEnumerable<PortablePath> configFilesFound = configFileSystem.EnumerateFiles(PortablePath.Root, "*", SearchOption.AllDirectories);

			List<Tuple<PortablePath, UserFile>> userFilesToRestore = new List<Tuple<PortablePath, UserFile>>();
			foreach (UserFile currFile in request.UserFiles)
			{
				// Restore paths are taken as rooted, with no base file. Passing false makes an
				// empty path throw instead of resolving to the root.
				PortablePath currFilePath = ResolveToPortablePath(this.userFileSystem, String.Empty, currFile.RootedPath_String, false);
				userFileSystem.AssertIsFilePath(currFilePath);
				userFilesToRestore.Add(Tuple.Create(currFilePath, currFile));
			}

			List<Tuple<PortablePath, ConfigurationFile>> configFilesToRestore = new List<Tuple<PortablePath, ConfigurationFile>>();
			foreach (ConfigurationFile currFile in request.ConfigurationFiles)
			{
				// Config targets come from the file type alone, not from any path in the request.
				configFilesToRestore.Add(Tuple.Create(GetAbsoluteConfigurationPathFrom(currFile.FileType), currFile));
			}
			
			// The change lists are never filled here, so listeners receive an event with empty
			// lists.
			this.performFileSystemChange((List<UserFileChange> userChanges, List<ConfigurationFileChange> configChanges) =>
			{
				// Files are deleted first and directories after. DeleteDirectory is called with
				// true so that nested contents go too.
				foreach (PortablePath userFile in userFilesFound)
				{
					userFileSystem.DeleteFile(userFile);
				}

				foreach (PortablePath userDir in userDirsFound)
				{
					userFileSystem.DeleteDirectory(userDir, true);
				}

				foreach (PortablePath configFile in configFilesFound)
				{
					configFileSystem.DeleteFile(configFile);
				}

				foreach (Tuple<PortablePath, UserFile> currFile in userFilesToRestore)
				{
					userFileSystem.WriteAllBytes(currFile.Item1, currFile.Item2.Content);
				}

				foreach (Tuple<PortablePath, ConfigurationFile> currFile in configFilesToRestore)
				{
					// A config entry with IsSet false is not written, so that type is absent after
					// the restore.
					if (currFile.Item2.IsSet)
					{
						configFileSystem.WriteAllBytes(currFile.Item1, currFile.Item2.Content);
					}
				}
			});

			return new RestoreFileSystemResponse();
		}

		/// <summary>
		/// Lists the user files under the resolved directory and, separately, every recognized
		/// config type.
		/// </summary>
		public ListFilesResponse ProcessListFiles(ListFilesRequest request)
		{
			// Passing true lets an empty base file and relative path resolve to the root, so an
			// empty request lists from the top.
			PortablePath path = ResolveToPortablePath(this.userFileSystem, request.RootedUserBaseFile_String, request.RelativeUserPath_String, true);
			IEnumerable<PortablePath> userFilesFound = userFileSystem.EnumerateFiles(path, "*", request.IsRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
			
			// The config listing ignores IsRecursive and the requested path, and always covers the
			// whole config file system.
			IEnumerable<PortablePath> configFilesFound = configFileSystem.EnumerateFiles(PortablePath.Root, "*", SearchOption.AllDirectories);
			List<ConfigurationFileType> configFileTypesFound = new List<ConfigurationFileType>();
			foreach (PortablePath configFile in configFilesFound)
			{
				ConfigurationFileType configFileType;
				if (!TryGetConfigurationFileTypeFrom(configFile, out configFileType))
				{
					continue;
				}

				configFileTypesFound.Add(configFileType);
			}

			return new ListFilesResponse(
				userFilesFound.Select((PortablePath file) => { return new StringValue(file.NormalizedPath); }).ToArray(),
				configFileTypesFound.Select((ConfigurationFileType type) => { return new ConfigurationFileTypeValue(type);	}).ToArray());
		}

		/// <summary>
		/// Reads one whole user file. The returned UserFile carries the normalized path rather than
		/// the raw request string.
		/// </summary>
		public GetUserFileResponse ProcessGetUserFile(GetUserFileRequest request)
		{
			PortablePath path = ResolveToPortablePath(this.userFileSystem, request.RootedBaseFile_String, request.RelativePath_String, false);

			byte[] contents = userFileSystem.ReadAllBytes(path);

			return new GetUserFileResponse(new UserFile(path.NormalizedPath, contents));
		}

		/// <summary>
		/// Works in two passes. All user paths are resolved and checked for existence first, so one
		/// missing file fails the request before any content is read.
		/// </summary>
		public GetFilesResponse ProcessGetFiles(GetFilesRequest request)
		{
			List<PortablePath> userFilesToGet = new List<PortablePath>();
			foreach (StringValue currFilePath in request.RootedUserFilePaths)
			{
				// Paths are taken as rooted, with an empty base file.
				PortablePath path = ResolveToPortablePath(this.userFileSystem, String.Empty, currFilePath.Value_String, false);
				userFileSystem.AssertFileExists(path);
				userFilesToGet.Add(path);
			}

			List<Tuple<PortablePath, ConfigurationFileType>> configFilesToGet = new List<Tuple<PortablePath, ConfigurationFileType>>();
			foreach (ConfigurationFileTypeValue currFile in request.ConfigurationFileTypes)
			{
				configFilesToGet.Add(Tuple.Create(GetAbsoluteConfigurationPathFrom(currFile.Value), currFile.Value));
			}

			List<UserFile> retrievedUserFiles = new List<UserFile>();
			foreach (PortablePath retrievingUserFile in userFilesToGet)
			{
				byte[] contents = userFileSystem.ReadAllBytes(retrievingUserFile);
				retrievedUserFiles.Add(new UserFile(retrievingUserFile.NormalizedPath, contents));
			}

			List<ConfigurationFile> retrievedConfigFiles = new List<ConfigurationFile>();
			foreach (Tuple<PortablePath, ConfigurationFileType> retrievingConfigFile in configFilesToGet)
			{
				// A missing config file is not an error. It comes back with IsSet false and empty
				// content, which is the same shape ProcessSetFiles treats as a delete.
				if (configFileSystem.FileExists(retrievingConfigFile.Item1))
				{
					byte[] contents = configFileSystem.ReadAllBytes(retrievingConfigFile.Item1);
					retrievedConfigFiles.Add(new ConfigurationFile(retrievingConfigFile.Item2, true, contents));
				}
				else
				{
					retrievedConfigFiles.Add(new ConfigurationFile(retrievingConfigFile.Item2, false, new byte[0]));
				}
			}

			return new GetFilesResponse(retrievedUserFiles.ToArray(), retrievedConfigFiles.ToArray());
		}

		/// <summary>
		/// The whole request is validated before performFileSystemChange runs, so an open-file
		/// conflict on any entry throws before anything is written.
		/// </summary>
		public SetFilesResponse ProcessSetFiles(SetFilesRequest request)
		{
			List<Tuple<PortablePath, UserFile>> userFilesToSet = new List<Tuple<PortablePath, UserFile>>();
			foreach (UserFile userFile in request.UserFiles)
			{
				PortablePath userFilePath = ResolveToPortablePath(this.userFileSystem, String.Empty, userFile.RootedPath_String, false);
				userFileSystem.AssertIsFilePath(userFilePath);
				// A file held by any stream, in any mode, cannot be replaced.
				if (this.openFiles.Any((KeyValuePair<String, FileInstance> openFile) => { return ((openFile.Value.Path) == userFilePath); }))
				{
					throw ExceptionResolver.OperationException_ControllerFiles_CannotDoFileIsOpen();
				}

				userFilesToSet.Add(Tuple.Create(userFilePath, userFile));
			}
			
			List<Tuple<PortablePath, ConfigurationFile>> configFilesToSet = new List<Tuple<PortablePath, ConfigurationFile>>();
			foreach (ConfigurationFile file in request.ConfigurationFiles)
			{
				configFilesToSet.Add(Tuple.Create(GetAbsoluteConfigurationPathFrom(file.FileType), file));
			}
			
			this.performFileSystemChange((List<UserFileChange> userChanges, List<ConfigurationFileChange> configChanges) =>
			{
				foreach (Tuple<PortablePath, UserFile> setFile in userFilesToSet)
				{
					// Each written user file is reported as Modified, whether or not it existed
					// before.
					userFileSystem.WriteAllBytes(setFile.Item1, setFile.Item2.Content);
					userChanges.Add(new UserFileChange(setFile.Item1.NormalizedPath, FileSystemChangeKind.Modified));
				}

				foreach (Tuple<PortablePath, ConfigurationFile> setFile in configFilesToSet)
				{
					// IsSet chooses between writing and deleting. An entry with IsSet false
					// removes that type's file and reports it as Deleted.
					if (setFile.Item2.IsSet)
					{
						configFileSystem.WriteAllBytes(setFile.Item1, setFile.Item2.Content);
						configChanges.Add(new ConfigurationFileChange(new ConfigurationFileTypeValue(setFile.Item2.FileType), FileSystemChangeKind.Modified));
					}
					else
					{
						configFileSystem.DeleteFile(setFile.Item1);
						configChanges.Add(new ConfigurationFileChange(new ConfigurationFileTypeValue(setFile.Item2.FileType), FileSystemChangeKind.Deleted));
					}
				}
			});

			return new SetFilesResponse();
		}

		/// <summary>
		/// Opens a stream and registers it in openFiles under its Id. The client passes that Id
		/// back for later stream calls.
		/// </summary>
		public UserFileStreamOpenResponse ProcessUserFileStreamOpen(UserFileStreamOpenRequest request)
		{
			PortablePath path = ResolveToPortablePath(this.userFileSystem, request.RootedBaseFile_String, request.RelativePath_String, false);
			FileInstance existingInstance = this.openFiles.Values.Where((FileInstance file) => { return ((file.Path) == (path)); }).FirstOrDefault();
			// A file already open for writing cannot be opened again. A file open for reading can
			// be opened again only in Read mode, so several readers may share a file but a reader
			// blocks any writer. Only the first matching instance is checked.
			if (existingInstance != null)
			{
				if (existingInstance.CanWrite)
				{
					throw ExceptionResolver.OperationException_ControllerFiles_AlreadyOpenInWriteMode();
				}

				if (existingInstance.CanRead && (request.Mode != UserFileMode.Read))
				{
					throw ExceptionResolver.OperationException_ControllerFiles_AlreadyOpenInReadMode();
				}
			}

			// Opening is not wrapped in performFileSystemChange, so it raises no event; the file
			// is reported when it is closed.
			FileInstance file = FileInstance.Open(userFileSystem, path, request.Mode);
			// Dictionary.Add throws on a duplicate key, so Ids must be unique among open streams.
			this.openFiles.Add(file.Id, file);

			return new UserFileStreamOpenResponse(file.Id);
		}

		/// <summary>
		/// A blank id throws. An id that is not open is not an error: the request succeeds and
		/// nothing changes.
		/// </summary>
		public UserFileStreamCloseResponse ProcessUserFileStreamClose(UserFileStreamCloseRequest request)
		{
			if (String.IsNullOrWhiteSpace(request.FileId_String))
			{
				throw ExceptionResolver.InternalErrorException_ControllerFiles_NoFileSpecified();
			}
			
			FileInstance streamToClose;
			if (this.openFiles.TryGetValue(request.FileId_String, out streamToClose))
			{
				this.performFileSystemChange((List<UserFileChange> userChanges, List<ConfigurationFileChange> configChanges) =>
				{
					// The entry is removed before disposal, and the change is added before Dispose
					// runs. If Dispose throws, the id is already gone and the finally in
					// performFileSystemChange still reports the file.
					this.openFiles.Remove(streamToClose.Id);
					// Closing reports the file as Modified so listeners reload content written
					// through the stream.
					userChanges.Add(new UserFileChange(streamToClose.Path.NormalizedPath, FileSystemChangeKind.Modified));
					streamToClose.Dispose();
				});
			}

			return new UserFileStreamCloseResponse();
		}

		/// <summary>
		/// Moves an open stream's position relative to the chosen origin. The rules for offset sign
		/// and range are those of FileInstance.Seek.
		/// </summary>
		public UserFileStreamSetPositionResponse ProcessUserFileStreamSetPosition(UserFileStreamSetPositionRequest request)
		{
			if (String.IsNullOrWhiteSpace(request.FileId_String))
			{
				throw ExceptionResolver.InternalErrorException_ControllerFiles_NoFileSpecified();
			}

			if (!this.openFiles.ContainsKey(request.FileId_String))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_FileNotOpen();
			}

			// Maps the request origin one-to-one onto OffsetLocation. The initial Begin is
			// overwritten by every valid branch, and any other value throws.
			OffsetLocation offsetValue = OffsetLocation.Begin;
			if(request.StartingPosition == StartingFilePosition.Begin)
			{
				offsetValue = OffsetLocation.Begin;
			}
			else if (request.StartingPosition == StartingFilePosition.Current)
			{
				offsetValue = OffsetLocation.Current;
			}
			else if(request.StartingPosition == StartingFilePosition.End)
			{
				offsetValue = OffsetLocation.End;
			}
			else
			{
				throw ExceptionResolver.ArgumentException_ControllerFiles_InvalidStartPosition();
			}

			this.openFiles[request.FileId_String].Seek(request.PositionOffset, offsetValue);

			return new UserFileStreamSetPositionResponse();
		}

		/// <summary>
		/// A blank id throws an internal error and an unknown id throws file-not-open, the same
		/// checks every stream call makes. The position comes from FileInstance.Tell.
		/// </summary>
		public UserFileStreamGetPositionResponse ProcessUserFileStreamGetPosition(UserFileStreamGetPositionRequest request)
		{
			if (String.IsNullOrWhiteSpace(request.FileId_String))
			{
				throw ExceptionResolver.InternalErrorException_ControllerFiles_NoFileSpecified();
			}

			if (!this.openFiles.ContainsKey(request.FileId_String))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_FileNotOpen();
			}

			return new UserFileStreamGetPositionResponse(this.openFiles[request.FileId_String].Tell());
		}

		/// <summary>
		/// Forwards NumberOfBytes to FileInstance.Read on the open stream and returns the bytes it
		/// gives.
		/// </summary>
		public UserFileStreamReadBytesResponse ProcessUserFileStreamReadBytes(UserFileStreamReadBytesRequest request)
		{
			if (String.IsNullOrWhiteSpace(request.FileId_String))
			{
				throw ExceptionResolver.InternalErrorException_ControllerFiles_NoFileSpecified();
			}

			if (!this.openFiles.ContainsKey(request.FileId_String))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_FileNotOpen();
			}

			byte[] readBytes = this.openFiles[request.FileId_String].Read(request.NumberOfBytes);
			return new UserFileStreamReadBytesResponse(readBytes);
		}

		public UserFileStreamWriteBytesResponse ProcessUserFileStreamWriteBytes(UserFileStreamWriteBytesRequest request)
		{
			if (String.IsNullOrWhiteSpace(request.FileId_String))
			{
				throw ExceptionResolver.InternalErrorException_ControllerFiles_NoFileSpecified();
			}

			if (!this.openFiles.ContainsKey(request.FileId_String))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_FileNotOpen();
			}
			
			// Each write raises its own event that reports the file as Modified. A stream written
			// in ten chunks therefore produces ten events, plus one more when it is closed.
			this.performFileSystemChange((List<UserFileChange> userChanges, List<ConfigurationFileChange> configChanges) =>
			{
				this.openFiles[request.FileId_String].Write(request.BytesToWrite);
				userChanges.Add(new UserFileChange(this.openFiles[request.FileId_String].Path.NormalizedPath, FileSystemChangeKind.Modified));
			});

			return new UserFileStreamWriteBytesResponse();
		}

		/// <summary>
		/// Lists directory paths under the resolved directory. Empty input means the root, and
		/// IsRecursive picks all levels or only the top level.
		/// </summary>
		public ListDirectoriesResponse ProcessListDirectories(ListDirectoriesRequest request)
		{
			PortablePath path = ResolveToPortablePath(this.userFileSystem, request.RootedUserBaseFile_String, request.RelativeUserPath_String, true);
			return new ListDirectoriesResponse(
				userFileSystem.EnumerateDirectories(path, "*", request.IsRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
							  .Select<PortablePath, StringValue>((PortablePath dir) => { return new StringValue(dir.NormalizedPath); }).ToArray());
		}

		/// <summary>
		/// Deletes one user file unless a stream holds it, and reports the file as Deleted.
		/// </summary>
		public UserFileDeleteResponse ProcessUserFileDelete(UserFileDeleteRequest request)
		{
			PortablePath path = ResolveToPortablePath(this.userFileSystem, request.RootedBaseFile_String, request.RelativePath_String, false);

			if (this.openFiles.Any((KeyValuePair<String, FileInstance> openFile) => { return ((openFile.Value.Path) == path); }))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_CannotDoFileIsOpen();
			}

			this.performFileSystemChange((List<UserFileChange> userChanges, List<ConfigurationFileChange> configChanges) =>
			{
				userFileSystem.DeleteFile(path);
				userChanges.Add(new UserFileChange(path.NormalizedPath, FileSystemChangeKind.Deleted));
			});

			return new UserFileDeleteResponse();
		}

		/// <summary>
		/// Moves one file; a stream open on the source path blocks the move.
		/// </summary>
		public UserFileMoveResponse ProcessUserFileMove(UserFileMoveRequest request)
		{
			PortablePath sourcePath = ResolveToPortablePath(this.userFileSystem, request.RootedSourceBaseFile_String, request.RelativeSourcePath_String, false);
			PortablePath destinationPath = ResolveToPortablePath(this.userFileSystem, request.RootedDestinationBaseFile_String, request.RelativeDestinationPath_String, false);

			if (this.openFiles.Any((KeyValuePair<String, FileInstance> openFile) => { return ((openFile.Value.Path) == sourcePath); }))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_CannotDoFileIsOpen();
			}

			this.performFileSystemChange((List<UserFileChange> userChanges, List<ConfigurationFileChange> configChanges) =>
			{
				userFileSystem.MoveFile(sourcePath, destinationPath);
				// The move is reported as two changes, so listeners drop the old path and load the
				// new one.
				userChanges.Add(new UserFileChange(sourcePath.NormalizedPath, FileSystemChangeKind.Deleted));
				userChanges.Add(new UserFileChange(destinationPath.NormalizedPath, FileSystemChangeKind.Modified));
			});

			return new UserFileMoveResponse();
		}

		/// <summary>
		/// Copies one file. Only the destination is reported, as Modified, because the source is
		/// unchanged.
		/// </summary>
		public UserFileCopyResponse ProcessUserFileCopy(UserFileCopyRequest request)
		{
			PortablePath sourcePath = ResolveToPortablePath(this.userFileSystem, request.RootedSourceBaseFile_String, request.RelativeSourcePath_String, false);
			PortablePath destinationPath = ResolveToPortablePath(this.userFileSystem, request.RootedDestinationBaseFile_String, request.RelativeDestinationPath_String, false);

			if (this.openFiles.Any((KeyValuePair<String, FileInstance> openFile) => { return ((openFile.Value.Path) == sourcePath); }))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_CannotDoFileIsOpen();
			}

			this.performFileSystemChange((List<UserFileChange> userChanges, List<ConfigurationFileChange> configChanges) =>
			{
				userFileSystem.CopyFile(sourcePath, destinationPath, false);
				userChanges.Add(new UserFileChange(destinationPath.NormalizedPath, FileSystemChangeKind.Modified));
			});

			return new UserFileCopyResponse();
		}

		public UserFileExistsResponse ProcessUserFileExists(UserFileExistsRequest request)
		{
			// Empty input is allowed here and resolves to the root instead of throwing.
			PortablePath path = ResolveToPortablePath(this.userFileSystem, request.RootedBaseFile_String, request.RelativePath_String, true);

			return new UserFileExistsResponse(userFileSystem.FileExists(path));
		}

		/// <summary>
		/// Existence is checked against the type's fixed file name in the config file system.
		/// </summary>
		public ConfigFileExistsResponse ProcessConfigFileExists(ConfigFileExistsRequest request)
		{
			PortablePath path = GetAbsoluteConfigurationPathFrom(request.FileType);

			return new ConfigFileExistsResponse(configFileSystem.FileExists(path));
		}

		/// <summary>
		/// Reports the byte count from the requested origin to the end of an open stream, read from
		/// the underlying Stream rather than through Tell.
		/// </summary>
		public UserFileStreamSizeResponse ProcessUserFileStreamSize(UserFileStreamSizeRequest request)
		{
			if (String.IsNullOrWhiteSpace(request.FileId_String))
			{
				throw ExceptionResolver.InternalErrorException_ControllerFiles_NoFileSpecified();
			}

			if (!this.openFiles.ContainsKey(request.FileId_String))
			{
				throw ExceptionResolver.OperationException_ControllerFiles_FileNotOpen();
			}
			
			// The size is measured from the requested origin. For a 100-byte stream at position
			// 30, Begin gives 100, Current gives 70, and End always gives 0.
			long length = 0;
			FileInstance file = this.openFiles[request.FileId_String];
			if (request.StartingPosition == StartingFilePosition.Begin)
			{
				length = file.Stream.Length;
			}
			else if (request.StartingPosition == StartingFilePosition.Current)
			{
				length = file.Stream.Length - file.Stream.Position;
			}
			else if (request.StartingPosition == StartingFilePosition.End)
			{
				length = 0;
			}
			else
			{
				throw ExceptionResolver.ArgumentException_ControllerFiles_InvalidStartPosition();
			}

			return new UserFileStreamSizeResponse(length);
		}

		/// <summary>
		/// Closes every open stream. The loop walks a ToList copy because removing entries from the
		/// dictionary while enumerating it directly would throw.
		/// </summary>
		public UserFileStreamsCloseAllResponse ProcessUserFileStreamsCloseAll(UserFileStreamsCloseAllRequest request)
		{
			// With nothing open, no event is raised at all.
			if (this.openFiles.Count() > 0)
			{
				this.performFileSystemChange((List<UserFileChange> userChanges, List<ConfigurationFileChange> configChanges) =>
				{
					foreach (KeyValuePair<String, FileInstance> openFile in this.openFiles.ToList())
					{
						// A failing Close is logged and the loop moves on. Remove comes after
						// Close, so that file stays in openFiles and no change is reported for it,
						// while the remaining files are still closed.
						try
						{
							openFile.Value.Close();
							this.openFiles.Remove(openFile.Key);
							PortablePath openFilePath = openFile.Value.Path;
							userChanges.Add(new UserFileChange(openFilePath.NormalizedPath, FileSystemChangeKind.Modified));
						}
						catch (Exception ex)
						{
							this.logger?.Log(LogLevel.Warning, String.Format("Failed to close a file '{0}': {1}", openFile.Key, ex));
						}
					}
				});
			}
			
			return new UserFileStreamsCloseAllResponse();
		}

		/// <summary>
		/// Creates the directory inside performFileSystemChange but adds no change entries, so
		/// listeners get an event with empty lists.
		/// </summary>
		public UserDirectoryCreateResponse ProcessUserDirectoryCreate(UserDirectoryCreateRequest request)
		{
			PortablePath path = ResolveToPortablePath(this.userFileSystem, request.RootedBaseFile_String, request.RelativePath_String, false);

			this.performFileSystemChange((List<UserFileChange> userChanges, List<ConfigurationFileChange> configChanges) =>
			{
				userFileSystem.CreateDirectory(path);
			});

			return new UserDirectoryCreateResponse();
		}

		public UserDirectoryDeleteResponse ProcessUserDirectoryDelete(UserDirectoryDeleteRequest request)
		{
			PortablePath path = ResolveToPortablePath(this.userFileSystem, request.RootedBaseFile_String, request.RelativePath_String, false);
			
			// A missing directory is not an error: the request returns without raising any event.
			if (this.userFileSystem.DirectoryExists(path))
			{
				// Both listings are materialized with ToArray because the tree cannot be listed
				// after it is deleted, and the file list is used both for the checks and for
				// reporting.
				PortablePath[] subdirectories = userFileSystem.EnumerateDirectories(path, "*", SearchOption.AllDirectories).ToArray();
				PortablePath[] subFiles = userFileSystem.EnumerateFiles(path, "*", SearchOption.AllDirectories).ToArray();

				// Without IsRecursive only an empty directory may be deleted; any file or
				// subdirectory inside it throws.
				if (!request.IsRecursive && (subFiles.Any() || subdirectories.Any()))
				{
					throw ExceptionResolver.OperationException_ControllerFiles_CannotDeleteDirNotEmpty();
				}

				// Only files are compared with the open streams, since streams are opened on
				// files.
				foreach (FileInstance openFile in this.openFiles.Values)
				{
					if (subFiles.Any((PortablePath file) => { return ((file) == (openFile.Path)); }))
					{
						throw ExceptionResolver.OperationException_ControllerFiles_CannotDoFileIsOpen();
					}
				}

				this.performFileSystemChange((List<UserFileChange> userChanges, List<ConfigurationFileChange> configChanges) =>
				{
					userFileSystem.DeleteDirectory(path, request.IsRecursive);
					// Only files are reported, each as Deleted; removed directories produce no
					// change entry.
					foreach (PortablePath subFile in subFiles)
					{
						userChanges.Add(new UserFileChange(subFile.NormalizedPath, FileSystemChangeKind.Deleted));
					}
				});
			}

			return new UserDirectoryDeleteResponse();
		}

		/// <summary>
		/// Moves a directory tree. A stream open on any file under the source path blocks the move.
		/// </summary>
		public UserDirectoryMoveResponse ProcessUserDirectoryMove(UserDirectoryMoveRequest request)
		{
			PortablePath sourcePath = ResolveToPortablePath(this.userFileSystem, request.RootedSourceBaseFile_String, request.RelativeSourcePath_String, false);
			PortablePath destinationPath = ResolveToPortablePath(this.userFileSystem, request.RootedDestinationBaseFile_String, request.RelativeDestinationPath_String, false);

			// Files are enumerated before the move because the old paths no longer exist
			// afterward. They are reported as Deleted and the re-enumerated destination files as
			// Modified.
			PortablePath[] sourceFiles = userFileSystem.EnumerateFiles(sourcePath, "*", SearchOption.AllDirectories).ToArray();

			foreach (FileInstance openFile in this.openFiles.Values)
			{
				if (sourceFiles.Any((PortablePath file) => { return ((file) == (openFile.Path)); }))
				{
					throw ExceptionResolver.OperationException_ControllerFiles_CannotDoFileIsOpen();
				}
			}

			this.performFileSystemChange((List<UserFileChange> userChanges, List<ConfigurationFileChange> configChanges) =>
			{
				userFileSystem.MoveDirectory(sourcePath, destinationPath);

				PortablePath[] oldLocations = sourceFiles;
				PortablePath[] newLocations = userFileSystem.EnumerateFiles(destinationPath, "*", SearchOption.AllDirectories).ToArray();
				foreach (PortablePath oldLocation in oldLocations)
				{
					userChanges.Add(new UserFileChange(oldLocation.NormalizedPath, FileSystemChangeKind.Deleted));
				}
				foreach (PortablePath newLocation in newLocations)
				{
					userChanges.Add(new UserFileChange(newLocation.NormalizedPath, FileSystemChangeKind.Modified));
				}
			});
			return new UserDirectoryMoveResponse();
		}

		/// <summary>
		/// Renames a directory by moving it to a sibling path under the same parent.
		/// </summary>
		public UserDirectoryRenameResponse ProcessUserDirectoryRename(UserDirectoryRenameRequest request)
		{
			if(String.IsNullOrWhiteSpace(request.NewName_String))
			{
				throw ExceptionResolver.ArgumentException_ControllerFiles_InvalidDirectoryName();
			}
			// A separator in the new name would place the directory at a deeper path, so such
			// names are rejected.
			if(request.NewName_String.Contains(PortablePath.DirectorySeparator))
			{
				throw ExceptionResolver.ArgumentException_ControllerFiles_InvalidDirectoryName();
			}

			PortablePath sourcePath = ResolveToPortablePath(this.userFileSystem, request.RootedBaseFile_String, request.RelativePath_String, false);
			// The destination keeps the source's parent: source "jobs/old" with new name "new"
			// gives "jobs/new".
			PortablePath destinationPath = PortablePath.CreateFrom(sourcePath.RemoveLastSegment().NormalizedPath, request.NewName_String);

			// Listed before the move, for the same reason as in ProcessUserDirectoryMove.
			PortablePath[] sourceFiles = userFileSystem.EnumerateFiles(sourcePath, "*", SearchOption.AllDirectories).ToArray();

			foreach (FileInstance openFile in this.openFiles.Values)
			{
				if (sourceFiles.Any((PortablePath file) => { return ((file) == (openFile.Path)); }))
				{
					throw ExceptionResolver.OperationException_ControllerFiles_CannotDoFileIsOpen();
				}
			}

			this.performFileSystemChange((List<UserFileChange> userChanges, List<ConfigurationFileChange> configChanges) =>
			{
				// Changes are reported as in a move: every old file path as Deleted, every file
				// found at the new location as Modified.
				userFileSystem.MoveDirectory(sourcePath, destinationPath);

				PortablePath[] oldLocations = sourceFiles;
				PortablePath[] newLocations = userFileSystem.EnumerateFiles(destinationPath, "*", SearchOption.AllDirectories).ToArray();
				foreach (PortablePath oldLocation in oldLocations)
				{
					userChanges.Add(new UserFileChange(oldLocation.NormalizedPath, FileSystemChangeKind.Deleted));
				}
				foreach (PortablePath newLocation in newLocations)
				{
					userChanges.Add(new UserFileChange(newLocation.NormalizedPath, FileSystemChangeKind.Modified));
				}
			});
			return new UserDirectoryRenameResponse();
		}

		public UserDirectoryExistsResponse ProcessUserDirectoryExists(UserDirectoryExistsRequest request)
		{
			PortablePath path = ResolveToPortablePath(this.userFileSystem, request.RootedBaseFile_String, request.RelativePath_String, true);

			return new UserDirectoryExistsResponse(userFileSystem.DirectoryExists(path));
		}

		/// <summary>
		/// Returns the path, creation time, last-modified time and length of each file found, with
		/// the same empty-means-root and IsRecursive rules as ProcessListFiles.
		/// </summary>
		public ListUserFileMetadataResponse ProcessListUserFileMetadata(ListUserFileMetadataRequest request)
		{
			PortablePath path = ResolveToPortablePath(userFileSystem, request.RootedUserBaseFile_String, request.RelativeUserPath_String, true);
			IEnumerable<PortablePath> userFilesFound = userFileSystem.EnumerateFiles(path, "*", request.IsRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
			List<ListUserFileMetadataResponse.UserFileMetadata> metadataFound = new List<ListUserFileMetadataResponse.UserFileMetadata>();
			foreach (var file in userFilesFound)
			{
				DateTime creationTime;
				DateTime lastModifiedTime;
				long length;
				userFileSystem.GetFileMetadata(file, out creationTime, out lastModifiedTime, out length);
				FileDateTime creationFileTime = CreateFileDateTimeFrom(creationTime);
				FileDateTime lastModifiedFileTime = CreateFileDateTimeFrom(lastModifiedTime);
				metadataFound.Add(new ListUserFileMetadataResponse.UserFileMetadata(file.NormalizedPath, creationFileTime, lastModifiedFileTime, length));
			}

			return new ListUserFileMetadataResponse(metadataFound.ToArray());
		}

		/// <summary>
		/// Runs the same test at three levels so the costs can be compared: through the Process
		/// methods, directly on the user FileSystem, and on System.IO calls. The results come back
		/// in that order.
		/// </summary>
		public BenchmarkResponse ProcessBenchmark(BenchmarkRequest request)
		{
			FileBenchmarkResult requestProcessingResult = this.executeRequestProcessingTest(request.Test);
			FileBenchmarkResult pathingResult = this.executePathingLayerTest(request.Test);
			FileBenchmarkResult osResult = this.executeOperatingSystemTest(request.Test);

			return new BenchmarkResponse(requestProcessingResult, pathingResult, osResult);
		}
		#endregion

		#region IDisposable Implementation
		/// <summary>
		/// Disposes every open stream. A second call does nothing because isDisposed is checked.
		/// </summary>
		public void Dispose()
		{
			this.dispose(true);
		}

		/// <summary>
		/// Called only with true, from Dispose. The streams are disposed only in that branch.
		/// </summary>
		private void dispose(bool disposing)
		{
			if (!this.isDisposed)
			{
				if (disposing)
				{
					foreach (FileInstance openFile in this.openFiles.Values)
					{
						openFile.Dispose();
					}
				}

				this.isDisposed = true;
			}
		}

		#endregion

		#region Internal Instance Methods
		/// <summary>
		/// Resolves a request path. When rootedBaseFile is given, it must be a file path, and
		/// relativePath is taken from that file's directory: base "Programs/main.txt" with relative
		/// "sub/a.txt" resolves from "Programs". With no base file, relativePath is resolved from
		/// the root.
		/// </summary>
		internal PortablePath ResolveToPortablePath(FileSystem fileSystem, String rootedBaseFile, String relativePath, Boolean allowEmptyToResolveToRoot)
		{
			// A blank base and a blank relative path together are an error unless the caller
			// allows it. When allowed, the path resolves from an empty directory string, which is
			// the root.
			if (!allowEmptyToResolveToRoot && (String.IsNullOrWhiteSpace(rootedBaseFile) && String.IsNullOrWhiteSpace(relativePath)))
			{
				throw ExceptionResolver.InternalErrorException_ControllerFiles_NullPathUnexpected();
			}

			String rootedString = String.Empty;
			if (!String.IsNullOrEmpty(rootedBaseFile))
			{
				PortablePath rootedFile = PortablePath.CreateFrom(rootedBaseFile);
				try
				{
					fileSystem.AssertIsFilePath(rootedFile);
				}
				catch (ControllerException)
				{
					throw ExceptionResolver.InternalErrorException_ControllerFiles_InvalidBaseFile();
				}
				rootedString = rootedFile.RemoveLastSegment().NormalizedPath;
			}
			return PortablePath.CreateFrom(rootedString, relativePath);
		}

		/// <summary>
		/// Copies the calendar fields down to milliseconds. Sub-millisecond ticks and DateTime.Kind
		/// are dropped, so 10:05:07.1239 becomes 10:05:07 with millisecond 123.
		/// </summary>
		internal FileDateTime CreateFileDateTimeFrom(DateTime dateTime)
		{
			return new FileDateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Millisecond);
		}
		#endregion

		#region Internal Static Methods
		/// <summary>
		/// Builds the fixed config file name from the enum name in lower case. The four types
		/// listed use "cal" and every other type uses "config", so AxisMap gives "axismap.cal".
		/// </summary>
		internal static PortablePath GetAbsoluteConfigurationPathFrom(ConfigurationFileType type)
		{
			String ext = "config";
			switch(type)
			{
			case ConfigurationFileType.AxisCalibration:
			case ConfigurationFileType.AxisMap:
			case ConfigurationFileType.ApplicationState:
			case ConfigurationFileType.FpgaCalibration:
				ext = "cal";
				break;
			default:
				break;
			}

			return PortablePath.CreateFrom(type.ToString().ToLower() + "." + ext);
		}

		internal bool TryGetConfigurationFileTypeFrom(PortablePath path, out ConfigurationFileType configurationFileType)
		{
			// Reverses GetAbsoluteConfigurationPathFrom: the file name without its extension is
			// parsed case-insensitively, so "axismap.cal" yields AxisMap. The extension is not
			// compared.
			return Enum.TryParse(Path.GetFileNameWithoutExtension(path.NormalizedPath), true, out configurationFileType);
		}
		#endregion

		#region Private Var Declarations
		/// <summary>
		/// Maps FileInstance.Id to each open stream. It is the only record of which files are held,
		/// and it gates reopening, set, delete, move, copy and restore requests.
		/// </summary>
		private readonly Dictionary<String, FileInstance> openFiles = new Dictionary<String, FileInstance>();
		private readonly ILogger logger;
		private readonly FileSystem userFileSystem;
		private readonly FileSystem configFileSystem;
		/// <summary>
		/// Guards dispose so that open streams are disposed only once.
		/// </summary>
		private bool isDisposed;
		#endregion

		#region Private Instance Methods
		/// <summary>
		/// Runs a storage change and then always raises OnFileSystemChanged, even if the change
		/// throws, so listeners see every change recorded before a failure. Each call gets fresh
		/// lists.
		/// </summary>
		private void performFileSystemChange(Action<List<UserFileChange>, List<ConfigurationFileChange>> changeAction)
		{
			List<UserFileChange> userFilesChanged = new List<UserFileChange>();
			List<ConfigurationFileChange> configFilesChanged = new List<ConfigurationFileChange>();
			try
			{
				changeAction(userFilesChanged, configFilesChanged);
			}
			finally
			{
				this.OnFileSystemChanged?.Invoke(this, new FileSystemChangedEventArgs(userFilesChanged, configFilesChanged));
			}
		}

		/// <summary>
		/// Builds the timed body for the Process-method level. Each lambda receives the batch
		/// paths, the item size and a stopwatch, and runs the stopwatch only around the operation
		/// being measured, so setup is excluded. An unknown operation returns -1 for every
		/// statistic.
		/// </summary>
		private FileBenchmarkResult executeRequestProcessingTest(FileBenchmarkTest test)
		{
			Action<PortablePath[], int, Stopwatch> testFunction = null;
			switch (test.Operation)
			{
			case FileBenchmarkOperation.ReadFiles:
				testFunction = (PortablePath[] paths, int sizePerItem, Stopwatch timer) =>
				{
					byte[] content = new byte[sizePerItem];
					new Random().NextBytes(content);
					// The setup write goes through ProcessSetFiles but is not timed; only the
					// GetFiles call after it is.
					SetFilesRequest request = new SetFilesRequest(paths.Select(p => new UserFile(p.NormalizedPath, content)).ToArray(), new ConfigurationFile[] { });
					this.ProcessSetFiles(request);
					GetFilesRequest getRequest = new GetFilesRequest(paths.Select(p => new StringValue(p.NormalizedPath)).ToArray(), new ConfigurationFileTypeValue[] { });
					timer.Start();
					this.ProcessGetFiles(getRequest);
					timer.Stop();
				};
				break;
			case FileBenchmarkOperation.WriteFiles:
				testFunction = (PortablePath[] paths, int sizePerItem, Stopwatch timer) =>
				{
					byte[] content = new byte[sizePerItem];
					new Random().NextBytes(content);
					SetFilesRequest request = new SetFilesRequest(paths.Select(p => new UserFile(p.NormalizedPath, content)).ToArray(), new ConfigurationFile[] { });
					timer.Start();
					this.ProcessSetFiles(request);
					timer.Stop();
				};
				break;
			case FileBenchmarkOperation.CreateFiles:
				testFunction = (PortablePath[] paths, int sizePerItem, Stopwatch timer) =>
				{
					foreach (PortablePath filePath in paths)
					{
						UserFileStreamOpenRequest openRequest = new UserFileStreamOpenRequest(String.Empty, filePath.NormalizedPath, UserFileMode.Overwrite);
						timer.Start();
						UserFileStreamOpenResponse openResponse = this.ProcessUserFileStreamOpen(openRequest);
						timer.Stop();
						// Each stream is closed, untimed, right after it is opened, so none stays
						// in openFiles for the next item or for the final directory delete.
						this.ProcessUserFileStreamClose(new UserFileStreamCloseRequest(openResponse.FileId_String));
					}
				};
				break;
			case FileBenchmarkOperation.OpenFiles:
				testFunction = (PortablePath[] paths, int sizePerItem, Stopwatch timer) =>
				{
					byte[] content = new byte[sizePerItem];
					new Random().NextBytes(content);
					foreach (PortablePath filePath in paths)
					{
						this.userFileSystem.WriteAllBytes(filePath, content);
						// The file is written first so that the Append open finds an existing file
						// of the requested size.
						UserFileStreamOpenRequest request = new UserFileStreamOpenRequest(String.Empty, filePath.NormalizedPath, UserFileMode.Append);
						timer.Start();
						UserFileStreamOpenResponse response = this.ProcessUserFileStreamOpen(request);
						timer.Stop();
						this.ProcessUserFileStreamClose(new UserFileStreamCloseRequest(response.FileId_String));
					}
				};
				break;
			case FileBenchmarkOperation.CloseFiles:
				testFunction = (PortablePath[] paths, int sizePerItem, Stopwatch timer) =>
				{
					foreach (PortablePath filePath in paths)
					{
						// The open is untimed setup here; only the close is measured.
						UserFileStreamOpenResponse openResponse = this.ProcessUserFileStreamOpen(new UserFileStreamOpenRequest(String.Empty, filePath.NormalizedPath, UserFileMode.Overwrite));
						UserFileStreamCloseRequest closeRequest = new UserFileStreamCloseRequest(openResponse.FileId_String);
						timer.Start();
						this.ProcessUserFileStreamClose(closeRequest);
						timer.Stop();
					}
				};
				break;
			case FileBenchmarkOperation.DeleteFiles:
				testFunction = (PortablePath[] paths, int sizePerItem, Stopwatch timer) =>
				{
					byte[] content = new byte[sizePerItem];
					new Random().NextBytes(content);
					foreach (PortablePath filePath in paths)
					{
						// Each file is recreated untimed before its timed delete.
						this.userFileSystem.WriteAllBytes(filePath, content);
						UserFileDeleteRequest deleteRequest = new UserFileDeleteRequest(string.Empty, filePath.NormalizedPath);
						timer.Start();
						this.ProcessUserFileDelete(deleteRequest);
						timer.Stop();
					}
				};
				break;
			default:
				return new FileBenchmarkResult(-1, -1, -1, -1, -1);
			}

			return this.executeBatchTest(testFunction, test.NumberOfExecutions, test.NumberOfItemsPerBatch, test.SizeOfEachItem);
		}

		/// <summary>
		/// Runs the same operations as executeRequestProcessingTest, but calls the user FileSystem
		/// and FileInstance directly. The difference between the two results is the cost of request
		/// handling.
		/// </summary>
		private FileBenchmarkResult executePathingLayerTest(FileBenchmarkTest test)
		{
			Action<PortablePath[], int, Stopwatch> testFunction = null;
			switch (test.Operation)
			{
			case FileBenchmarkOperation.ReadFiles:
				testFunction = (PortablePath[] paths, int sizePerItem, Stopwatch timer) =>
				{
					byte[] content = new byte[sizePerItem];
					new Random().NextBytes(content);
					foreach (PortablePath filePath in paths)
					{
						this.userFileSystem.WriteAllBytes(filePath, content);
					}
					foreach(PortablePath filePath in paths)
					{
						timer.Start();
						this.userFileSystem.ReadAllBytes(filePath);
						timer.Stop();
					}
				};
				break;
			case FileBenchmarkOperation.WriteFiles:
				testFunction = (PortablePath[] paths, int sizePerItem, Stopwatch timer) =>
				{
					byte[] content = new byte[sizePerItem];
					new Random().NextBytes(content);
					foreach (PortablePath filePath in paths)
					{
						timer.Start();
						this.userFileSystem.WriteAllBytes(filePath, content);
						timer.Stop();
					}

				};
				break;
			case FileBenchmarkOperation.CreateFiles:
				testFunction = (PortablePath[] paths, int sizePerItem, Stopwatch timer) =>
				{
					foreach (PortablePath filePath in paths)
					{
						timer.Start();
						// Streams opened at this level never enter openFiles, so no change events
						// fire and no open-file checks apply.
						FileInstance stream = FileInstance.Open(this.userFileSystem, filePath, UserFileMode.Overwrite);
						timer.Stop();
						stream.Close();
					}
				};
				break;
			case FileBenchmarkOperation.OpenFiles:
				testFunction = (PortablePath[] paths, int sizePerItem, Stopwatch timer) =>
				{
					byte[] content = new byte[sizePerItem];
					new Random().NextBytes(content);
					foreach (PortablePath filePath in paths)
					{
						this.userFileSystem.WriteAllBytes(filePath, content);
						timer.Start();
						FileInstance stream = FileInstance.Open(this.userFileSystem, filePath, UserFileMode.Append);
						timer.Stop();
						stream.Close();
					}
				};
				break;
			case FileBenchmarkOperation.CloseFiles:
				testFunction = (PortablePath[] paths, int sizePerItem, Stopwatch timer) =>
				{
					foreach (PortablePath filePath in paths)
					{
						FileInstance stream = FileInstance.Open(this.userFileSystem, filePath, UserFileMode.Overwrite);
						timer.Start();
						stream.Close();
						timer.Stop();
					}
				};
				break;
			case FileBenchmarkOperation.DeleteFiles:
				testFunction = (PortablePath[] paths, int sizePerItem, Stopwatch timer) =>
				{
					byte[] content = new byte[sizePerItem];
					new Random().NextBytes(content);
					foreach (PortablePath filePath in paths)
					{
						this.userFileSystem.WriteAllBytes(filePath, content);
						timer.Start();
						this.userFileSystem.DeleteFile(filePath);
						timer.Stop();
					}
				};
				break;
			default:
				return new FileBenchmarkResult(-1, -1, -1, -1, -1);
			}

			return this.executeBatchTest(testFunction, test.NumberOfExecutions, test.NumberOfItemsPerBatch, test.SizeOfEachItem);
		}

		/// <summary>
		/// Measures the equivalent operations directly against the operating system, without our own layers of complexity
		/// </summary>
		/// <returns>The timing results</returns>
		private FileBenchmarkResult executeOperatingSystemTest(FileBenchmarkTest test)
		{
			// The lambdas take native path strings rather than PortablePath, which selects the
			// string overload of executeBatchTest.
			Action<String[], int, Stopwatch> testFunction = null;

			// We make this OS specific test operation explicitly call a library that will be the most closely equivalent
			// to the code that our controller is executing.
			switch (test.Operation)
			{
			case FileBenchmarkOperation.ReadFiles:
				testFunction = (String[] paths, int sizePerItem, Stopwatch timer) =>
				{
					byte[] content = new byte[sizePerItem];
					new Random().NextBytes(content);
					foreach (String filePath in paths)
					{
						System.IO.File.WriteAllBytes(filePath, content);
					}

					foreach (String filePath in paths)
					{
						timer.Start();
						// FileShare.ReadWrite lets other handles keep the file open. The whole
						// file is read by its length, which the cast limits to int range.
						// leaveOpen true leaves disposal of the stream to the outer using.
						using (FileStream fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
						using (BinaryReader reader = new BinaryReader(fileStream, System.Text.Encoding.UTF8, true))
						{
							reader.ReadBytes((int)fileStream.Length);
						}
						timer.Stop();
					}
				};
				break;
			case FileBenchmarkOperation.WriteFiles:
				testFunction = (String[] paths, int sizePerItem, Stopwatch timer) =>
				{
					byte[] content = new byte[sizePerItem];
					new Random().NextBytes(content);
					foreach (String filePath in paths)
					{
						timer.Start();
						// FileMode.Create truncates an existing file or creates a new one, which
						// matches an overwrite.
						using (FileStream fileStream = File.Open(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
						using (BinaryWriter writer = new BinaryWriter(fileStream, System.Text.Encoding.UTF8, true))
						{
							writer.Write(content);
						}
						timer.Stop();
					}
				};
				break;
			case FileBenchmarkOperation.CreateFiles:
				testFunction = (String[] paths, int sizePerItem, Stopwatch timer) =>
				{
					foreach (String filePath in paths)
					{
						timer.Start();
						FileStream stream = File.Open(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
						timer.Stop();
						stream.Close();
					}
				};
				break;
			case FileBenchmarkOperation.OpenFiles:
				testFunction = (String[] paths, int sizePerItem, Stopwatch timer) =>
				{
					byte[] content = new byte[sizePerItem];
					new Random().NextBytes(content);
					foreach (String filePath in paths)
					{
						File.WriteAllBytes(filePath, content);
						timer.Start();
						FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
						timer.Stop();
						stream.Close();
					}
				};
				break;
			case FileBenchmarkOperation.CloseFiles:
				testFunction = (String[] paths, int size, Stopwatch timer) =>
				{
					foreach (String filePath in paths)
					{
						FileStream stream = File.Open(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
						timer.Start();
						stream.Close();
						timer.Stop();
					}
				};
				break;
			case FileBenchmarkOperation.DeleteFiles:
				testFunction = (String[] paths, int sizePerItem, Stopwatch timer) =>
				{
					byte[] content = new byte[sizePerItem];
					new Random().NextBytes(content);
					foreach (String filePath in paths)
					{
						File.WriteAllBytes(filePath, content);
						timer.Start();
						File.Delete(filePath);
						timer.Stop();
					}
				};
				break;
			default:
				return new FileBenchmarkResult(-1, -1, -1, -1, -1);
			}

			return this.executeBatchTest(testFunction, test.NumberOfExecutions, test.NumberOfItemsPerBatch, test.SizeOfEachItem);
		}

		/// <summary>
		/// Runs testFunction numExecutions times, each time with its own stopwatch and a fresh
		/// batch of numItemsPerBatch paths in one shared test directory. It then reduces the
		/// per-execution times to sum, min, max, mean and standard deviation, all in milliseconds.
		/// </summary>
		private FileBenchmarkResult executeBatchTest(Action<PortablePath[], int, Stopwatch> testFunction, int numExecutions, int numItemsPerBatch, int itemSize)
		{
			String testDirectory = "__xx__test__yy__/";
			try
			{
				// numExecutions must be at least one; with zero, Min, Max and Average throw on an
				// empty sequence.
				Stopwatch[] timers = new Stopwatch[numExecutions];
				for (int executionIndex = 0; executionIndex < numExecutions; ++executionIndex)
				{
					timers[executionIndex] = new Stopwatch();
				}

				for (int executionIndex = 0; executionIndex < numExecutions; ++executionIndex)
				{
					// File names embed the execution index and the item index. The paths are
					// relative to the user file system.
					PortablePath[] paths = Enumerable.Range(0, numItemsPerBatch).Select(j => PortablePath.CreateFrom(testDirectory, String.Format("__xx__file{0}{1}__yy__.txt", executionIndex, j))).ToArray();

					testFunction(paths, itemSize, timers[executionIndex]);
				}

				// ElapsedMilliseconds is a whole number, so an execution under a millisecond
				// counts as 0, and all statistics have millisecond resolution.
				double sum = timers.Sum(t => t.ElapsedMilliseconds);
				double min = timers.Min(t => t.ElapsedMilliseconds);
				double max = timers.Max(t => t.ElapsedMilliseconds);
				double mean = timers.Average(t => t.ElapsedMilliseconds);
				// This is the population standard deviation, dividing by numExecutions: times of
				// 2, 4 and 6 ms give mean 4 and sqrt(8/3) ≈ 1.63.
				double stddev = Math.Sqrt(timers.Sum(t => Math.Pow(t.ElapsedMilliseconds - mean, 2)) / numExecutions);
				return new FileBenchmarkResult(sum, min, max, mean, stddev);
			}
			finally
			{
				// The test directory is removed recursively in the finally, so benchmark files are
				// cleaned up even when a test throws.
				userFileSystem.DeleteDirectory(PortablePath.CreateFrom(testDirectory), true);
			}
		}

		/// <summary>
		/// Native variant with the same statistics. Paths are absolute strings built with
		/// Path.Combine under the user file system's root directory.
		/// </summary>
		private FileBenchmarkResult executeBatchTest(Action<String[], int, Stopwatch> testFunction, int numExecutions, int numItemsPerBatch, int itemSize)
		{
			String testDirectory = Path.Combine(this.userFileSystem.Root.FullName, "__xx__test__yy__/");
			try
			{
				// The directory is created first because File.Open with FileMode.Create fails when
				// the parent directory does not exist.
				System.IO.Directory.CreateDirectory(testDirectory);

				Stopwatch[] timers = new Stopwatch[numExecutions];
				for (int executionIndex = 0; executionIndex < numExecutions; ++executionIndex)
				{
					timers[executionIndex] = new Stopwatch();
				}

				for (int executionIndex = 0; executionIndex < numExecutions; ++executionIndex)
				{
					String[] paths = Enumerable.Range(0, numItemsPerBatch).Select(j => System.IO.Path.Combine(testDirectory, String.Format("__xx__file{0}{1}__yy__.txt", executionIndex, j))).ToArray();
					
					testFunction(paths, itemSize, timers[executionIndex]);
				}

				double sum = timers.Sum(t => t.ElapsedMilliseconds);
				double min = timers.Min(t => t.ElapsedMilliseconds);
				double max = timers.Max(t => t.ElapsedMilliseconds);
				double mean = timers.Average(t => t.ElapsedMilliseconds);
				double stddev = Math.Sqrt(timers.Sum(t => Math.Pow(t.ElapsedMilliseconds - mean, 2)) / numExecutions);
				return new FileBenchmarkResult(sum, min, max, mean, stddev);
			}
			finally
			{
				// Directory.Delete with true also removes every file left inside the directory.
				System.IO.Directory.Delete(testDirectory, true);
			}
		}
		#endregion
	}
}
