using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.File;
using Garvaren.Automation1.DotNet;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// *Preview Feature* A <see cref="MachineControllerDefinition"/> maintains the software state of a controller.
	/// </summary>
	/// <remarks>
	/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
	/// </remarks>
	public sealed class MachineControllerDefinition
	{
		#region Static Fields

		/// <summary>
		/// *Preview Feature* Required name of the controller description file within the @.mcd file.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		public static readonly string McdInformationFileName = "mcdInformation.xml";

		/// <summary>
		/// Archive entries under this prefix become user files on read, keyed by the rest of the
		/// entry name with a leading "/" added. For example, the entry "user/BACKUP/A.TXT" becomes
		/// the key "/BACKUP/A.TXT".
		/// </summary>
		internal static readonly string UserFileZipPath = "user/";
		/// <summary>
		/// Entries under this prefix are kept only when the rest of the name parses as a
		/// ConfigurationFileType. Entries whose names don't parse are dropped without any error.
		/// </summary>
		internal static readonly string ConfigurationFileZipPath = "config/";
		#endregion

		#region Static Non Public Fields

		/// <summary>
		/// Archives whose recorded version is older than this are passed to VersionedXmlFile as
		/// incompatible. Writing stamps this same value as the oldest compatible version.
		/// </summary>
		private static readonly Version oldestCompatibleMcdFileVersion = new Version(1, 0, 0, 0);
		/// <summary>
		/// This is the schema version written into the information file and checked against on
		/// read. Raising it changes what older readers accept.
		/// </summary>
		private static readonly Version supportedMcdSchemaVersion = new Version(1, 0, 0, 0);
		#endregion

		#region Constructors

		private MachineControllerDefinition(ControllerType controllerType)
		{
			this.ControllerType = controllerType;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// *Preview Feature* Gets the contents of the configuration files. Setting the contents of a configuration file
		/// is the same as <see cref="Files.ConfigurationFile.SetContents(byte[])"/>.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		public Dictionary<ConfigurationFileType, byte[]> ConfigurationFiles { get; } = new Dictionary<ConfigurationFileType, byte[]>();
		/// <summary>
		/// *Preview Feature* Controller type for the machine controller definition.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		public ControllerType ControllerType { get; private set; }
		/// <summary>
		/// *Preview Feature* Gets the contents of the user files. Setting the contents of a user file is the same
		/// as <see cref="Files.UserFile.SetContents(byte[])"/>.
		///
		/// The keys in the <see cref="UserFiles"/> dictionary are absolute paths with all capitals referring to the root
		/// directory of the user file system. For example, to reference the file in "ROOT\BACKUP\SAVEDLIFE.ANYTHING" the
		/// key would be "/BACKUP/SAVEDLIFE.ANYTHING".
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		public Dictionary<string, byte[]> UserFiles { get; } = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
		#endregion

		#region Public Static Methods

		/// <summary>
		/// *Preview Feature* Creates a <see cref="MachineControllerDefinition"/> with no saved user files or configuration files.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		public static MachineControllerDefinition CreateEmptyPcBased()
		{
			return new MachineControllerDefinition(ControllerType.PcBased);
		}
		/// <summary>
		/// *Preview Feature* Creates a <see cref="MachineControllerDefinition"/> with no saved user files or configuration files.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		public static MachineControllerDefinition CreateEmptyDriveBased()
		{
			return new MachineControllerDefinition(ControllerType.DriveBased);
		}
		/// <summary>
		/// *Preview Feature* Creates a <see cref="MachineControllerDefinition"/> from a stream.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <param name="stream">Supplies the stream to read from.</param>
		public static MachineControllerDefinition ReadFromStream(Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(nameof(stream));
			}

			// Start as PcBased so that an information file with a missing or unparsable
			// ControllerType element still yields that type.
			MachineControllerDefinition job = CreateEmptyPcBased();
			using (ZipFile zipFile = new ZipFile(stream))
			{
				// The caller owns the stream. GoOffline later hands this same stream to
				// OfflineRequestLayer, so disposing the ZipFile must not close it.
				zipFile.IsStreamOwner = false;  // Keep the "stream" stream open after 'using' statements
				ZipEntry controllerDescriptionFileEntry = zipFile.GetEntry(McdInformationFileName);

				// A directory entry with this name counts as missing. Without the information file
				// there is no version to check, so the whole archive is rejected.
				if (controllerDescriptionFileEntry == null || controllerDescriptionFileEntry.IsFile == false)
				{
					throw new InvalidOperationException("The machine controller definition file is missing version information.");
				}

				XElement description;
				// The version check runs before any file entries are read. An incompatible archive
				// therefore fails before anything is added to the definition.
				VersionedXmlFile.LoadXmlFromBytes(readFileFromZip(zipFile, controllerDescriptionFileEntry), supportedMcdSchemaVersion, oldestCompatibleMcdFileVersion, out description);
				XElement controllerTypeElement = description.Element("ControllerType");
				if (controllerTypeElement != null &&
						Enum.TryParse(controllerTypeElement.Value, out ControllerType controllerType))
				{
					job.ControllerType = controllerType;
				}

				// Entries that are neither under "user/" nor under "config/" are ignored. A
				// repeated entry name overwrites the earlier value because of the indexer
				// assignment.
				foreach (ZipEntry zipEntry in zipFile)
				{
					//  Skip the files that don't need to be read
					if (!zipEntry.IsFile || zipEntry.Name == McdInformationFileName)
					{
						continue;
					}

					if (zipEntry.Name.StartsWith(UserFileZipPath, StringComparison.OrdinalIgnoreCase))
					{
						string zipFilePath = zipEntry.Name.Substring(UserFileZipPath.Length);
						// Backslashes are turned into "/" so that keys match the format written by
						// WriteToStream. Lookups ignore case because of the dictionary comparer.
						zipFilePath = "/" + zipFilePath.Replace("\\", "/");
						job.UserFiles[zipFilePath] = readFileFromZip(zipFile, zipEntry);
					}
					else if (zipEntry.Name.StartsWith(ConfigurationFileZipPath, StringComparison.OrdinalIgnoreCase) &&
							Enum.TryParse(zipEntry.Name.Substring(ConfigurationFileZipPath.Length), out ConfigurationFileType configType))
					{
						job.ConfigurationFiles[configType] = readFileFromZip(zipFile, zipEntry);
					}
				}
			}

			return job;
		}
		/// <summary>
		/// *Preview Feature* Creates a <see cref="MachineControllerDefinition"/> from a controller. This method downloads "BACKUP" files.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <param name="controller">Controller to download from.</param>
		public static MachineControllerDefinition DownloadFromController(Controller controller)
		{
			if (controller == null)
			{
				throw new ArgumentNullException(nameof(controller));
			}

			// The controller type is taken from the live controller, not defaulted to PcBased.
			MachineControllerDefinition machineControllerDefinition = new MachineControllerDefinition(controller.Information.Type);

			//  User files
			BackupFileSystemResponse response = controller.Requester.Send.FileBackupFileSystem(new BackupFileSystemRequest());
			foreach (UserFile userFile in response.UserFiles)
			{
				// The indexer is used instead of Add. Two paths that differ only in case collapse
				// to one entry, and the later one wins.
				machineControllerDefinition.UserFiles[userFile.RootedPath_String] = userFile.Content;
			}

			//  Configuration files
			IEnumerable<ConfigurationFile> setFiles = response.ConfigurationFiles.Where(configFile => configFile.IsSet);
			foreach (ConfigurationFile configurationFile in setFiles)
			{
				machineControllerDefinition.ConfigurationFiles[configurationFile.FileType] = configurationFile.Content;
			}

			return machineControllerDefinition;
		}
		/// <summary>
		/// *Preview Feature* Creates a <see cref="MachineControllerDefinition"/> from a controller. This method downloads the files specified
		/// in the supplied arguments.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <param name="controller">Controller to download from.</param>
		/// <param name="userFiles">List of user files to download.</param>
		/// <param name="configurationFiles">List of configuration files to download.</param>
		public static MachineControllerDefinition DownloadFromController(Controller controller, IEnumerable<string> userFiles, IEnumerable<ConfigurationFileType> configurationFiles)
		{
			if (controller == null)
			{
				throw new ArgumentNullException(nameof(controller));
			}
			if (userFiles == null)
			{
				throw new ArgumentNullException(nameof(userFiles));
			}
			if (configurationFiles == null)
			{
				throw new ArgumentNullException(nameof(configurationFiles));
			}

			MachineControllerDefinition machineControllerDefinition = new MachineControllerDefinition(controller.Information.Type);

			GetFilesResponse response = controller.Requester.Send.FileGetFiles(new GetFilesRequest(userFiles.Select(userFile => new StringValue(userFile)).ToArray(),
					configurationFiles.Select(configurationFile => new ConfigurationFileTypeValue(configurationFile)).ToArray()));

			//  User files
			foreach (UserFile userFile in response.UserFiles)
			{
				machineControllerDefinition.UserFiles[userFile.RootedPath_String] = userFile.Content;
			}

			//  Configuration files
			foreach (ConfigurationFile configurationFile in response.ConfigurationFiles)
			{
				// The caller asked for this file by name, so a missing one is an error rather than
				// being silently left out. Files before it have already been copied into the
				// definition object, but that object is never returned.
				if (configurationFile.IsSet == false)
				{
					throw new InvalidOperationException($"Configuration {configurationFile.FileType} does not exist on the controller.");
				}

				machineControllerDefinition.ConfigurationFiles[configurationFile.FileType] = configurationFile.Content;
			}

			return machineControllerDefinition;
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// *Preview Feature* Write this instance of a <see cref="MachineControllerDefinition"/> as a new stream.
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <param name="stream">Supplies the stream to write to.</param>
		public void WriteToStream(Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException(nameof(stream));
			}

			using (ZipOutputStream zipOutputStream = new ZipOutputStream(stream))
			{
				zipOutputStream.IsStreamOwner = false;  //  Keep the "stream" stream open after 'using' statements

				// The enum is stored by its name, which is what Enum.TryParse in ReadFromStream
				// expects.
				XElement controllerTypeElement = new XElement("ControllerType", ControllerType);

				byte[] versionInformationBytes = VersionedXmlFile.CreateAsBytes(supportedMcdSchemaVersion, oldestCompatibleMcdFileVersion, controllerTypeElement);

				// The information file is written first. Readers look it up by name, so the order
				// is not required for reading.
				writeFileToZip(zipOutputStream, McdInformationFileName, versionInformationBytes);

				foreach (KeyValuePair<string, byte[]> userFile in UserFiles)
				{
					// The leading "/" is stripped so the entry name becomes "user/BACKUP/A.TXT"
					// rather than "user//BACKUP/A.TXT". ReadFromStream adds the "/" back.
					string file = userFile.Key.Replace("\\", "/");
					if (file.StartsWith("/"))
					{
						file = file.Substring(1);
					}
					string userFilePath = UserFileZipPath + file;
					writeFileToZip(zipOutputStream, userFilePath, userFile.Value);
				}

				foreach (KeyValuePair<ConfigurationFileType, byte[]> configurationFile in ConfigurationFiles)
				{
					// The file name is the enum member name, so renaming an enum member makes
					// older archives unreadable for that file.
					string configurationFilePath = ConfigurationFileZipPath + configurationFile.Key.ToString();
					writeFileToZip(zipOutputStream, configurationFilePath, configurationFile.Value);
				}
			}
		}
		/// <summary>
		/// *Preview Feature* Upload files contained in this <see cref="MachineControllerDefinition"/> to the controller. 
		/// </summary>
		/// <remarks>
		/// * Preview Feature* This feature is in an active development state. It is fully supported. The API is subject to change.
		/// </remarks>
		/// <param name="controller">Controller to upload to.</param>
		/// <param name="deleteAllBeforeUploading">If supplied, restore all files in the machine controller definition, and
		/// delete any files on the controller that do not match incoming files. This is the equivalent of a calling the backup/restore
		/// commands for user files and configuration files.
		///
		/// If not supplied, all files in the machine controller file are set on the controller. This is the equaivalent of calling
		/// "set" for each user file and configuration file in the machine controller file.
		/// </param>
		public void UploadToController(Controller controller, bool deleteAllBeforeUploading)
		{
			if (controller == null)
			{
				throw new ArgumentNullException(nameof(controller));
			}

			// Restore sends the complete set, which makes the controller match this definition
			// exactly. SetFiles only adds or overwrites files.
			if (deleteAllBeforeUploading)
			{

				//  Restore
				controller.Requester.Send.FileRestoreFileSystem(new RestoreFileSystemRequest(
						UserFiles.Select(userFile => new UserFile(userFile.Key, userFile.Value)).ToArray(),
						ConfigurationFiles.Select(configurationFile => new ConfigurationFile(configurationFile.Key, true, configurationFile.Value)).ToArray()));
			}
			else
			{
				controller.Requester.Send.FileSetFiles(new SetFilesRequest(
						UserFiles.Select(userFile => new UserFile(userFile.Key, userFile.Value)).ToArray(),
						ConfigurationFiles.Select(configurationFile => new ConfigurationFile(configurationFile.Key, true, configurationFile.Value)).ToArray()));
			}
		}
		#endregion

		#region Private Static Methods

		private static byte[] readFileFromZip(ZipFile zipFile, ZipEntry zipEntry)
		{
			// The entry is buffered completely in memory, so very large entries cost their full
			// size in RAM.
			using (MemoryStream memoryStream = new MemoryStream())
			using (Stream zipStream = zipFile.GetInputStream(zipEntry))
			{
				zipStream.CopyTo(memoryStream);
				return memoryStream.ToArray();
			}
		}
		private static void writeFileToZip(ZipOutputStream zipOutputStream, string zipFileName, byte[] zipFileContent)
		{
			// Each entry must be closed before the next PutNextEntry call. The using block over
			// the output stream finishes the zip directory.
			zipOutputStream.PutNextEntry(new ZipEntry(zipFileName));
			using (MemoryStream memoryStream = new MemoryStream(zipFileContent))
			{
				memoryStream.CopyTo(zipOutputStream);
			}
			zipOutputStream.CloseEntry();
		}
		#endregion
	}
}
