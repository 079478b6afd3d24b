namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Subcodes for backup and restore, listing, user file streams, file and directory operations and
  /// change notification, counting up from 1 to ListUserFileMetadata at 27.
  /// </summary>
  public enum FileSubcode
  {
    BackupFileSystem = 1,
    RestoreFileSystem,
    ListFiles,
    ListDirectories,
    GetFiles,
    SetFiles,
    UserFileStreamOpen,
    UserFileStreamClose,
    UserFileStreamSetPosition,
    UserFileStreamGetPosition,
    UserFileStreamReadBytes,
    UserFileStreamWriteBytes,
    UserFileDelete,
    UserFileMove,
    UserFileCopy,
    UserFileExists,
    OnFileSystemChanged,
    ConfigFileExists,
    UserFileStreamSize,
    UserFileStreamsCloseAll,
    GetUserFile,
    UserDirectoryCreate,
    UserDirectoryDelete,
    UserDirectoryMove,
    UserDirectoryRename,
    UserDirectoryExists,
    ListUserFileMetadata,

    /// <summary>
    /// The diagnostic subcodes sit at the fixed values 50 and 51, apart from the sequential block.
    /// </summary>
    GetServerLogs = 50,
    Benchmark = 51,
  }
}
