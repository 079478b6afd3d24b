/*
 * Moves controller user files and configuration files between the controller and a zip archive
 * with the MCD extension. DownloadMcdToFile queries the controller type and file list, fetches the
 * selected files with metadata through the Requester, and writes an information XML plus one entry
 * per file. UploadMcdToController checks that the information entry's version is compatible, reads
 * the matching entries back into file-with-metadata objects, and sends them in one request. The
 * entry-path prefixes and timestamp conversions used on upload mirror those used on download.
 */
namespace Garvaren.Automation1.DotNet
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Compression;
	using System.Linq;
	using System.Xml.Linq;
	using Garvaren.Automation1.Communication;
	using Garvaren.Automation1.Communication.Requests.ControllerCapabilities;
	using Garvaren.Automation1.Communication.Requests.File;

	internal sealed class McdManager
	{
		private readonly Requester requester;

		internal McdManager(Requester requester)
		{
			// A null requester fails here rather than at the first request.
			this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
		}

		public void DownloadMcdToFile(string mdkFilePathToMcd, bool shouldIncludeControllerFiles, bool shouldIncludeConfiguration)
		{
			// The extension check is case-insensitive; nothing is requested from the controller
			// when it fails.
			if (!Path.GetExtension(mdkFilePathToMcd).Equals(Constants.McdFileExtension, StringComparison.OrdinalIgnoreCase))
			{
				throw ExceptionResolver.ArgumentException_API_InvalidPath();
			}

			ControllerType controllerType = this.requester.Send.ControllerCapabilitiesGetControllerType(new GetControllerTypeRequest()).ControllerType;

			// One listing supplies both the user file paths and the configuration file types; only
			// the parts selected by the flags are passed on.
			ListFilesResponse listFilesResponse = this.requester.Send.FileListFiles(new ListFilesRequest("", "", true));

			// These stay empty when a flag is false, so the metadata request asks for no files of
			// that kind.
			StringValue[] filePaths = Array.Empty<StringValue>();
			ConfigurationFileTypeValue[] fileTypes = Array.Empty<ConfigurationFileTypeValue>();
			if (shouldIncludeControllerFiles)
			{
				filePaths = listFilesResponse.RootedUserFilePaths;
			}

			if (shouldIncludeConfiguration)
			{
				fileTypes = listFilesResponse.ConfigurationFileTypes;
			}

			GetFilesWithMetadataResponse filesWithMetadata = this.requester.Send.FileGetFilesWithMetadata(new GetFilesWithMetadataRequest(filePaths, fileTypes));

			// FileMode.Create overwrites any existing file. The archive is opened with leaveOpen
			// set to true and is disposed before the stream, so the zip's closing data is written
			// before the file closes.
			using (var targetFileStream = new FileStream(mdkFilePathToMcd, System.IO.FileMode.Create, FileAccess.Write))
			using (var archive = new ZipArchive(targetFileStream, ZipArchiveMode.Create, true))
			{
				// Information xml
				XElement controllerTypeElement = new XElement("ControllerType", controllerType.ToString());
				// The information entry records the schema versions and the controller type.
				// UploadMcdToController requires this entry and checks its version before anything
				// else.
				byte[] informationXml = VersionedXmlFile.CreateAsBytes(Constants.SupportedMcdSchemaVersion, Constants.OldestCompatibleMcdFileVersion, controllerTypeElement);
				ZipHelper.WriteFileToZip(archive, Constants.McdInformationFileName, informationXml);

				// UserFiles
				if (shouldIncludeControllerFiles)
				{
					foreach (var userFileWithMetadata in filesWithMetadata.UserFiles)
					{
						// Controller paths are normalized to forward slashes and made relative.
						// For example, \Programs\a.ascript becomes Programs/a.ascript under the
						// user-file folder.
						string tempPath = userFileWithMetadata.File.RootedPath_String.Replace("\\", "/");
						if (tempPath.StartsWith("/"))
						{
							tempPath = tempPath.Substring(1);
						}

						string tempFilePath = Path.Combine(Constants.McdUserFileZipPath, tempPath);
						ZipHelper.WriteFileToZip(archive, tempFilePath, userFileWithMetadata.File.Content.ToArray(), this.getDateTimeOffsetFromFileDateTime(userFileWithMetadata.ModifiedTimestamp));
					}
				}

				// Configuration
				if (shouldIncludeConfiguration)
				{
					// Configuration types that the controller reports as not set get no entry.
					// Each written entry is named after its ConfigurationFileType value, which the
					// upload parses back.
					foreach (var configFileWithMetadata in filesWithMetadata.ConfigurationFiles.Where(configFile => configFile.File.IsSet))
					{
						string tempFilePath = Path.Combine(Constants.McdConfigurationFileZipPath, configFileWithMetadata.File.FileType.ToString());
						ZipHelper.WriteFileToZip(archive, tempFilePath, configFileWithMetadata.File.Content.ToArray(), this.getDateTimeOffsetFromFileDateTime(configFileWithMetadata.ModifiedTimestamp));
					}
				}
			}
		}

		public void UploadMcdToController(string mdkFilePathToMcd, bool shouldIncludeControllerFiles, bool shouldIncludeConfiguration, bool eraseController)
		{
			// Ensure the file exists
			if (!File.Exists(mdkFilePathToMcd))
			{
				throw ExceptionResolver.ArgumentException_API_InvalidPath();
			}

			if (!Path.GetExtension(mdkFilePathToMcd).Equals(Constants.McdFileExtension, StringComparison.OrdinalIgnoreCase))
			{
				throw ExceptionResolver.ArgumentException_API_InvalidPath();
			}

			var userFilesWithMetadataList = new List<UserFileWithMetadata>();
			var configFilesWithMetadataList = new List<ConfigurationFileWithMetadata>();

			using (var targetFileStream = new FileStream(mdkFilePathToMcd, System.IO.FileMode.Open, FileAccess.Read))
			using (var archive = new ZipArchive(targetFileStream, ZipArchiveMode.Read, true))
			{
				// The version is checked before any other entry is read, so an archive without a
				// compatible information entry throws before anything is sent.
				this.validateMcdFileVersion(archive.GetEntry(Constants.McdInformationFileName));

				foreach (var entry in archive.Entries)
				{
					// Entries with an empty Name are folder entries. The information file is
					// skipped because it holds archive metadata rather than a file to send.
					if (string.IsNullOrEmpty(entry.Name) || entry.Name.Equals(Constants.McdInformationFileName, StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}

					// An entry matched by the user-file prefix is never also tested as a
					// configuration file.
					if (shouldIncludeControllerFiles && entry.FullName.StartsWith(Constants.McdUserFileZipPath, StringComparison.OrdinalIgnoreCase))
					{
						// Strips the folder prefix and rebuilds a rooted forward-slash path. For
						// example, the remainder Programs/a.ascript becomes /Programs/a.ascript.
						string rootedPath = entry.FullName.Substring(Constants.McdUserFileZipPath.Length);
						rootedPath = Path.Combine("/", rootedPath.Replace("\\", "/"));
						userFilesWithMetadataList.Add(new UserFileWithMetadata(new UserFile(rootedPath, ZipHelper.ReadFile(entry)), this.getFileDateTimeFromDateTimeOffset(entry.LastWriteTime)));
					}
					else if (shouldIncludeConfiguration && entry.FullName.StartsWith(Constants.McdConfigurationFileZipPath, StringComparison.OrdinalIgnoreCase))
					{
						// Entry names that don't parse as a ConfigurationFileType are skipped
						// silently.
						if (Enum.TryParse(entry.FullName.Substring(Constants.McdConfigurationFileZipPath.Length), out ConfigurationFileType configurationFileType))
						{
							configFilesWithMetadataList.Add(new ConfigurationFileWithMetadata(new ConfigurationFile(configurationFileType, true, ZipHelper.ReadFile(entry)), this.getFileDateTimeFromDateTimeOffset(entry.LastWriteTime)));
						}
					}
				}
			}

			// Either start a Send transaction or restore, depending on eraseController boolean
			if (eraseController)
			{
				// eraseController chooses the restore request over the plain set request. Both
				// requests carry the same lists, which are empty for any category the flags
				// excluded.
				this.requester.Send.FileRestoreFileSystemWithMetadata(new RestoreFileSystemWithMetadataRequest(userFilesWithMetadataList.ToArray(), configFilesWithMetadataList.ToArray()));
			}
			else
			{
				this.requester.Send.FileSetFilesWithMetadata(new SetFilesWithMetadataRequest(userFilesWithMetadataList.ToArray(), configFilesWithMetadataList.ToArray()));
			}
		}

		private void validateMcdFileVersion(ZipArchiveEntry mcdInformationFileEntry)
		{
			// A missing or folder-like information entry means the archive has no version to
			// check.
			if (mcdInformationFileEntry == null || string.IsNullOrEmpty(mcdInformationFileEntry.Name))
			{
				throw ExceptionResolver.InternalErrorException_VersionedConfiguration_McdVersionNotFound();
			}

			VersionDetection versionDetection = VersionedXmlFile.LoadXmlFromBytes(ZipHelper.ReadFile(mcdInformationFileEntry), Constants.SupportedMcdSchemaVersion, Constants.OldestCompatibleMcdFileVersion, out XElement fileLoaded);
			// Only the older and newer results throw; any other detection result lets the upload
			// continue.
			if (versionDetection == VersionDetection.OlderVersionDetected)
			{
				throw ExceptionResolver.OperationException_VersionedConfiguration_McdOldVersionDetected();
			}
			else if (versionDetection == VersionDetection.NewerVersionDetected)
			{
				throw ExceptionResolver.OperationException_VersionedConfiguration_McdFutureVersionDetected();
			}
		}

		private FileDateTime getFileDateTimeFromDateTimeOffset(DateTimeOffset dateTimeOffset)
		{
			// Copies the offset's clock fields and drops the offset itself.
			return new FileDateTime(dateTimeOffset.Year, dateTimeOffset.Month, dateTimeOffset.Day, dateTimeOffset.Hour, dateTimeOffset.Minute, dateTimeOffset.Second, dateTimeOffset.Millisecond);
		}

		private DateTimeOffset getDateTimeOffsetFromFileDateTime(FileDateTime fileDateTime)
		{
			// The DateTime has Unspecified kind, so DateTimeOffset applies the machine's local
			// offset. A round trip therefore preserves the clock fields rather than an absolute
			// instant.
			return new DateTimeOffset(new DateTime(fileDateTime.Year, fileDateTime.Month, fileDateTime.Day, fileDateTime.Hour, fileDateTime.Minute, fileDateTime.Second, fileDateTime.Millisecond));
		}
	}
}
