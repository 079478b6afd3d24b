/*
 * Holds identification data reported for a card: its protocol and firmware versions, a revision
 * number and an active-lane count. The setters are internal, so outside code can fill an instance
 * only through the public constructor.
 */
using System;

namespace Garvaren.Automation1.Communication
{
	public class CardIdentifyInfo
	{
		/// <summary>
		/// Both version properties start as new SoftwareVersion objects, so an instance made with
		/// the parameterless constructor never returns null for them.
		/// </summary>
		public Garvaren.Automation1.Communication.SoftwareVersion ProtocolVersion { get; internal set; } = new Garvaren.Automation1.Communication.SoftwareVersion();
		public Garvaren.Automation1.Communication.SoftwareVersion FirmwareVersion { get; internal set; } = new Garvaren.Automation1.Communication.SoftwareVersion();

		internal CardIdentifyInfo() { }

		public CardIdentifyInfo(Garvaren.Automation1.Communication.SoftwareVersion protocolVersion, Garvaren.Automation1.Communication.SoftwareVersion firmwareVersion, System.UInt32 cardRevision, System.UInt32 activeLanes)
		{
			ProtocolVersion = protocolVersion;
			FirmwareVersion = firmwareVersion;
			CardRevision = cardRevision;
			ActiveLanes = activeLanes;
		}

		public System.UInt32 CardRevision { get; internal set; }
		public System.UInt32 ActiveLanes { get; internal set; }
	}

}
