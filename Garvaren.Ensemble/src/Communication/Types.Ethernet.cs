/*
 * Declares the fixed-layout structs and enums that carry Ethernet, USB and standalone controller
 * data between managed code and native memory through the interop marshaler. Every struct is
 * LayoutKind.Sequential, so field order is the native layout, and adding, removing or reordering a
 * field shifts every later offset. Most structs use Pack = 4 with ANSI strings. A ByValTStr field
 * is an inline buffer of SizeConst single-byte characters, and the terminating null takes one of
 * them. The enums at the end name the int values that some struct fields hold.
 */
using System;
using System.Runtime.InteropServices;

namespace Garvaren.Ensemble.Communication
{
	#region Ensemble
	#region Structs
	#region Ethernet
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
	internal struct DHCPDriveNameInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string DriveName;
		public int DHCPEnabled;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
	internal struct IdentifyInfo
	{
		public int Index;
		/// <summary>
		/// These strings have no MarshalAs attribute, so they marshal as pointers to ANSI strings
		/// rather than inline buffers. The struct's size therefore depends on pointer width.
		/// </summary>
		public string MACAddress;
		public string IPAddress;
		public uint lngIPAddress;
		public string SubnetAddress;
		public uint lngSubnetAddress;
		public string GatewayAddress;
		public uint lngGatewayAddress;
		public uint HardwareVersion;
		public uint BootcodeVersion;
		public uint SoftwareVersion;
		public uint FPGAVersion;
		public uint MaxAmp;
		public string CommunicationType;
		public string UsbId;
		public string ControllerName;
		public int DHCPActive;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
	internal struct ChangeIPInfo
	{
		/// <summary>
		/// With Pack = 4 this 8-byte field sits at offset 0, and the first string buffer starts at
		/// offset 8.
		/// </summary>
		public Int64 MacAddress;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string CurrentIP;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string CurrentSubnetMask;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string CurrentGateway;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string NewIP;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string NewSubnetMask;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string NewGateway;
	}
	#endregion Ethernet

	#region Standalone
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
	internal struct ConnectionInfo
	{
		public ControllerType controllerType;
		public int ControllerNumber;
		public int CommType;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string ControllerName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string NodeTypeName;
		public int IsPlus;
		public int EnsembleType;
		public ControllerFlags controllerFlags;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
	internal struct ProfileEntry
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string controllerName;

		public CommunicationType communicationType;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string controllerAddress;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
	internal struct StandaloneConfiguration
	{
		/// <summary>
		/// The array is embedded inline as 1024 entries of 292 bytes each (32 + 4 + 256). With the
		/// trailing int the struct takes 299,012 bytes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
		public ProfileEntry[] ProfileEntries;
		public int ProfileEntriesCount;
	}

	/// <summary>
	/// No Pack is set, so default packing applies. TotalTime sits at offset 136 and TimeRemaining
	/// is aligned to 152; with Pack = 4 it would sit at 148.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct TaskUsageStatInfo
	{
		public int TimeSlotMeasurementMode;
		public int Task0_B;
		public int Task1;
		public int Task2;
		public int Task3;
		public int Task4;
		public int Task0_B1;
		public int Task0_A1;
		public int Task0_B2;
		public int Task0_A2;
		public int Task0_A;
		public int PseudoIdleTask;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
		public int[] TimeSlotMeasurement;
		public int NumOfSamplesCommanded;
		public int TotalSamples;
		public double TotalTime;
		public int SamplesRemaining;
		public double TimeRemaining;
	}

	[StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Ansi)]
	internal struct FatalErrorInfo
	{
		public int FatalErrorCode;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string FatalErrorString;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
	internal struct TaskErrorInfo
	{
		public int TaskErrorCode;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string TaskErrorString;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
	internal struct IPAddressInfo
	{
		public int DriveNumber;
		/// <summary>
		/// Pack = 4 places this Int64 directly after DriveNumber at offset 4 instead of padding it
		/// out to 8.
		/// </summary>
		public Int64 MacAddress;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string IPAddress;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string SubnetMask;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string Gateway;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
	internal struct LineNumberInfo
	{
		public int LineNumber;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
		public string FilePath;
		public int ProgramEnd;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	internal struct InterDriveStatusInfo
	{
		public int NumberOfAxisOnChain;
		public int ErrorStatus;
		/// <summary>
		/// A bool with no MarshalAs marshals as a 4-byte Win32 BOOL, so it has the same width as
		/// the int fields around it.
		/// </summary>
		public bool State;
		public int InterDriveConfig;
		public int ThisAddr;
		public int AxisMask;
		public AxisMismatch axisMismatch;
		public int RebootCount;
		public int MasterEnumerationCount;
		public int SlaveEnumerationCount;
		public int SingleEnumerationCount;
		public int CommunicationErrorCount;
		public int BusReconfigurationCount;
		public int RebootLinkStatus;
		public int PeerToPeerMode;
	}
	#endregion Standalone
	#endregion Structs

	#region Enums
	/// <summary>
	/// No member is 0, so a zero-initialized field of this type holds a value with no name.
	/// </summary>
	public enum CommunicationType
	{
		[CustomDisplayName("Ethernet")]
		Ethernet = 2,
		[CustomDisplayName("Usb")]
		Usb = 3,
	}

	public enum AxisMismatch
	{
		[CustomDisplayName("None")]
		None = 0,
		[CustomDisplayName("FirmwareVersion")]
		FirmwareVersion = 1,
		[CustomDisplayName("AxisMask")]
		AxisMask = 2
	}

	/// <summary>
	/// None is 1, so it is a bit of its own. A value of 0 has no name, and HasFlag(None) is true
	/// only when bit 1 is set.
	/// </summary>
	[Flags]
	internal enum ControllerFlags : int
	{
		[CustomDisplayName("None")]
		None = 1,
		[CustomDisplayName("ParametersDefaulted")]
		ParametersDefaulted = 2,
		[CustomDisplayName("IsPlus")]
		IsPlus = 4,
		[CustomDisplayName("EnsembleType")]
		EnsembleType = 8,
	}
	#endregion Enums
	#endregion Ensemble
}
