namespace Garvaren.Automation1.Communication
{
	/// <summary>PCI location and identity of a communication card.</summary>
	public class PciCommunicationsConfig
	{
		/// <summary>Internal default constructor; deserialization fills the fields afterwards.</summary>
		internal PciCommunicationsConfig()
		{
		}

		/// <summary>Initializes a new instance of the PciCommunicationsConfig type.</summary>
		/// <param name="vendorId">The PCI vendor id.</param>
		/// <param name="deviceId">The PCI device id.</param>
		/// <param name="busNumber">The PCI bus number.</param>
		/// <param name="deviceNumber">The PCI device number.</param>
		/// <param name="functionNumber">The PCI function number.</param>
		public PciCommunicationsConfig(uint vendorId, uint deviceId, uint busNumber, uint deviceNumber, uint functionNumber)
		{
			VendorId = vendorId;
			DeviceId = deviceId;
			BusNumber = busNumber;
			DeviceNumber = deviceNumber;
			FunctionNumber = functionNumber;
		}

		/// <summary>The PCI vendor id.</summary>
		public uint VendorId { get; internal set; }

		/// <summary>The PCI device id.</summary>
		public uint DeviceId { get; internal set; }

		/// <summary>The PCI bus number.</summary>
		public uint BusNumber { get; internal set; }

		/// <summary>The PCI device number.</summary>
		public uint DeviceNumber { get; internal set; }

		/// <summary>The PCI function number.</summary>
		public uint FunctionNumber { get; internal set; }
	}
}
