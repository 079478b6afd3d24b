/*
 * Defines the payloads exchanged under opcode 8: drive-and-card identification results, a firmware
 * load-and-burn request with its reply, firmware progress and controller-state events, and a
 * request to set a warning with its empty reply. Every type follows one pattern. A private or
 * parameterless constructor lets CreateFrom build a blank object, check the opcode and subcode,
 * read the fields in a fixed order with a BinaryReader and reject leftover bytes. ToMessage
 * allocates exactly getMessageDataSize bytes, writes the same fields in the same order with a
 * BinaryWriter and fails if the buffer is not exactly filled. Requests are tied to their replies
 * through CreateResponse.
 */
namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    /// <summary>
    /// Subcode 19 result that lists every identified node and then one card record. The node list
    /// has variable length, while the card part is a fixed 40 bytes at the end of the payload.
    /// </summary>
    public sealed class AsyncIdentifyDrivesAndCardResponse : Garvaren.Automation1.Communication.IResponse
    {
        /// <summary>
        /// Defaults to an empty array. The public constructor stores the array and card object as
        /// given, without null checks, and ToMessage dereferences both, so they must be non-null
        /// when serializing.
        /// </summary>
        public NodeIdentifyInfo[] NodeInfo { get; internal set; } = new NodeIdentifyInfo[0];

        /// <summary>
        /// Created up front because CreateFrom writes straight into CardInfo's fields rather than
        /// assigning a new object.
        /// </summary>
        public CardIdentifyInfo CardInfo { get; internal set; } = new CardIdentifyInfo();

        private AsyncIdentifyDrivesAndCardResponse()
        {
        }

        public AsyncIdentifyDrivesAndCardResponse(NodeIdentifyInfo[] nodeInfo, CardIdentifyInfo cardInfo)
        {
            this.NodeInfo = nodeInfo;
            this.CardInfo = cardInfo;
        }

        internal int NodeInfo_Length
        {
            get { return this.NodeInfo.Length; }
        }

        /// <summary>
        /// A null message raises ArgumentNullException, and a wrong opcode or subcode raises
        /// InvalidDataException, all before anything is read, so a misrouted message never yields a
        /// partly filled object.
        /// </summary>
        internal static AsyncIdentifyDrivesAndCardResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 19)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            // Built with the private constructor, so NodeInfo is an empty array and CardInfo an
            // empty object until the reader fills them.
            AsyncIdentifyDrivesAndCardResponse value = new AsyncIdentifyDrivesAndCardResponse();
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                // The count read from the wire is checked against the remaining bytes. Each
                // element comes from the factory, so the per-field assignments below write into
                // real objects rather than null slots.
                value.NodeInfo = Garvaren.Automation1.Communication.SerializationHelper.CreateArray<NodeIdentifyInfo>(Garvaren.Automation1.Communication.SerializationHelper.ReadArrayLength(reader, 1), () => new NodeIdentifyInfo());
                for (int i = 0; i < value.NodeInfo_Length; i++)
                {
                    // These 17 unsigned values, then the four version parts, then the name make up
                    // the wire layout of one node. The order must match ToMessage field for field,
                    // because nothing on the wire marks where one field ends.
                    value.NodeInfo[i].NodeId = reader.ReadUInt32();
                    value.NodeInfo[i].DriveId = reader.ReadUInt32();
                    value.NodeInfo[i].DriveHardwareType = reader.ReadUInt32();
                    value.NodeInfo[i].CommunicationChannel = reader.ReadUInt32();
                    value.NodeInfo[i].BackplaneSlot = reader.ReadUInt32();
                    value.NodeInfo[i].NumberOfChannels = reader.ReadUInt32();
                    value.NodeInfo[i].FinalJobNumber = reader.ReadUInt32();
                    value.NodeInfo[i].FinalUnitNumber = reader.ReadUInt32();
                    value.NodeInfo[i].MainBoardRevision = reader.ReadUInt32();
                    value.NodeInfo[i].ExpansionBoardRevision = reader.ReadUInt32();
                    value.NodeInfo[i].AmplifierBoardRevision = reader.ReadUInt32();
                    value.NodeInfo[i].PortNumber = reader.ReadUInt32();
                    value.NodeInfo[i].ExportControlVersion = reader.ReadUInt32();
                    value.NodeInfo[i].ControllerFamily = reader.ReadUInt32();
                    value.NodeInfo[i].MainBoardOldestCompatibleFirmwareVersion = reader.ReadUInt32();
                    value.NodeInfo[i].ExpansionBoardOldestCompatibleFirmwareVersion = reader.ReadUInt32();
                    value.NodeInfo[i].AmplifierBoardOldestCompatibleFirmwareVersion = reader.ReadUInt32();
                    // CurrentFirmwareVersion is filled part by part in Major, Minor, Patch, Build
                    // order, the same order ToMessage writes it.
                    value.NodeInfo[i].CurrentFirmwareVersion.Major = reader.ReadInt32();
                    value.NodeInfo[i].CurrentFirmwareVersion.Minor = reader.ReadInt32();
                    value.NodeInfo[i].CurrentFirmwareVersion.Patch = reader.ReadInt32();
                    value.NodeInfo[i].CurrentFirmwareVersion.Build = reader.ReadInt32();
                    // DriveHardwareTypeName is a length-prefixed raw byte array, and no text encoding is
                    // applied here.
                    value.NodeInfo[i].DriveHardwareTypeName = Garvaren.Automation1.Communication.SerializationHelper.CreateArray<System.Byte>(Garvaren.Automation1.Communication.SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0);
                    Garvaren.Automation1.Communication.SerializationHelper.DeserializeArray<System.Byte>(value.NodeInfo[i].DriveHardwareTypeName, () => reader.ReadByte());
                }

                // The card record follows the last node with no prefix or separator, so it is only
                // found at the right offset if every node, including its variable-length name, was
                // read in full.
                value.CardInfo.ProtocolVersion.Major = reader.ReadInt32();
                value.CardInfo.ProtocolVersion.Minor = reader.ReadInt32();
                value.CardInfo.ProtocolVersion.Patch = reader.ReadInt32();
                value.CardInfo.ProtocolVersion.Build = reader.ReadInt32();
                value.CardInfo.FirmwareVersion.Major = reader.ReadInt32();
                value.CardInfo.FirmwareVersion.Minor = reader.ReadInt32();
                value.CardInfo.FirmwareVersion.Patch = reader.ReadInt32();
                value.CardInfo.FirmwareVersion.Build = reader.ReadInt32();
                value.CardInfo.CardRevision = reader.ReadUInt32();
                value.CardInfo.ActiveLanes = reader.ReadUInt32();
                // With zero nodes, a valid payload is exactly 4 + 40 = 44 bytes: the count and the
                // card record.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return value;
        }

        /// <summary>
        /// The contextKey goes unchanged into the routing key next to opcode 8 and subcode 19. It
        /// is not part of the payload bytes.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message Garvaren.Automation1.Communication.IResponse.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            // The buffer has exactly the computed size and the MemoryStream over it cannot grow. A
            // field written here but not counted in getMessageDataSize throws while writing, and a
            // counted field that is not written trips the check at the end.
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(data)))
            {
                // The node count is written as a 32-bit int before any node, and CreateFrom uses
                // it to know how many node records follow.
                writer.Write(this.NodeInfo_Length);
                for (int i = 0; i < this.NodeInfo_Length; i++)
                {
                    writer.Write(this.NodeInfo[i].NodeId);
                    writer.Write(this.NodeInfo[i].DriveId);
                    writer.Write(this.NodeInfo[i].DriveHardwareType);
                    writer.Write(this.NodeInfo[i].CommunicationChannel);
                    writer.Write(this.NodeInfo[i].BackplaneSlot);
                    writer.Write(this.NodeInfo[i].NumberOfChannels);
                    writer.Write(this.NodeInfo[i].FinalJobNumber);
                    writer.Write(this.NodeInfo[i].FinalUnitNumber);
                    writer.Write(this.NodeInfo[i].MainBoardRevision);
                    writer.Write(this.NodeInfo[i].ExpansionBoardRevision);
                    writer.Write(this.NodeInfo[i].AmplifierBoardRevision);
                    writer.Write(this.NodeInfo[i].PortNumber);
                    writer.Write(this.NodeInfo[i].ExportControlVersion);
                    writer.Write(this.NodeInfo[i].ControllerFamily);
                    writer.Write(this.NodeInfo[i].MainBoardOldestCompatibleFirmwareVersion);
                    writer.Write(this.NodeInfo[i].ExpansionBoardOldestCompatibleFirmwareVersion);
                    writer.Write(this.NodeInfo[i].AmplifierBoardOldestCompatibleFirmwareVersion);
                    writer.Write(this.NodeInfo[i].CurrentFirmwareVersion.Major);
                    writer.Write(this.NodeInfo[i].CurrentFirmwareVersion.Minor);
                    writer.Write(this.NodeInfo[i].CurrentFirmwareVersion.Patch);
                    writer.Write(this.NodeInfo[i].CurrentFirmwareVersion.Build);
                    // DriveHardwareTypeName_Length is written first as the prefix, and the bytes themselves
                    // follow.
                    writer.Write(this.NodeInfo[i].DriveHardwareTypeName_Length);
                    Garvaren.Automation1.Communication.SerializationHelper.SerializeArray(this.NodeInfo[i].DriveHardwareTypeName, (System.Byte serialize_value) =>
                    {
                        writer.Write(serialize_value);
                    });
                }

                writer.Write(this.CardInfo.ProtocolVersion.Major);
                writer.Write(this.CardInfo.ProtocolVersion.Minor);
                writer.Write(this.CardInfo.ProtocolVersion.Patch);
                writer.Write(this.CardInfo.ProtocolVersion.Build);
                writer.Write(this.CardInfo.FirmwareVersion.Major);
                writer.Write(this.CardInfo.FirmwareVersion.Minor);
                writer.Write(this.CardInfo.FirmwareVersion.Patch);
                writer.Write(this.CardInfo.FirmwareVersion.Build);
                writer.Write(this.CardInfo.CardRevision);
                writer.Write(this.CardInfo.ActiveLanes);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(8, 19, contextKey), data);
        }

        /// <summary>
        /// Each node costs 22 four-byte values (17 unsigned fields, four version parts and the
        /// name's length prefix) plus its name bytes, which is 88 + name length. Example: two nodes
        /// with 6- and 8-byte names give 4 + 94 + 96 + 40 = 234 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 0;
            result += 4;
            for (int i = 0; i < this.NodeInfo_Length; i++)
            {
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += 4;
                result += this.NodeInfo[i].DriveHardwareTypeName_Length;
            }

            // These are the ten fixed four-byte fields of the card record: eight version parts,
            // the revision and the active lane count.
            result += 4;
            result += 4;
            result += 4;
            result += 4;
            result += 4;
            result += 4;
            result += 4;
            result += 4;
            result += 4;
            result += 4;
            return result;
        }
    }

    /// <summary>
    /// Subcode 20 request carrying a node mask, a drive firmware image, a flag for whether to load
    /// the card and a card firmware image. Its reply is parsed as AsyncLoadAndBurnFirmwareResponse.
    /// </summary>
    public sealed class AsyncLoadAndBurnFirmwareRequest : Garvaren.Automation1.Communication.IRequest<AsyncLoadAndBurnFirmwareResponse>
    {
        /// <summary>
        /// Both images default to empty arrays. An empty image goes out as a zero length prefix
        /// with no bytes after it.
        /// </summary>
        public byte[] DriveFirmwareFileData { get; internal set; } = new byte[0];

        public byte[] CardFirmwareFileData { get; internal set; } = new byte[0];

        private AsyncLoadAndBurnFirmwareRequest()
        {
        }

        /// <summary>
        /// Stores the two arrays by reference, with no null checks. ToMessage reads their lengths,
        /// so both must be non-null before it is called.
        /// </summary>
        public AsyncLoadAndBurnFirmwareRequest(uint nodeMaskToLoad, byte[] driveFirmwareFileData, bool shouldLoadCard, byte[] cardFirmwareFileData)
        {
            this.NodeMaskToLoad = nodeMaskToLoad;
            this.DriveFirmwareFileData = driveFirmwareFileData;
            this.ShouldLoadCard = shouldLoadCard;
            this.CardFirmwareFileData = cardFirmwareFileData;
        }

        public uint NodeMaskToLoad { get; internal set; }

        internal int DriveFirmwareFileData_Length
        {
            get { return this.DriveFirmwareFileData.Length; }
        }

        public bool ShouldLoadCard { get; internal set; }

        internal int CardFirmwareFileData_Length
        {
            get { return this.CardFirmwareFileData.Length; }
        }

        /// <summary>
        /// Reads the mask, the drive image as a length-prefixed byte array, the flag byte and the
        /// card image, then requires the buffer to be fully consumed. A truncated image makes
        /// ReadByte throw at the end of the stream.
        /// </summary>
        internal static AsyncLoadAndBurnFirmwareRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 20)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            AsyncLoadAndBurnFirmwareRequest value = new AsyncLoadAndBurnFirmwareRequest();
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                value.NodeMaskToLoad = reader.ReadUInt32();
                // The length prefix sizes the array. DeserializeArray is then handed a callback
                // that reads one byte per call from the same reader.
                value.DriveFirmwareFileData = Garvaren.Automation1.Communication.SerializationHelper.CreateArray<System.Byte>(Garvaren.Automation1.Communication.SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0);
                Garvaren.Automation1.Communication.SerializationHelper.DeserializeArray<System.Byte>(value.DriveFirmwareFileData, () => reader.ReadByte());
                // Any nonzero byte reads as true and only 0 means false, so the 0xFF that
                // ToMessage writes and any other nonzero value are both accepted.
                if (reader.ReadByte() == 0)
                {
                    value.ShouldLoadCard = false;
                }
                else
                {
                    value.ShouldLoadCard = true;
                }

                // The card image is read even when ShouldLoadCard is false. The flag does not
                // change the layout, so the card image prefix is always present, even if it is
                // zero.
                value.CardFirmwareFileData = Garvaren.Automation1.Communication.SerializationHelper.CreateArray<System.Byte>(Garvaren.Automation1.Communication.SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0);
                Garvaren.Automation1.Communication.SerializationHelper.DeserializeArray<System.Byte>(value.CardFirmwareFileData, () => reader.ReadByte());
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return value;
        }

        /// <summary>
        /// The generic and non-generic CreateResponse both forward to the same parser, so callers
        /// get the same result through either interface.
        /// </summary>
        Garvaren.Automation1.Communication.Requests.Sequence.AsyncLoadAndBurnFirmwareResponse Garvaren.Automation1.Communication.IRequest<AsyncLoadAndBurnFirmwareResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return AsyncLoadAndBurnFirmwareResponse.CreateFrom(message);
        }

        Garvaren.Automation1.Communication.IResponse Garvaren.Automation1.Communication.IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return AsyncLoadAndBurnFirmwareResponse.CreateFrom(message);
        }

        /// <summary>
        /// The routing key repeats the opcode 8 and subcode 20 that CreateFrom checks, so a message
        /// produced here is accepted by CreateFrom.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message Garvaren.Automation1.Communication.IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(data)))
            {
                writer.Write(this.NodeMaskToLoad);
                writer.Write(this.DriveFirmwareFileData_Length);
                // SerializeArray gets a callback that writes one raw byte per element, so the
                // image bytes follow their prefix unchanged.
                Garvaren.Automation1.Communication.SerializationHelper.SerializeArray(this.DriveFirmwareFileData, (System.Byte serialize_value) =>
                {
                    writer.Write(serialize_value);
                });

                // The flag is written as a single byte, 0 for false and 0xFF for true, which is
                // why the size counts 1 byte for it.
                if (this.ShouldLoadCard == false)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)0xFF);
                }

                writer.Write(this.CardFirmwareFileData_Length);
                Garvaren.Automation1.Communication.SerializationHelper.SerializeArray(this.CardFirmwareFileData, (System.Byte serialize_value) =>
                {
                    writer.Write(serialize_value);
                });

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(8, 20, contextKey), data);
        }

        /// <summary>
        /// Example: a 1000-byte drive image and no card image give 4 (mask) + 4 (prefix) + 1000 + 1
        /// (flag) + 4 (prefix) + 0 = 1013 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 0;
            result += 4;
            result += 4;
            result += this.DriveFirmwareFileData_Length;
            result += 1;
            result += 4;
            result += this.CardFirmwareFileData_Length;
            return result;
        }
    }

    /// <summary>
    /// One-byte reply that uses the same opcode 8 and subcode 20 as the request, so the routing key
    /// alone does not tell the two apart. Which CreateFrom runs depends on the caller.
    /// </summary>
    public sealed class AsyncLoadAndBurnFirmwareResponse : Garvaren.Automation1.Communication.IResponse
    {
        private AsyncLoadAndBurnFirmwareResponse()
        {
        }

        public AsyncLoadAndBurnFirmwareResponse(bool isPcRestartNeeded)
        {
            this.IsPcRestartNeeded = isPcRestartNeeded;
        }

        public bool IsPcRestartNeeded { get; internal set; }

        /// <summary>
        /// The opcode and subcode checks match the request's. A request payload handed here passes
        /// the key check but fails the final length check, because the request payload is at least
        /// 13 bytes and only one is read.
        /// </summary>
        internal static AsyncLoadAndBurnFirmwareResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 20)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            AsyncLoadAndBurnFirmwareResponse value = new AsyncLoadAndBurnFirmwareResponse();
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                // As in the request, any nonzero byte means true. An empty payload makes ReadByte
                // throw before the length check is reached.
                if (reader.ReadByte() == 0)
                {
                    value.IsPcRestartNeeded = false;
                }
                else
                {
                    value.IsPcRestartNeeded = true;
                }

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return value;
        }

        Garvaren.Automation1.Communication.ClientServer.Message Garvaren.Automation1.Communication.IResponse.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(data)))
            {
                // Writes 0 or 0xFF, so the payload is always the single byte that
                // getMessageDataSize counts.
                if (this.IsPcRestartNeeded == false)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)0xFF);
                }

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(8, 20, contextKey), data);
        }

        /// <summary>
        /// One byte for the flag and nothing else.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 0;
            result += 1;
            return result;
        }
    }

    /// <summary>
    /// Subcode 21 event with a fixed 12-byte payload: the current load step as a 32-bit int,
    /// followed by the progress as an 8-byte double.
    /// </summary>
    public sealed class FirmwareProgressEvent : Garvaren.Automation1.Communication.IEvent
    {
        private FirmwareProgressEvent()
        {
        }

        public FirmwareProgressEvent(FirmwareLoadStep currentStep, double progress)
        {
            this.CurrentStep = currentStep;
            this.Progress = progress;
        }

        public FirmwareLoadStep CurrentStep { get; internal set; }

        public double Progress { get; internal set; }

        internal static FirmwareProgressEvent CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 21)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            FirmwareProgressEvent value = new FirmwareProgressEvent();
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                // The step is cast without checking that it is a defined FirmwareLoadStep, and
                // Progress is stored as read, with no range check.
                value.CurrentStep = (Garvaren.Automation1.Communication.FirmwareLoadStep)reader.ReadInt32();
                value.Progress = reader.ReadDouble();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return value;
        }

        /// <summary>
        /// CurrentStep is written as the enum's int value and Progress in BinaryWriter's 8-byte
        /// double form, in the same order the reader expects.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message Garvaren.Automation1.Communication.IEvent.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(data)))
            {
                writer.Write((int)this.CurrentStep);
                writer.Write(this.Progress);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(8, 21, contextKey), data);
        }

        /// <summary>
        /// 4 bytes for the step plus 8 for the double, 12 in all.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 0;
            result += 4;
            result += 8;
            return result;
        }
    }

    /// <summary>
    /// Subcode 26 event that reports the new controller state, the previous state and an error code
    /// and location. These are four 32-bit ints, 16 bytes in total.
    /// </summary>
    public sealed class ControllerStateChangeEvent : Garvaren.Automation1.Communication.IEvent
    {
        /// <summary>
        /// Created up front so CreateFrom can set Error.Code and Error.Location in place. The
        /// public constructor replaces it with the given object, which must be non-null for
        /// ToMessage.
        /// </summary>
        public ProtocolErrorData Error { get; internal set; } = new ProtocolErrorData();

        private ControllerStateChangeEvent()
        {
        }

        public ControllerStateChangeEvent(ControllerState currentState, ControllerState previousState, ProtocolErrorData error)
        {
            this.CurrentState = currentState;
            this.PreviousState = previousState;
            this.Error = error;
        }

        public ControllerState CurrentState { get; internal set; }

        public ControllerState PreviousState { get; internal set; }

        /// <summary>
        /// Reads exactly four ints. An event shorter than 16 bytes fails inside ReadInt32, and a
        /// longer one fails the final position check.
        /// </summary>
        internal static ControllerStateChangeEvent CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 26)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            ControllerStateChangeEvent value = new ControllerStateChangeEvent();
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                // The current state is read before the previous state. Both are plain ints on the
                // wire, so swapping these lines would silently exchange the two values.
                value.CurrentState = (Garvaren.Automation1.Communication.ControllerState)reader.ReadInt32();
                value.PreviousState = (Garvaren.Automation1.Communication.ControllerState)reader.ReadInt32();
                value.Error.Code = reader.ReadInt32();
                value.Error.Location = reader.ReadInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return value;
        }

        /// <summary>
        /// Writes the fields in the reader's order: current state, previous state, error code,
        /// error location.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message Garvaren.Automation1.Communication.IEvent.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(data)))
            {
                writer.Write((int)this.CurrentState);
                writer.Write((int)this.PreviousState);
                writer.Write(this.Error.Code);
                writer.Write(this.Error.Location);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(8, 26, contextKey), data);
        }

        /// <summary>
        /// Four 4-byte fields, two states plus the error code and location, make 16 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 0;
            result += 4;
            result += 4;
            result += 4;
            result += 4;
            return result;
        }
    }

    /// <summary>
    /// Subcode 30 request that sends one warning as its code and location, 8 bytes in all. The
    /// matching SetSmcWarningResponse carries no data.
    /// </summary>
    public sealed class SetSmcWarningRequest : Garvaren.Automation1.Communication.IRequest<SetSmcWarningResponse>
    {
        /// <summary>
        /// Created up front so CreateFrom can fill Code and Location without allocating. The
        /// constructor argument replaces it.
        /// </summary>
        public ProtocolErrorData WarningToSet { get; internal set; } = new ProtocolErrorData();

        private SetSmcWarningRequest()
        {
        }

        public SetSmcWarningRequest(ProtocolErrorData warningToSet)
        {
            this.WarningToSet = warningToSet;
        }

        /// <summary>
        /// The payload must be exactly 8 bytes: the warning code, then its location.
        /// </summary>
        internal static SetSmcWarningRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 30)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            SetSmcWarningRequest value = new SetSmcWarningRequest();
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                value.WarningToSet.Code = reader.ReadInt32();
                value.WarningToSet.Location = reader.ReadInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return value;
        }

        /// <summary>
        /// Both interface forms delegate to SetSmcWarningResponse.CreateFrom, which accepts only an
        /// empty payload under this same opcode and subcode.
        /// </summary>
        Garvaren.Automation1.Communication.Requests.Sequence.SetSmcWarningResponse Garvaren.Automation1.Communication.IRequest<SetSmcWarningResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return SetSmcWarningResponse.CreateFrom(message);
        }

        Garvaren.Automation1.Communication.IResponse Garvaren.Automation1.Communication.IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return SetSmcWarningResponse.CreateFrom(message);
        }

        /// <summary>
        /// The code goes out before the location, matching the order in CreateFrom.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message Garvaren.Automation1.Communication.IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(data)))
            {
                writer.Write(this.WarningToSet.Code);
                writer.Write(this.WarningToSet.Location);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(8, 30, contextKey), data);
        }

        /// <summary>
        /// Example: the code and location at 4 bytes each give 8, the only size this request ever
        /// has.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 0;
            result += 4;
            result += 4;
            return result;
        }
    }

    /// <summary>
    /// Empty acknowledgement under opcode 8, subcode 30. It has a public parameterless constructor
    /// because there are no fields to set.
    /// </summary>
    public sealed class SetSmcWarningResponse : Garvaren.Automation1.Communication.IResponse
    {
        public SetSmcWarningResponse()
        {
        }

        /// <summary>
        /// The routing key is still checked, so a reply under a different opcode or subcode fails
        /// instead of passing as an empty acknowledgement.
        /// </summary>
        internal static SetSmcWarningResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 30)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            SetSmcWarningResponse value = new SetSmcWarningResponse();
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                // Nothing is read, so the position stays 0 and any non-empty payload is rejected
                // here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return value;
        }

        Garvaren.Automation1.Communication.ClientServer.Message Garvaren.Automation1.Communication.IResponse.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(data)))
            {
                // Nothing is written, so the position stays 0, which matches the zero-length
                // buffer from getMessageDataSize, and the resulting message always has an empty
                // payload.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(8, 30, contextKey), data);
        }

        /// <summary>
        /// Returns 0, so ToMessage allocates an empty array.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 0;
            return result;
        }
    }
}
