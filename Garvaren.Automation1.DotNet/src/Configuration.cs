namespace Garvaren.Automation1.DotNet
{
	using System;
	using System.Linq;
	using Garvaren.Automation1.Communication;
	using Garvaren.Automation1.Communication.Requests.File;

	/// <summary>
	/// This is a class representing an Garvaren configuration on the controller.
	/// </summary>
	/// <seealso cref="CalibrationFile"/>
	public class Configuration<T> where T : ConfigurationItem
	{
		/// <summary>
		/// Stores the requester that sends commands for this configuration.
		/// </summary>
		private readonly Requester requester;

		/// <summary>
		/// Stores the configuration file type for this configuration.
		/// </summary>
		private readonly ConfigurationFileType configurationFileType;

		/// <summary>
		/// Stores the human readable name of this configuration.
		/// </summary>
		private readonly string configurationName;

		/// <summary>
		/// A delegate that is used to create an instance of this configuration.
		/// </summary>
		private protected readonly Func<byte[], T> createConfiguration;

		/// <summary>
		/// Create a new instance of the type.
		/// </summary>
		/// <param name="requester">The requester to use for our communication.</param>
		/// <param name="configurationFileType">The configuration file type.</param>
		/// <param name="configurationName">The human readable configuration name.</param>
		/// <param name="createConfiguration">The delegate to create an instance from a set of bytes.</param>
		/// <exception cref="ArgumentNullException"><paramref name="requester"/> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="configurationName"/> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="createConfiguration"/> is null.</exception>
		internal Configuration(Requester requester, ConfigurationFileType configurationFileType, string configurationName, Func<byte[], T> createConfiguration)
		{
			this.requester = requester ?? throw new ArgumentNullException(nameof(requester));
			this.configurationFileType = configurationFileType;
			this.configurationName = configurationName ?? throw new ArgumentNullException(nameof(configurationName));
			this.createConfiguration = createConfiguration ?? throw new ArgumentNullException(nameof(createConfiguration));
		}

		/// <summary>
		/// Gets whether the configuration is set.
		/// </summary>
		public bool IsConfigurationSet
		{
			get
			{
				// Each read of this property sends a request to the controller; nothing is cached.
				var doesExistResult = this.requester.Send.FileConfigFileExists(new ConfigFileExistsRequest(this.configurationFileType));
				return doesExistResult.DoesExist;
			}
		}

		/// <summary>
		/// Sets the configuration to the specified value.
		/// </summary>
		/// <param name="value">The value to set the configuration to.</param>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> is null.</exception>
		/// <exception cref="ControllerExceptions.SystemException">A system exception occurred.</exception>
		public void SetConfiguration(T value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}

			var contents = value.GetBytes();
			// No user files are sent; only this configuration type is written, with its set flag
			// true.
			this.requester.Send.FileSetFiles(new SetFilesRequest(new UserFile[] { }, new[] { new ConfigurationFile(this.configurationFileType, true, contents) }));
		}

		/// <summary>
		/// Removes the configuration item from the controller.
		/// </summary>
		public void RemoveConfiguration()
		{
			// A removal is sent as a set request with the set flag false and empty content.
			this.requester.Send.FileSetFiles(new SetFilesRequest(new UserFile[] { }, new[] { new ConfigurationFile(this.configurationFileType, false, new byte[] { }) }));
		}

		/// <summary>
		/// Gets the current configuration.
		/// </summary>
		/// <returns>The current configuration.</returns>
		/// <exception cref="OperationException_API_ConfigurationNotSet">The configuration is not set.</exception>
		/// <exception cref="ControllerExceptions.SystemException">A system exception occurred.</exception>
		public T GetConfiguration()
		{
			if (!this.TryGetConfiguration(out T value))
			{
				throw ExceptionResolver.OperationException_API_ConfigurationNotSet(this.configurationName);
			}

			return value;
		}

		/// <summary>
		/// Tries to gets the current configuration.
		/// </summary>
		/// <param name="value">The configuration object.</param>
		/// <returns>Whether this was successful.</returns>
		public bool TryGetConfiguration(out T value)
		{
			var configurationFiles = this.requester.Send.FileGetFiles(new GetFilesRequest(new StringValue[] { }, new[] { new ConfigurationFileTypeValue(this.configurationFileType) }))
				.ConfigurationFiles;
			// Exactly one configuration file is expected for the single requested type; Single
			// throws if the response holds none or more than one.
			var configurationFile = configurationFiles.Single();

			if (configurationFile.IsSet)
			{
				// The content is copied into a new array before createConfiguration builds the
				// item.
				value = this.createConfiguration(configurationFile.Content.ToArray());
				return true;
			}

			value = null;
			return false;
		}
	}
}
