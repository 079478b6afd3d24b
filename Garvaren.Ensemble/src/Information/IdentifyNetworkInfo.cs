/*
 * Holds a device's network identity and version data as laid out for interop marshaling. Field
 * order and field sizes therefore define the native layout.
 */
namespace Garvaren.Ensemble.Information
{
    using System.Runtime.InteropServices;

    internal struct IdentifyNetworkInfo
    {
        public int DriveNumber;
        public long MACAddress;
        /// <summary>
        /// ByValTStr buffers are fixed-size and include the terminator. DeviceId holds at most 79
        /// characters, and the 0x10 fields hold at most 15.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x50)]
        public string DeviceId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x10)]
        public string IPAddress;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x10)]
        public string SubnetMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x10)]
        public string Gateway;
        public ushort HardwareVersion;
        public ushort BootcodeVersion;
        public uint FirmwareVersion;
        public uint FPGAVersion;
        public ushort DriveMaxAmp;
        public ComponentType componentType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x20)]
        public string DriveName;
        public int DHCPEnabled;
    }
}
