using System;
using System.Collections.Generic;

using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.FileService
{
	/// <summary>
	/// The user and configuration file changes made by one file system change of the
	/// <see cref="FileServiceRequestHandler"/>.
	/// </summary>
	internal class FileSystemChangedEventArgs : EventArgs
	{
		public FileSystemChangedEventArgs(IEnumerable<UserFileChange> userFilesChanged, IEnumerable<ConfigurationFileChange> configFilesChanged)
		{
			this.UserFilesChanged = userFilesChanged;
			this.ConfigFilesChanged = configFilesChanged;
		}

		public IEnumerable<UserFileChange> UserFilesChanged { get; }
		public IEnumerable<ConfigurationFileChange> ConfigFilesChanged { get; }
	}
}
