namespace Garvaren.Automation1.DotNet
{
	using System;
	using Garvaren.Automation1.Communication;

	/// <summary>
	/// Represents a change to a specific configuration.
	/// </summary>
	public class ConfigurationChange
	{
		/// <summary>
		/// Creates a new instance of this type.
		/// </summary>
		/// <param name="typeOfChange">The type of change this is.</param>
		internal ConfigurationChange(ConfigurationChangeType typeOfChange)
		{
			this.TypeOfChange = typeOfChange;
		}

		/// <summary>
		/// Gets whether the configuration has changed.
		/// </summary>
		public bool HasChanged
		{
			// Both Set and Removed count as changed; only Unchanged does not.
			get { return this.TypeOfChange != ConfigurationChangeType.Unchanged; }
		}

		/// <summary>
		/// Gets the type of configuration change.
		/// </summary>
		public ConfigurationChangeType TypeOfChange { get; }

		/// <summary>
		/// Converts the file system change type to a configuration change type.
		/// </summary>
		/// <param name="changeKind">The file system change kind to convert.</param>
		/// <returns>The converted configuration change type.</returns>
		/// <exception cref="InvalidOperationException"><paramref name="changeKind"/>is not an expected value.</exception>
		internal static ConfigurationChangeType ConvertFrom(FileSystemChangeKind changeKind)
		{
			switch (changeKind)
			{
				case FileSystemChangeKind.Modified:
					return ConfigurationChangeType.Set;

				case FileSystemChangeKind.Deleted:
					return ConfigurationChangeType.Removed;

				// Any other change kind throws rather than being mapped to Unchanged.
				default:
					throw new InvalidOperationException($"'{changeKind}' is not an expected change type.");
			}
		}

		/// <summary>
		/// Creates an instance from a response from the controller.
		/// </summary>
		/// <param name="change">The change instance coming from the controller.</param>
		/// <returns>The converted configuration change.</returns>
		internal static ConfigurationChange CreateFrom(ConfigurationFileChange change)
		{
			// A null change from the controller means this configuration had no change.
			if (change == null)
			{
				return new ConfigurationChange(ConfigurationChangeType.Unchanged);
			}

			return new ConfigurationChange(ConvertFrom(change.ChangeKind));
		}
	}
}
