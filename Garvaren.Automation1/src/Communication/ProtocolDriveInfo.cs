namespace Garvaren.Automation1.Communication
{
	/// <summary>Information about one drive on the controller network.</summary>
	public class ProtocolDriveInfo
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal ProtocolDriveInfo()
		{
		}

		/// <summary>Initializes a new instance of the ProtocolDriveInfo type.</summary>
		/// <param name="axisMask">The mask of axes on the drive.</param>
		/// <param name="channelNumber">The channel number.</param>
		/// <param name="hardwareType">The drive hardware type.</param>
		/// <param name="nodeId">The node id.</param>
		/// <param name="numberOfAxes">The number of axes on the drive.</param>
		/// <param name="versionMajor">The major firmware version.</param>
		/// <param name="versionMinor">The minor firmware version.</param>
		/// <param name="versionPatch">The firmware patch number.</param>
		/// <param name="versionBuild">The firmware build number.</param>
		/// <param name="backplaneSlot">The backplane slot.</param>
		/// <param name="numberOfChannels">The number of channels.</param>
		/// <param name="portNumber">The port number.</param>
		public ProtocolDriveInfo(uint axisMask, int channelNumber, int hardwareType, int nodeId, int numberOfAxes, int versionMajor, int versionMinor, int versionPatch, int versionBuild, int backplaneSlot, int numberOfChannels, int portNumber)
		{
			AxisMask = axisMask;
			ChannelNumber = channelNumber;
			HardwareType = hardwareType;
			NodeId = nodeId;
			NumberOfAxes = numberOfAxes;
			VersionMajor = versionMajor;
			VersionMinor = versionMinor;
			VersionPatch = versionPatch;
			VersionBuild = versionBuild;
			BackplaneSlot = backplaneSlot;
			NumberOfChannels = numberOfChannels;
			PortNumber = portNumber;
		}

		/// <summary>The mask of axes on the drive.</summary>
		public uint AxisMask { get; internal set; }

		/// <summary>The channel number.</summary>
		public int ChannelNumber { get; internal set; }

		/// <summary>The drive hardware type.</summary>
		public int HardwareType { get; internal set; }

		/// <summary>The node id.</summary>
		public int NodeId { get; internal set; }

		/// <summary>The number of axes on the drive.</summary>
		public int NumberOfAxes { get; internal set; }

		/// <summary>The major firmware version.</summary>
		public int VersionMajor { get; internal set; }

		/// <summary>The minor firmware version.</summary>
		public int VersionMinor { get; internal set; }

		/// <summary>The firmware patch number.</summary>
		public int VersionPatch { get; internal set; }

		/// <summary>The firmware build number.</summary>
		public int VersionBuild { get; internal set; }

		/// <summary>The backplane slot.</summary>
		public int BackplaneSlot { get; internal set; }

		/// <summary>The number of channels.</summary>
		public int NumberOfChannels { get; internal set; }

		/// <summary>The port number.</summary>
		public int PortNumber { get; internal set; }
	}
}
