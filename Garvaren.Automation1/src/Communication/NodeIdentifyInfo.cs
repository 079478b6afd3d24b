/*
 * Collects identification data for a node: ids, hardware type, channel and slot placement, board
 * revisions, the oldest compatible firmware numbers for three boards, and the current firmware
 * version. The hardware type name is stored internally as UTF-8 bytes and exposed as a string
 * through DriveHardwareTypeName_String, which encodes on set and decodes on get. Outside code sees
 * all of these values read-only. The public constructor sets every field in one call, and the
 * internal parameterless one leaves the numbers at 0.
 */
using System;
using System.Text;

namespace Garvaren.Automation1.Communication
{
	public class NodeIdentifyInfo
	{
		/// <summary>
		/// Starts as a new SoftwareVersion, so the property is non-null until the constructor or
		/// internal code assigns another object.
		/// </summary>
		public Garvaren.Automation1.Communication.SoftwareVersion CurrentFirmwareVersion { get; internal set; } = new Garvaren.Automation1.Communication.SoftwareVersion();
		/// <summary>
		/// Empty by default, so the name string reads as empty and its length as 0 until a name is
		/// set.
		/// </summary>
		internal System.Byte[] DriveHardwareTypeName { get; set; } = Array.Empty<System.Byte>();

		internal NodeIdentifyInfo() { }

		/// <summary>
		/// Takes 21 arguments in the same order as the properties below, ending with the firmware
		/// version object and the type name string. Swapping two adjacent uint arguments still
		/// compiles, so callers must keep the order.
		/// </summary>
		public NodeIdentifyInfo(System.UInt32 nodeId, System.UInt32 driveId, System.UInt32 driveHardwareType, System.UInt32 communicationChannel, System.UInt32 backplaneSlot, System.UInt32 numberOfChannels, System.UInt32 finalJobNumber, System.UInt32 finalUnitNumber, System.UInt32 mainBoardRevision, System.UInt32 expansionBoardRevision, System.UInt32 amplifierBoardRevision, System.UInt32 portNumber, System.UInt32 exportControlVersion, System.UInt32 controllerFamily, System.UInt32 mainBoardOldestCompatibleFirmwareVersion, System.UInt32 expansionBoardOldestCompatibleFirmwareVersion, System.UInt32 amplifierBoardOldestCompatibleFirmwareVersion, System.UInt32 expansionBoardEFN, System.UInt32 amplifierBoardEFN, Garvaren.Automation1.Communication.SoftwareVersion currentFirmwareVersion, System.String driveHardwareTypeName)
		{
			NodeId = nodeId;
			DriveId = driveId;
			DriveHardwareType = driveHardwareType;
			CommunicationChannel = communicationChannel;
			BackplaneSlot = backplaneSlot;
			NumberOfChannels = numberOfChannels;
			FinalJobNumber = finalJobNumber;
			FinalUnitNumber = finalUnitNumber;
			MainBoardRevision = mainBoardRevision;
			ExpansionBoardRevision = expansionBoardRevision;
			AmplifierBoardRevision = amplifierBoardRevision;
			PortNumber = portNumber;
			ExportControlVersion = exportControlVersion;
			ControllerFamily = controllerFamily;
			MainBoardOldestCompatibleFirmwareVersion = mainBoardOldestCompatibleFirmwareVersion;
			ExpansionBoardOldestCompatibleFirmwareVersion = expansionBoardOldestCompatibleFirmwareVersion;
			AmplifierBoardOldestCompatibleFirmwareVersion = amplifierBoardOldestCompatibleFirmwareVersion;
			ExpansionBoardEFN = expansionBoardEFN;
			AmplifierBoardEFN = amplifierBoardEFN;
			CurrentFirmwareVersion = currentFirmwareVersion;
			DriveHardwareTypeName_String = driveHardwareTypeName;
		}

		public System.UInt32 NodeId { get; internal set; }
		public System.UInt32 DriveId { get; internal set; }
		public System.UInt32 DriveHardwareType { get; internal set; }
		public System.UInt32 CommunicationChannel { get; internal set; }
		public System.UInt32 BackplaneSlot { get; internal set; }
		public System.UInt32 NumberOfChannels { get; internal set; }
		public System.UInt32 FinalJobNumber { get; internal set; }
		public System.UInt32 FinalUnitNumber { get; internal set; }
		public System.UInt32 MainBoardRevision { get; internal set; }
		public System.UInt32 ExpansionBoardRevision { get; internal set; }
		public System.UInt32 AmplifierBoardRevision { get; internal set; }
		public System.UInt32 PortNumber { get; internal set; }
		public System.UInt32 ExportControlVersion { get; internal set; }
		public System.UInt32 ControllerFamily { get; internal set; }
		public System.UInt32 MainBoardOldestCompatibleFirmwareVersion { get; internal set; }
		public System.UInt32 ExpansionBoardOldestCompatibleFirmwareVersion { get; internal set; }
		public System.UInt32 AmplifierBoardOldestCompatibleFirmwareVersion { get; internal set; }
		public System.UInt32 ExpansionBoardEFN { get; internal set; }
		public System.UInt32 AmplifierBoardEFN { get; internal set; }
		/// <summary>
		/// Reports the encoded byte count, which can exceed the character count for names with
		/// non-ASCII characters.
		/// </summary>
		internal System.Int32 DriveHardwareTypeName_Length { get { return DriveHardwareTypeName.Length; } }
		public System.String DriveHardwareTypeName_String
		{
			get { return System.Text.Encoding.UTF8.GetString(DriveHardwareTypeName); }
			internal set { DriveHardwareTypeName = System.Text.Encoding.UTF8.GetBytes(value); }
		}
	}

}
