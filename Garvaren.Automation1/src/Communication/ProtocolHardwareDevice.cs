using System.Text;

namespace Garvaren.Automation1.Communication
{
	/// <summary>A communication card found on the controller PC.</summary>
	public class ProtocolHardwareDevice
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal ProtocolHardwareDevice()
		{
		}

		/// <summary>Initializes a new instance of the ProtocolHardwareDevice type.</summary>
		/// <param name="description">The description of the device.</param>
		/// <param name="isUnderRtosControl">Whether the device is under control of the real-time system.</param>
		/// <param name="config">The PCI configuration of the device.</param>
		public ProtocolHardwareDevice(string description, bool isUnderRtosControl, PciCommunicationsConfig config)
		{
			Description_String = description;
			IsUnderRtosControl = isUnderRtosControl;
			Config = config;
		}

		internal byte[] Description { get; set; } = new byte[0];

		internal int Description_Length
		{
			get { return Description.Length; }
		}

		/// <summary>The description of the device.</summary>
		public string Description_String
		{
			get { return Encoding.UTF8.GetString(Description); }
			internal set { Description = Encoding.UTF8.GetBytes(value); }
		}

		/// <summary>Whether the device is under control of the real-time system.</summary>
		public bool IsUnderRtosControl { get; internal set; }

		/// <summary>The PCI configuration of the device.</summary>
		public PciCommunicationsConfig Config { get; internal set; } = new PciCommunicationsConfig();
	}
}
