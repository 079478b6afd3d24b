using System;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Deprecated. Contains information about the controller&apos;s HyperWire card.
	/// </summary>
	/// <seealso cref="T:Garvaren.Automation1.DotNet.DevicesInformation"/> 
	public sealed class HyperWireCard
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Garvaren.Automation1.DotNet.HyperWireCard"/> class.
		/// </summary>
		/// <param name="busNumber">
		/// Bus number.
		/// </param>
		/// <param name="deviceNumber">
		/// Device number.
		/// </param>
		/// <param name="functionNumber">
		/// Function number.
		/// </param>
		/// <param name="vendorId">
		/// Vendor id.
		/// </param>
		/// <param name="deviceId">
		/// Device id.
		/// </param>
		/// <param name="firmwareVersion">
		/// Firmware version.
		/// </param>
		internal HyperWireCard(int busNumber, int deviceNumber, int functionNumber, int vendorId, int deviceId, System.Version firmwareVersion) {
			// The five PCI numbers are stored exactly as given. No range or sign check is made, so
			// any int, including zero or a negative value, is kept.
			BusNumber = busNumber;
			DeviceNumber = deviceNumber;
			FunctionNumber = functionNumber;
			VendorId = vendorId;
			DeviceId = deviceId;
			// Only the firmware version is validated. A null version throws ArgumentNullException
			// at construction, so FirmwareVersion is never null on a built instance.
			FirmwareVersion = firmwareVersion ?? throw new ArgumentNullException(nameof(firmwareVersion));
		}

		/// <summary>
		/// Deprecated. PCI bus number.
		/// </summary>
		public int BusNumber { get; }
		
		/// <summary>
		/// Deprecated. PCI device number.
		/// </summary>
		public int DeviceNumber { get; }
		
		/// <summary>
		/// Deprecated. PCI function number.
		/// </summary>
		public int FunctionNumber { get; }
		
		/// <summary>
		/// Deprecated. PCI vendor ID.
		/// </summary>
		public int VendorId { get; }
		
		/// <summary>
		/// Deprecated. PCI device ID.
		/// </summary>
		public int DeviceId { get; }
		
		/// <summary>
		/// Deprecated. Base HyperWire card firmware version.
		/// </summary>
		public System.Version FirmwareVersion { get; }
	}
}
