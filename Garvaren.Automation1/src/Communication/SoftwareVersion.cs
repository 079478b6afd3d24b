namespace Garvaren.Automation1.Communication
{
	/// <summary>Version of a piece of controller software or firmware: major, minor, patch and build.</summary>
	public class SoftwareVersion
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal SoftwareVersion()
		{
		}

		/// <summary>Initializes a new instance of the SoftwareVersion type.</summary>
		/// <param name="major">The major version number.</param>
		/// <param name="minor">The minor version number.</param>
		/// <param name="patch">The patch number.</param>
		/// <param name="build">The build number.</param>
		public SoftwareVersion(int major, int minor, int patch, int build)
		{
			Major = major;
			Minor = minor;
			Patch = patch;
			Build = build;
		}

		/// <summary>The major version number.</summary>
		public int Major { get; internal set; }

		/// <summary>The minor version number.</summary>
		public int Minor { get; internal set; }

		/// <summary>The patch number.</summary>
		public int Patch { get; internal set; }

		/// <summary>The build number.</summary>
		public int Build { get; internal set; }
	}
}
