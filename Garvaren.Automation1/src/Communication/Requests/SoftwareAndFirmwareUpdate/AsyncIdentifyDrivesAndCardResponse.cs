using System;
using Garvaren.Automation1.Communication.ClientServer;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate
{
    /// <summary>
    /// GENERATOR(start)
    ///   EXCLUDE_ASYNC_REQUEST
    /// GENERATOR(end)
    ///
    /// BEGIN(AsyncIdentifyDrivesAndCardResponseDocBlock)
    /// AsyncIdentifyDrivesAndCardResponse
    /// BEGIN(Description)
    /// Informs the client of the outcome of asynchronous identification of drives and the card.
    /// END(Description)
    ///
    /// BEGIN(Properties)
    ///  : NodeInfo
    ///      Non-nullable : @"NodeIdentifyInfo[]"
    ///      Default value : [] (empty array)
    /// 
    ///    Information about identified drives
    /// 
    ///    - NodeId
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Node ID for the drives
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - DriveId
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Drive ID
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - DriveHardwareType
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Hardware type, e.g. `ACM`. `DriveHardwareTypeName` specifies the exact type
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - CommunicationChannel
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Communication channel number. For Flexline drives, set to 1 for drives on J16 or 2 for drives on J4 or J6
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - BackplaneSlot
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Backplane channel number
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - NumberOfChannels
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Number of channels available in the drive
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - FinalJobNumber
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Final job number from the Flash-DSP
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - FinalUnitNumber
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Final unit number from the Flash-DSP
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - MainBoardRevision
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Main board hardware revision
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - ExpansionBoardRevision
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Expansion board hardware revision
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - AmplifierBoardRevision
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Amplfiier board hardware revision
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - PortNumber
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Ethernet driver port number
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - ExportControlVersion
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Export versioning setting
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - ControllerFamily
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Controller family -- `Capabilities_A1200_Single`, `Capabilities_A3200`, `Capabilities_Ensemble`, `Capabilities_NPaq`, `Capabilities_Ndrive`, `Capabilities_Soloist`, `Capabilities_A3200_Single`, `Capabilities_Ensemble_V4`,  `Capabilities_A1200`, `Capabilities_AMC`, etc
    ///
    ///    - Legal values are `1024u`, `32u`, `64u`, `128u`, `256u`, `512u`, `2048u`, `4096u`, `8192u`, `16384u`, `32768u`, `65536u`, `131072u`, `262144u`, `524288u`, `1048576u`, `2097152u`, `4194304u`, `8388608u`, `16777216u`, `33554432u`, `67108864u`, `134217728u`, `268435456u`.
    /// 
    ///    - MainBoardOldestCompatibleFirmwareVersion
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Main board oldest compatible firmware version
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - ExpansionBoardOldestCompatibleFirmwareVersion
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Expansion board oldest compatible firmware version
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - AmplifierBoardOldestCompatibleFirmwareVersion
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Amplifier board oldest compatible firmware version
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - ExpansionBoardEFN
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Expansion board engineering firmware number
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - AmplifierBoardEFN
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : 0
    /// 
    ///      Amplifier board engineering firmware number
    /// 
    ///      - Minimum value for read-only properties is `0`
    ///      - Maximum value for read-only properties is `4294967295`
    /// 
    ///    - CurrentFirmwareVersion
    ///      Non-nullable : @"SoftwareVersion"
    ///      Default value : write-only
    /// 
    ///      The current firmware version on the drive
    /// 
    ///      - Major
    ///        Non-nullable : @"System.Int32"
    ///        Default value : 0
    /// 
    ///        Major version number
    /// 
    ///        - Minimum value for read-only properties is `0`
    ///        - Maximum value for read-only properties is `2147483647`
    /// 
    ///      - Minor
    ///        Non-nullable : @"System.Int32"
    ///        Default value : 0
    /// 
    ///        Minor version number
    /// 
    ///        - Minimum value for read-only properties is `0`
    ///        - Maximum value for read-only properties is `2147483647`
    /// 
    ///      - Patch
    ///        Non-nullable : @"System.Int32"
    ///        Default value : 0
    /// 
    ///        Patch version number
    /// 
    ///        - Minimum value for read-only properties is `0`
    ///        - Maximum value for read-only properties is `2147483647`
    /// 
    ///      - Build
    ///        Non-nullable : @"System.Int32"
    ///        Default value : 0
    /// 
    ///        Build version number
    /// 
    ///        - Minimum value for read-only properties is `0`
    ///        - Maximum value for read-only properties is `2147483647`
    /// 
    ///    - DriveHardwareTypeName
    ///      Non-nullable : @"System.Byte[]"
    ///      Default value : write-only
    /// 
    ///      Hardware type name, e.g. `FLJ-130`
    ///  : CardInfo
    ///      Non-nullable : @"CardIdentifyInfo"
    ///      Default value : write-only
    /// 
    ///    Result of identifying the controller
    /// 
    ///    - ProtocolVersion
    ///      Non-nullable : @"SoftwareVersion"
    ///      Default value : write-only
    /// 
    ///      Controller protocol version
    /// 
    ///    - FirmwareVersion
    ///      Non-nullable : @"SoftwareVersion"
    ///      Default value : write-only
    /// 
    ///      Controller firmware version
    /// 
    ///    - CardRevision
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : write-only
    /// 
    ///      Card hardware revision
    ///
    ///    - Legal values are `257u`, `4099u`.
    /// 
    ///    - ActiveLanes
    ///      Non-nullable : @"System.UInt32"
    ///      Default value : write-only
    /// 
    ///      Number of active expansion card PCI Express lanes (max is `4`)
    ///
    ///    - Legal values are `0u`, `1u`, `2u`, `3u`, `4u`.
    /// END(Properties)
    /// END(AsyncIdentifyDrivesAndCardResponseDocBlock)
    /// </summary>
    public sealed class AsyncIdentifyDrivesAndCardResponse : IResponse
    {
        /// <summary>
        /// Information about identified drives
        /// </summary>
        public NodeIdentifyInfo[] NodeInfo { get; internal set; } = new NodeIdentifyInfo[0];

        /// <summary>
        /// Result of identifying the controller
        /// </summary>
        public CardIdentifyInfo CardInfo { get; internal set; } = new CardIdentifyInfo();

        /// <summary>
        /// Used only by CreateFrom, which fills every field from the message. The property
        /// initializers give it an empty NodeInfo array and a fresh CardInfo, so the card fields
        /// can be assigned in place.
        /// </summary>
        private AsyncIdentifyDrivesAndCardResponse()
        {
        }

        /// <summary>
        /// Constructor for the AsyncIdentifyDrivesAndCardResponse response.
        /// </summary>
        /// <param name="nodeInfo">Information about identified drives</param>
        /// <param name="cardInfo">Result of identifying the controller</param>
        public AsyncIdentifyDrivesAndCardResponse(NodeIdentifyInfo[] nodeInfo, CardIdentifyInfo cardInfo)
        {
            // The array is stored as given, not copied. A null nodeInfo makes NodeInfo_Length
            // throw later, during serialization or size calculation.
            NodeInfo = nodeInfo;
            CardInfo = cardInfo;
        }

        /// <summary>
        /// This is the element count written to the wire ahead of the node records. ToMessage and
        /// getMessageDataSize both read it, so the two always agree on how many records there are.
        /// </summary>
        internal int NodeInfo_Length
        {
            get
            {
                return NodeInfo.Length;
            }
        }

        /// <summary>
        /// Decodes a response with opcode 12 and subcode 8. The null, opcode and subcode checks run
        /// before any bytes are read, so a message meant for another request is rejected without
        /// touching its data.
        /// </summary>
        internal static AsyncIdentifyDrivesAndCardResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 12)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new AsyncIdentifyDrivesAndCardResponse();

            // BinaryReader reads little-endian values. Each ReadXxx throws EndOfStreamException if
            // the buffer ends early, so a truncated message fails here rather than producing
            // partial data.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The first four bytes must equal RequestVersion. Both sides embed the same
                // constant, so any change to the field layout must come with a new value, or old
                // peers will misread the data.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // A 32-bit count prefixes the node records. CreateArray fills every slot with a
                // new NodeIdentifyInfo so that the nested CurrentFirmwareVersion can be assigned
                // field by field below.
                response.NodeInfo = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => new NodeIdentifyInfo());
                for (int i = 0; i < response.NodeInfo_Length; i++)
                {
                    // The field order here is the wire order. It must match ToMessage exactly: 19
                    // uints, then 4 ints of firmware version, then a length-prefixed byte array,
                    // for 96 fixed bytes plus the name per node.
                    response.NodeInfo[i].NodeId = reader.ReadUInt32();
                    response.NodeInfo[i].DriveId = reader.ReadUInt32();
                    response.NodeInfo[i].DriveHardwareType = reader.ReadUInt32();
                    response.NodeInfo[i].CommunicationChannel = reader.ReadUInt32();
                    response.NodeInfo[i].BackplaneSlot = reader.ReadUInt32();
                    response.NodeInfo[i].NumberOfChannels = reader.ReadUInt32();
                    response.NodeInfo[i].FinalJobNumber = reader.ReadUInt32();
                    response.NodeInfo[i].FinalUnitNumber = reader.ReadUInt32();
                    response.NodeInfo[i].MainBoardRevision = reader.ReadUInt32();
                    response.NodeInfo[i].ExpansionBoardRevision = reader.ReadUInt32();
                    response.NodeInfo[i].AmplifierBoardRevision = reader.ReadUInt32();
                    response.NodeInfo[i].PortNumber = reader.ReadUInt32();
                    response.NodeInfo[i].ExportControlVersion = reader.ReadUInt32();
                    response.NodeInfo[i].ControllerFamily = reader.ReadUInt32();
                    response.NodeInfo[i].MainBoardOldestCompatibleFirmwareVersion = reader.ReadUInt32();
                    response.NodeInfo[i].ExpansionBoardOldestCompatibleFirmwareVersion = reader.ReadUInt32();
                    response.NodeInfo[i].AmplifierBoardOldestCompatibleFirmwareVersion = reader.ReadUInt32();
                    response.NodeInfo[i].ExpansionBoardEFN = reader.ReadUInt32();
                    response.NodeInfo[i].AmplifierBoardEFN = reader.ReadUInt32();
                    response.NodeInfo[i].CurrentFirmwareVersion.Major = reader.ReadInt32();
                    response.NodeInfo[i].CurrentFirmwareVersion.Minor = reader.ReadInt32();
                    response.NodeInfo[i].CurrentFirmwareVersion.Patch = reader.ReadInt32();
                    response.NodeInfo[i].CurrentFirmwareVersion.Build = reader.ReadInt32();
                    // DriveHardwareTypeName is an int32 byte count followed by that many raw
                    // bytes. For example, a 7-byte name takes 4 + 7 = 11 bytes.
                    response.NodeInfo[i].DriveHardwareTypeName = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => new byte());
                    SerializationHelper.DeserializeArray(response.NodeInfo[i].DriveHardwareTypeName, () => reader.ReadByte());
                }
                // The card block follows the last node record. It is fixed-size: two 4-int
                // versions plus two uints, 40 bytes in all.
                response.CardInfo.ProtocolVersion.Major = reader.ReadInt32();
                response.CardInfo.ProtocolVersion.Minor = reader.ReadInt32();
                response.CardInfo.ProtocolVersion.Patch = reader.ReadInt32();
                response.CardInfo.ProtocolVersion.Build = reader.ReadInt32();
                response.CardInfo.FirmwareVersion.Major = reader.ReadInt32();
                response.CardInfo.FirmwareVersion.Minor = reader.ReadInt32();
                response.CardInfo.FirmwareVersion.Patch = reader.ReadInt32();
                response.CardInfo.FirmwareVersion.Build = reader.ReadInt32();
                response.CardInfo.CardRevision = reader.ReadUInt32();
                response.CardInfo.ActiveLanes = reader.ReadUInt32();
                // Trailing bytes mean the sender's layout differs from this one, so the message is
                // rejected rather than partly decoded.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Encodes the response into a buffer sized in advance. The write order must mirror
        /// CreateFrom and getMessageDataSize.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            // The MemoryStream wraps a fixed-size array and cannot grow. Writing more than
            // getMessageDataSize predicted throws NotSupportedException, and writing less is
            // caught by the position check at the end.
            byte[] messageData = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(NodeInfo_Length);
                for (int i = 0; i < NodeInfo_Length; i++)
                {
                    writer.Write(NodeInfo[i].NodeId);
                    writer.Write(NodeInfo[i].DriveId);
                    writer.Write(NodeInfo[i].DriveHardwareType);
                    writer.Write(NodeInfo[i].CommunicationChannel);
                    writer.Write(NodeInfo[i].BackplaneSlot);
                    writer.Write(NodeInfo[i].NumberOfChannels);
                    writer.Write(NodeInfo[i].FinalJobNumber);
                    writer.Write(NodeInfo[i].FinalUnitNumber);
                    writer.Write(NodeInfo[i].MainBoardRevision);
                    writer.Write(NodeInfo[i].ExpansionBoardRevision);
                    writer.Write(NodeInfo[i].AmplifierBoardRevision);
                    writer.Write(NodeInfo[i].PortNumber);
                    writer.Write(NodeInfo[i].ExportControlVersion);
                    writer.Write(NodeInfo[i].ControllerFamily);
                    writer.Write(NodeInfo[i].MainBoardOldestCompatibleFirmwareVersion);
                    writer.Write(NodeInfo[i].ExpansionBoardOldestCompatibleFirmwareVersion);
                    writer.Write(NodeInfo[i].AmplifierBoardOldestCompatibleFirmwareVersion);
                    writer.Write(NodeInfo[i].ExpansionBoardEFN);
                    writer.Write(NodeInfo[i].AmplifierBoardEFN);
                    writer.Write(NodeInfo[i].CurrentFirmwareVersion.Major);
                    writer.Write(NodeInfo[i].CurrentFirmwareVersion.Minor);
                    writer.Write(NodeInfo[i].CurrentFirmwareVersion.Patch);
                    writer.Write(NodeInfo[i].CurrentFirmwareVersion.Build);
                    // The length prefix is written before the bytes, so the reader can size its
                    // array before reading them.
                    writer.Write(NodeInfo[i].DriveHardwareTypeName_Length);
                    SerializationHelper.SerializeArray(NodeInfo[i].DriveHardwareTypeName, (byte serialize_value) => writer.Write(serialize_value));
                }
                writer.Write(CardInfo.ProtocolVersion.Major);
                writer.Write(CardInfo.ProtocolVersion.Minor);
                writer.Write(CardInfo.ProtocolVersion.Patch);
                writer.Write(CardInfo.ProtocolVersion.Build);
                writer.Write(CardInfo.FirmwareVersion.Major);
                writer.Write(CardInfo.FirmwareVersion.Minor);
                writer.Write(CardInfo.FirmwareVersion.Patch);
                writer.Write(CardInfo.FirmwareVersion.Build);
                writer.Write(CardInfo.CardRevision);
                writer.Write(CardInfo.ActiveLanes);
                // This guards against the size calculation and the write sequence drifting apart
                // when a field is added to one and not the other.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing key (12, 8) must match the checks in CreateFrom, or the receiver rejects
            // the message.
            return new ClientServer.Message(new RoutingKey(12, 8, contextKey), messageData);
        }

        /// <summary>
        /// The sum is 8 bytes of header (version and node count), then per node 19×4 + 4×4 + 4 +
        /// name length = 96 + name length, then 40 bytes of card data. Two nodes with 7-byte names
        /// give 8 + 2×103 + 40 = 254.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += sizeof(int);
            size += sizeof(int);
            for (int _INDEX_I_ = 0; _INDEX_I_ < NodeInfo_Length; _INDEX_I_++) {
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(uint);
                size += sizeof(int);
                size += sizeof(int);
                size += sizeof(int);
                size += sizeof(int);
                size += sizeof(int);
                size += NodeInfo[_INDEX_I_].DriveHardwareTypeName_Length;
            }
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(uint);
            size += sizeof(uint);
            return size;
        }

        /// <summary>
        /// This is a layout tag compared against the first int of every message of this type, not a
        /// count. It must match on both ends.
        /// </summary>
        internal static readonly int RequestVersion = 1667155210;
    }
}
