using System;
using System.Runtime.InteropServices;
using Garvaren.A3200.Configuration;

namespace Garvaren.A3200.SystemDLLWrapper
{
	/// <summary>
	/// A Hilscher fieldbus card as stored in the machine configuration: its PCI identity, the
	/// connection it serves and the paths of its configuration files. szConfigFilePath always holds
	/// every slot; dwConfigurationFileCount says how many are in use.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Ansi)]
	internal struct _HILSCHER_DEVICE_ENTRY
	{
		/// <summary>
		/// Number of configuration file slots.
		/// </summary>
		private const int ConfigFilePathSlots = 4;

		public _HILSCHER_DEVICE_ENTRY()
		{
		}

		public Int32 dwConnectionId;
		public Int32 dwPciDeviceIndex;
		public Int32 dwPciVendorId;
		public Int32 dwPciDeviceId;
		public FieldbusType dwType;
		public Int32 dwConfigurationFileCount;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ConfigFilePathSlots)]
		public String[] szConfigFilePath = new String[ConfigFilePathSlots];
	}
}
