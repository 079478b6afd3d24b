/*
 * Defines the binary message classes for the Smc opcode: an axis status response (subcode 42), and
 * request/response pairs for diagnostic data collection status (43), trigger mode (44), stop (45),
 * controller communication info (46), plus a reset request (48). Each class turns itself into a
 * Message in ToMessage and is rebuilt from one in a static CreateFrom. The payload starts with a
 * 4-byte version stamp, followed by the fields in a fixed order through BinaryWriter/BinaryReader.
 * A request and its response share the same subcode and version value. A request's CreateResponse
 * hands the reply Message to the matching response's CreateFrom, so the request type decides how
 * its answer is parsed.
 */
using System;
using System.IO;
using System.Collections.Concurrent;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// A response from the Motion Control API that provides axis I/O and status data
    /// </summary>

    public sealed class StatusGetAxisInfoResponse : IResponse
    {

        /// <summary>
        /// Starts as an empty array, so a fresh instance serializes as just the version stamp and a
        /// zero count (8 bytes) rather than dereferencing null.
        /// </summary>
        public ProtocolAxisData[] Data { get; internal set; } = new ProtocolAxisData[0];

        /// <summary>
        /// Used only by CreateFrom, which replaces Data with an array sized from the incoming
        /// buffer.
        /// </summary>
        private StatusGetAxisInfoResponse()
        {
        }

        /// <summary>
        /// Stores the caller's array reference directly, with no null check; ToMessage and
        /// Data_Length later read Data.Length, so a null here fails only when serializing.
        /// </summary>
        public StatusGetAxisInfoResponse(ProtocolAxisData[] data)
        {

            Data = data;
        }

        /// <summary>
        /// Shared count for the read loop, the write loop and the size calculation, so all three
        /// walk the same number of axis records.
        /// </summary>
        internal  int Data_Length { get { return Data.Length; } }

        /// <summary>
        /// Version stamp written first by ToMessage and compared first by CreateFrom; both ends
        /// must hold the same value, or every message of this type is rejected.
        /// </summary>
        internal static readonly int RequestVersion = 1760184609;

        /// <summary>
        /// Rebuilds the response from a Message. It first checks the routing key, then reads the
        /// payload in exactly the order ToMessage writes it, and finally requires that every byte
        /// was consumed.
        /// </summary>
        internal static StatusGetAxisInfoResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Rejects messages routed to another opcode before any payload bytes are touched.
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            // Subcode 42 identifies this message type and must match the literal used in ToMessage
            // below.
            if (message.RoutingKey.Subcode != 42)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new StatusGetAxisInfoResponse();
            // The reader wraps a MemoryStream over message.Data; disposing the reader at the end
            // of the block also disposes that stream.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {

                // A mismatched version aborts before any field is read. A payload shorter than 4
                // bytes makes ReadInt32 throw EndOfStreamException instead.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Reads the axis count, allocates the array and fills every slot with a new
                // ProtocolAxisData from the factory, so the loop below can assign fields in place
                // without null checks.
                response.Data = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => { return new ProtocolAxisData(); });

                // Each axis record is laid out contiguously. The field order here must match
                // ToMessage and getMessageDataSize exactly; moving one field in only one place
                // shifts every later value and breaks the final length check.
                for (int i1 = 0; i1 < response.Data_Length; i1++)
                {

                    // Thirteen 8-byte doubles come first, one per position, velocity, offset or
                    // conversion field, in this fixed order.
                    response.Data[i1].PositionFeedback = reader.ReadDouble();

                    response.Data[i1].PositionCommand = reader.ReadDouble();

                    response.Data[i1].PositionCalibration = reader.ReadDouble();

                    response.Data[i1].PositionCammingGearing = reader.ReadDouble();

                    response.Data[i1].PositionAuxiliary = reader.ReadDouble();

                    response.Data[i1].VelocityAverageCounts = reader.ReadDouble();

                    response.Data[i1].PositionCommandProgram = reader.ReadDouble();

                    response.Data[i1].FixtureOffset = reader.ReadDouble();

                    response.Data[i1].PositionEncoder = reader.ReadDouble();

                    response.Data[i1].TargetPosition = reader.ReadDouble();

                    response.Data[i1].RolloverDistance = reader.ReadDouble();

                    response.Data[i1].PositionConversionFactor = reader.ReadDouble();

                    response.Data[i1].VelocityAverage = reader.ReadDouble();

                    // Three status words follow as 4-byte unsigned values.
                    response.Data[i1].FaultStatus = reader.ReadUInt32();

                    response.Data[i1].DriveStatus = reader.ReadUInt32();

                    response.Data[i1].AxisStatus = reader.ReadUInt32();

                    // Two 4-byte singles follow, and the size calculation counts them as 4 bytes
                    // each.
                    response.Data[i1].CurrentFeedback = reader.ReadSingle();

                    response.Data[i1].CurrentCommand = reader.ReadSingle();

                    // Four one-byte fields follow; the reader consumes exactly one byte for each.
                    response.Data[i1].DominanceType = reader.ReadByte();

                    response.Data[i1].NumberOfDecimals = reader.ReadByte();

                    response.Data[i1].UnitsMode = reader.ReadByte();

                    response.Data[i1].MinutesMode = reader.ReadByte();

                    // The analog inputs form a nested, length-prefixed array. CreateArray sizes it
                    // from the count and fills it with zeros, then DeserializeArray overwrites
                    // each element with one ReadDouble in order, so different axes may carry
                    // different numbers of inputs.
                    response.Data[i1].IoData.AnalogIn = SerializationHelper.CreateArray<double>(SerializationHelper.ReadArrayLength(reader, 8), ()=>{ return 0.0; });
                    SerializationHelper.DeserializeArray(response.Data[i1].IoData.AnalogIn, () => { return reader.ReadDouble(); });

                    // Four 2-byte unsigned words follow, matching the 2-byte entries in the size
                    // calculation.
                    response.Data[i1].IoData.BinaryIn = reader.ReadUInt16();

                    response.Data[i1].IoData.BinaryOut = reader.ReadUInt16();

                    response.Data[i1].IoData.ExpBinaryIn = reader.ReadUInt16();

                    response.Data[i1].IoData.ExpBinaryOut = reader.ReadUInt16();

                    response.Data[i1].GantryMarkerDifference = reader.ReadDouble();

                    // StoStatus is the last field of each axis record; the next record, if any,
                    // starts right after it.
                    response.Data[i1].StoStatus = reader.ReadUInt32();
                }

                // Trailing bytes after the last record mean the sender used a different layout;
                // they are rejected rather than ignored. A short buffer would already have thrown
                // EndOfStreamException during the reads.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }

        /// <summary>
        /// Serializes into a buffer sized in advance by getMessageDataSize. A MemoryStream built
        /// over a byte array cannot grow, so writing past the end throws NotSupportedException,
        /// while writing too little is caught by the check at the end.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                // The count is written as a 4-byte int because Data_Length is an int, which
                // matches the second 4 bytes counted in getMessageDataSize.
                writer.Write(Data_Length);

                // Writes each axis in the same field order that CreateFrom reads.
                for (int i1 = 0; i1 < Data_Length; i1++)
                {

                    writer.Write(Data[i1].PositionFeedback);

                    writer.Write(Data[i1].PositionCommand);

                    writer.Write(Data[i1].PositionCalibration);

                    writer.Write(Data[i1].PositionCammingGearing);

                    writer.Write(Data[i1].PositionAuxiliary);

                    writer.Write(Data[i1].VelocityAverageCounts);

                    writer.Write(Data[i1].PositionCommandProgram);

                    writer.Write(Data[i1].FixtureOffset);

                    writer.Write(Data[i1].PositionEncoder);

                    writer.Write(Data[i1].TargetPosition);

                    writer.Write(Data[i1].RolloverDistance);

                    writer.Write(Data[i1].PositionConversionFactor);

                    writer.Write(Data[i1].VelocityAverage);

                    writer.Write(Data[i1].FaultStatus);

                    writer.Write(Data[i1].DriveStatus);

                    writer.Write(Data[i1].AxisStatus);

                    writer.Write(Data[i1].CurrentFeedback);

                    writer.Write(Data[i1].CurrentCommand);

                    // These four values take one byte each in the size calculation and in
                    // CreateFrom. Their property types therefore select the one-byte Write
                    // overload, and changing those types would change the layout.
                    writer.Write(Data[i1].DominanceType);

                    writer.Write(Data[i1].NumberOfDecimals);

                    writer.Write(Data[i1].UnitsMode);

                    writer.Write(Data[i1].MinutesMode);

                    // The analog count is written before the elements so the reader can size its
                    // array; SerializeArray then writes each double through the callback, in index
                    // order.
                    writer.Write(Data[i1].IoData.AnalogIn_Length);
                    SerializationHelper.SerializeArray(Data[i1].IoData.AnalogIn, (serialize_value) => { writer.Write(serialize_value); });

                    writer.Write(Data[i1].IoData.BinaryIn);

                    writer.Write(Data[i1].IoData.BinaryOut);

                    writer.Write(Data[i1].IoData.ExpBinaryIn);

                    writer.Write(Data[i1].IoData.ExpBinaryOut);

                    writer.Write(Data[i1].GantryMarkerDifference);

                    writer.Write(Data[i1].StoStatus);
                }

                // Catches a size calculation that overestimates the payload. That case would
                // otherwise leave zero bytes at the end, and CreateFrom on the other side would
                // reject them.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // The routing key carries opcode Smc, subcode 42, and the caller's context key
            // unchanged.
            return new Message(new RoutingKey((int)Opcode.Smc, 42, contextKey), data);
        }

        /// <summary>
        /// Computes the exact payload size: 8 header bytes, plus 152 fixed bytes per axis, plus 8
        /// bytes per analog input. For example, one axis with 4 analog inputs gives 8 + 152 + 32 =
        /// 192 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            // 4 bytes for the version stamp, followed by 4 bytes for the axis count.
            int result = 4;
            result += 4;
            for (int i1 = 0; i1 < Data_Length; i1++)
            {
                result += 8; // Data_i1_.PositionFeedback 
                result += 8; // Data_i1_.PositionCommand 
                result += 8; // Data_i1_.PositionCalibration 
                result += 8; // Data_i1_.PositionCammingGearing 
                result += 8; // Data_i1_.PositionAuxiliary 
                result += 8; // Data_i1_.VelocityAverageCounts 
                result += 8; // Data_i1_.PositionCommandProgram 
                result += 8; // Data_i1_.FixtureOffset 
                result += 8; // Data_i1_.PositionEncoder 
                result += 8; // Data_i1_.TargetPosition 
                result += 8; // Data_i1_.RolloverDistance 
                result += 8; // Data_i1_.PositionConversionFactor 
                result += 8; // Data_i1_.VelocityAverage 
                result += 4; // Data_i1_.FaultStatus 
                result += 4; // Data_i1_.DriveStatus 
                result += 4; // Data_i1_.AxisStatus 
                result += 4; // Data_i1_.CurrentFeedback 
                result += 4; // Data_i1_.CurrentCommand 
                result += 1; // Data_i1_.DominanceType 
                result += 1; // Data_i1_.NumberOfDecimals 
                result += 1; // Data_i1_.UnitsMode 
                result += 1; // Data_i1_.MinutesMode 
                result += 4; // Data_i1_.IoData.AnalogIn_Length
                // Eight bytes for each analog input double, so this part varies per axis.
                result += 8 * Data[i1].IoData.AnalogIn_Length; // Data_i1_.IoData.AnalogIn 
                result += 2; // Data_i1_.IoData.BinaryIn 
                result += 2; // Data_i1_.IoData.BinaryOut 
                result += 2; // Data_i1_.IoData.ExpBinaryIn 
                result += 2; // Data_i1_.IoData.ExpBinaryOut 
                result += 8; // Data_i1_.GantryMarkerDifference 
                result += 4; // Data_i1_.StoStatus 
            }
            return result;
        }
}

    /// <summary>
    /// Request the current status of the diagnostic waveform collection
    /// </summary>
    public sealed class DataCollectionGetStatusRequest : IRequest<DataCollectionGetStatusResponse>
    {
        /// <summary>
        /// This request carries no fields; its whole payload is the 4-byte version stamp.
        /// </summary>
        public DataCollectionGetStatusRequest()
        {
        }

        /// <summary>
        /// Same value as DataCollectionGetStatusResponse.RequestVersion; each side checks it
        /// independently when parsing.
        /// </summary>
        internal static readonly int RequestVersion = 479053909;

        /// <summary>
        /// Validates opcode and subcode 43, then requires a payload of exactly the 4-byte version
        /// stamp.
        /// </summary>
        internal static DataCollectionGetStatusRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 43)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new DataCollectionGetStatusRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {

                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // With no fields, any byte beyond the version stamp makes the payload invalid.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// The typed and untyped CreateResponse implementations both delegate to the same
        /// CreateFrom, so callers get the same parsing and checks either way.
        /// </summary>
        DataCollectionGetStatusResponse IRequest<DataCollectionGetStatusResponse>.CreateResponse(Message message)
        {
            return DataCollectionGetStatusResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message) 
        {
            return DataCollectionGetStatusResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes only the version stamp into a 4-byte buffer and routes it with subcode 43.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Smc, 43, contextKey), data);
        }

        /// <summary>
        /// The payload is just the 4-byte version stamp.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 4;
            return result;
        }
    }

    /// <summary>
    /// Responds to the current status of the diagnostic waveform collection
    /// </summary>
    public sealed class DataCollectionGetStatusResponse : IResponse
    {
        /// <summary>
        /// Used only by CreateFrom, which writes the fields of the default Status instance.
        /// </summary>
        private DataCollectionGetStatusResponse()
        {
        }

        /// <summary>
        /// Stores the given status object by reference; ToMessage reads its five fields later.
        /// </summary>
        public DataCollectionGetStatusResponse(DataCollectionStatus status)
        {
            Status = status;

        }

        /// <summary>
        /// Defaults to a new instance because CreateFrom assigns the fields of Status directly
        /// instead of creating a new object.
        /// </summary>
        public DataCollectionStatus Status { get; internal set; } = new DataCollectionStatus();

        /// <summary>
        /// Must equal DataCollectionGetStatusRequest.RequestVersion and the value held by the peer,
        /// or CreateFrom rejects the reply.
        /// </summary>
        internal static readonly int RequestVersion = 479053909;

        /// <summary>
        /// Checks routing for subcode 43 and the version, then reads five 4-byte unsigned values
        /// into Status, making a 24-byte payload.
        /// </summary>
        internal static DataCollectionGetStatusResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 43)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new DataCollectionGetStatusResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {

                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The order is Allocated, Collected, Retrieved, ScopeTrigId, StatusMask. ToMessage
                // and getMessageDataSize follow the same order.
                response.Status.Allocated = reader.ReadUInt32();

                response.Status.Collected = reader.ReadUInt32();

                response.Status.Retrieved = reader.ReadUInt32();

                response.Status.ScopeTrigId = reader.ReadUInt32();

                response.Status.StatusMask = reader.ReadUInt32();

                // A payload longer than 24 bytes is rejected here; a shorter one already failed in
                // a ReadUInt32 call.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }

        /// <summary>
        /// Writes the version stamp and the five status values into a 24-byte buffer and routes it
        /// with subcode 43.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                writer.Write(Status.Allocated);

                writer.Write(Status.Collected);

                writer.Write(Status.Retrieved);

                writer.Write(Status.ScopeTrigId);

                writer.Write(Status.StatusMask);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Smc, 43, contextKey), data);
        }

        /// <summary>
        /// 4 bytes for the version plus 5 × 4 bytes for the status values gives 24 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 4;
            result += sizeof(UInt32); // Status.Allocated
            result += sizeof(UInt32); // Status.Collected
            result += sizeof(UInt32); // Status.Retrieved
            result += sizeof(UInt32); // Status.ScopeTrigId
            result += sizeof(UInt32); // Status.StatusMask
            return result;
        }
    }

    /// <summary>
    /// Request that diagnostic waveform collection be manually triggered
    /// </summary>
    public sealed class DataCollectionSetTriggerModeRequest : IRequest<DataCollectionSetTriggerModeResponse>
    {
        /// <summary>
        /// Used only by CreateFrom, which sets TriggerMode from the payload.
        /// </summary>
        private DataCollectionSetTriggerModeRequest()
        {
        }

        /// <summary>
        /// Any uint is accepted; no range check is made here or when the value is serialized.
        /// </summary>
        public DataCollectionSetTriggerModeRequest(uint triggerMode)
        {
            TriggerMode = triggerMode;

        }

        public uint TriggerMode { get; internal set; }

        /// <summary>
        /// Shared with DataCollectionSetTriggerModeResponse; both must match the peer's value.
        /// </summary>
        internal static readonly int RequestVersion = -1245896932;

        /// <summary>
        /// Accepts only subcode 44 with a payload of the version stamp followed by one 4-byte
        /// unsigned trigger mode, 8 bytes in all.
        /// </summary>
        internal static DataCollectionSetTriggerModeRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 44)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new DataCollectionSetTriggerModeRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {

                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Read as a raw 4-byte unsigned value, with no check against known modes.
                request.TriggerMode = reader.ReadUInt32();

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        DataCollectionSetTriggerModeResponse IRequest<DataCollectionSetTriggerModeResponse>.CreateResponse(Message message)
        {
            return DataCollectionSetTriggerModeResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message) 
        {
            return DataCollectionSetTriggerModeResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the version and TriggerMode into an 8-byte buffer and routes it with subcode 44.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                writer.Write(TriggerMode);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Smc, 44, contextKey), data);
        }

        /// <summary>
        /// 4 bytes for the version plus 4 for TriggerMode gives 8 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 4;
            result += sizeof(UInt32); // TriggerMode
            return result;
        }
    }

    /// <summary>
    /// Responds that diagnostic waveform collection has been manually triggered
    /// </summary>
    public sealed class DataCollectionSetTriggerModeResponse : IResponse
    {
        /// <summary>
        /// An acknowledgement with no fields, so a public parameterless constructor is enough to
        /// build it.
        /// </summary>
        public DataCollectionSetTriggerModeResponse()
        {
        }

        /// <summary>
        /// Same value as the request's RequestVersion, so the pair is versioned together.
        /// </summary>
        internal static readonly int RequestVersion = -1245896932;

        /// <summary>
        /// Validates routing for subcode 44 and accepts only a 4-byte payload containing the
        /// matching version.
        /// </summary>
        internal static DataCollectionSetTriggerModeResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 44)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new DataCollectionSetTriggerModeResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {

                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any extra bytes after the version mean the reply does not match this empty
                // layout.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }

        /// <summary>
        /// Produces a 4-byte payload holding only the version stamp, routed with subcode 44.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Smc, 44, contextKey), data);
        }

        /// <summary>
        /// No fields, so the size is just the version stamp.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 4;
            return result;
        }
    }

    /// <summary>
    /// Request that diagnostic waveform collection be manually stopped
    /// </summary>
    public sealed class DataCollectionStopRequest : IRequest<DataCollectionStopResponse>
    {
        /// <summary>
        /// Takes no parameters; the request is identified by its routing subcode and version alone.
        /// </summary>
        public DataCollectionStopRequest()
        {
        }

        /// <summary>
        /// Shared with DataCollectionStopResponse; a change on one side must be made on the other
        /// and on the peer.
        /// </summary>
        internal static readonly int RequestVersion = -1522204451;

        /// <summary>
        /// Requires opcode Smc, subcode 45, and a payload of exactly the 4-byte version stamp.
        /// </summary>
        internal static DataCollectionStopRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 45)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new DataCollectionStopRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {

                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Rejects any byte beyond the version, since this request defines no fields.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Both interface paths parse the reply through DataCollectionStopResponse.CreateFrom, so
        /// they share its checks.
        /// </summary>
        DataCollectionStopResponse IRequest<DataCollectionStopResponse>.CreateResponse(Message message)
        {
            return DataCollectionStopResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message) 
        {
            return DataCollectionStopResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes only the version stamp and routes it with subcode 45.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Smc, 45, contextKey), data);
        }

        /// <summary>
        /// The payload is just the version stamp, 4 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 4;
            return result;
        }
    }

    /// <summary>
    /// Responds that diagnostic waveform collection has been manually stopped
    /// </summary>
    public sealed class DataCollectionStopResponse : IResponse
    {
        /// <summary>
        /// A field-less acknowledgement for subcode 45; its payload is only the version stamp.
        /// </summary>
        public DataCollectionStopResponse()
        {
        }

        internal static readonly int RequestVersion = -1522204451;

        /// <summary>
        /// Validates routing and version the same way the request does, and rejects trailing bytes.
        /// </summary>
        internal static DataCollectionStopResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 45)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new DataCollectionStopResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {

                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }

        /// <summary>
        /// Builds a 4-byte payload and routes it with subcode 45 and the caller's context key.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Smc, 45, contextKey), data);
        }

        private int getMessageDataSize()
        {
            int result = 4;
            return result;
        }
    }

    /// <summary>
    /// Request the hardware communication mode and settings on the controller
    /// </summary>
    public sealed class InfoGetCurrentHyperWireCardInfoRequest : IRequest<InfoGetCurrentHyperWireCardInfoResponse>
    {
        /// <summary>
        /// Carries no parameters; the payload is just the version stamp.
        /// </summary>
        public InfoGetCurrentHyperWireCardInfoRequest()
        {
        }

        /// <summary>
        /// Shared with InfoGetCurrentHyperWireCardInfoResponse; both ends compare it before reading
        /// anything else.
        /// </summary>
        internal static readonly int RequestVersion = -1632286777;

        /// <summary>
        /// Requires subcode 46 and a payload of exactly the 4-byte version stamp.
        /// </summary>
        internal static InfoGetCurrentHyperWireCardInfoRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 46)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new InfoGetCurrentHyperWireCardInfoRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {

                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Both CreateResponse implementations delegate to the response's CreateFrom, so typed and
        /// untyped callers parse replies the same way.
        /// </summary>
        InfoGetCurrentHyperWireCardInfoResponse IRequest<InfoGetCurrentHyperWireCardInfoResponse>.CreateResponse(Message message)
        {
            return InfoGetCurrentHyperWireCardInfoResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message) 
        {
            return InfoGetCurrentHyperWireCardInfoResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the version only and routes it with subcode 46.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Smc, 46, contextKey), data);
        }

        /// <summary>
        /// The payload is just the version stamp, 4 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 4;
            return result;
        }
    }

    /// <summary>
    /// Responds with the hardware communication mode and settings on the controller
    /// </summary>
    public sealed class InfoGetCurrentHyperWireCardInfoResponse : IResponse
    {
        /// <summary>
        /// Used only by CreateFrom, which fills the three default sub-objects in place and sets
        /// CommunicationType.
        /// </summary>
        private InfoGetCurrentHyperWireCardInfoResponse()
        {
        }

        /// <summary>
        /// Stores each argument by reference; ToMessage later reads fields from PciConfig,
        /// FirmwareVersion and ProtocolVersion, so they are expected to be set.
        /// </summary>
        public InfoGetCurrentHyperWireCardInfoResponse(ProtocolDriveCommunicationType communicationType, PciCommunicationsConfig pciConfig, SoftwareVersion firmwareVersion, SoftwareVersion protocolVersion)
        {
            CommunicationType = communicationType;

            PciConfig = pciConfig;

            FirmwareVersion = firmwareVersion;

            ProtocolVersion = protocolVersion;
        }

        /// <summary>
        /// No initializer, so an instance made by the private constructor holds the enum's default
        /// value until CreateFrom assigns it.
        /// </summary>
        public ProtocolDriveCommunicationType CommunicationType { get; internal set; }

        /// <summary>
        /// These three default instances let CreateFrom assign their fields directly instead of
        /// creating new objects.
        /// </summary>
        public PciCommunicationsConfig PciConfig { get; internal set; } = new PciCommunicationsConfig();

        public SoftwareVersion FirmwareVersion { get; internal set; } = new SoftwareVersion();

        public SoftwareVersion ProtocolVersion { get; internal set; } = new SoftwareVersion();

        /// <summary>
        /// Must equal the request's RequestVersion and the peer's value for this reply to be
        /// accepted.
        /// </summary>
        internal static readonly int RequestVersion = -1632286777;

        /// <summary>
        /// Checks routing for subcode 46 and the version, then reads a 60-byte payload: the enum as
        /// Int32, five PCI values, and two four-part versions.
        /// </summary>
        internal static InfoGetCurrentHyperWireCardInfoResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 46)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new InfoGetCurrentHyperWireCardInfoResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {

                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Casting an int to an enum does not check the value, so an unknown number is kept
                // as is rather than rejected.
                response.CommunicationType = (ProtocolDriveCommunicationType)reader.ReadInt32();

                // The five PCI identifiers are read as 4-byte unsigned values in the order vendor,
                // device, bus, device number, function.
                response.PciConfig.VendorId = reader.ReadUInt32();

                response.PciConfig.DeviceId = reader.ReadUInt32();

                response.PciConfig.BusNumber = reader.ReadUInt32();

                response.PciConfig.DeviceNumber = reader.ReadUInt32();

                response.PciConfig.FunctionNumber = reader.ReadUInt32();

                // Each version is four signed 4-byte parts in the order Major, Minor, Patch,
                // Build, with firmware before protocol.
                response.FirmwareVersion.Major = reader.ReadInt32();

                response.FirmwareVersion.Minor = reader.ReadInt32();

                response.FirmwareVersion.Patch = reader.ReadInt32();

                response.FirmwareVersion.Build = reader.ReadInt32();

                response.ProtocolVersion.Major = reader.ReadInt32();

                response.ProtocolVersion.Minor = reader.ReadInt32();

                response.ProtocolVersion.Patch = reader.ReadInt32();

                response.ProtocolVersion.Build = reader.ReadInt32();

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }

        /// <summary>
        /// Writes the same 60-byte layout that CreateFrom reads, routed with subcode 46.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                // The enum is cast to Int32 so it takes exactly 4 bytes, matching the ReadInt32 in
                // CreateFrom.
                writer.Write((Int32)CommunicationType);

                writer.Write(PciConfig.VendorId);

                writer.Write(PciConfig.DeviceId);

                writer.Write(PciConfig.BusNumber);

                writer.Write(PciConfig.DeviceNumber);

                writer.Write(PciConfig.FunctionNumber);

                writer.Write(FirmwareVersion.Major);

                writer.Write(FirmwareVersion.Minor);

                writer.Write(FirmwareVersion.Patch);

                writer.Write(FirmwareVersion.Build);

                writer.Write(ProtocolVersion.Major);

                writer.Write(ProtocolVersion.Minor);

                writer.Write(ProtocolVersion.Patch);

                writer.Write(ProtocolVersion.Build);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Smc, 46, contextKey), data);
        }

        /// <summary>
        /// 4 for the version + 4 for the type + 5 × 4 for the PCI values + 8 × 4 for the two
        /// versions gives 60 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 4;
            result += sizeof(Int32); // CommunicationType
            result += sizeof(UInt32); // PciConfig.VendorId
            result += sizeof(UInt32); // PciConfig.DeviceId
            result += sizeof(UInt32); // PciConfig.BusNumber
            result += sizeof(UInt32); // PciConfig.DeviceNumber
            result += sizeof(UInt32); // PciConfig.FunctionNumber
            result += sizeof(Int32); // FirmwareVersion.Major
            result += sizeof(Int32); // FirmwareVersion.Minor
            result += sizeof(Int32); // FirmwareVersion.Patch
            result += sizeof(Int32); // FirmwareVersion.Build
            result += sizeof(Int32); // ProtocolVersion.Major
            result += sizeof(Int32); // ProtocolVersion.Minor
            result += sizeof(Int32); // ProtocolVersion.Patch
            result += sizeof(Int32); // ProtocolVersion.Build
            return result;
        }
    }

    /// <summary>
    /// Request the reset an axis or all axes in the system
    /// </summary>
    public sealed class ResetRequest : IRequest<ResetResponse>
    {
        /// <summary>
        /// Used only by CreateFrom, which sets Mode from the payload.
        /// </summary>
        private ResetRequest()
        {
        }

        /// <summary>
        /// The mode is stored unchecked; whether it resets one axis or all of them is decided by
        /// the receiver.
        /// </summary>
        public ResetRequest(SmcResetMode mode)
        {
            Mode = mode;
        }

        public SmcResetMode Mode { get; internal set; }

        /// <summary>
        /// Checked before Mode is read, so a peer with a different layout is rejected before the
        /// mode is interpreted.
        /// </summary>
        internal static readonly int RequestVersion = -1590862258;

        /// <summary>
        /// Accepts subcode 48 with an 8-byte payload: the version stamp, then the mode as a 4-byte
        /// int.
        /// </summary>
        internal static ResetRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 48)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {

                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The int is cast straight to SmcResetMode, so values outside the declared members
                // pass through unchanged.
                request.Mode = (SmcResetMode)reader.ReadInt32();

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        ResetResponse IRequest<ResetResponse>.CreateResponse(Message message)
        {
            return ResetResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message) 
        {
            return ResetResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the version and the mode as Int32 into an 8-byte buffer, routed with subcode 48.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                // The explicit Int32 cast fixes the field at 4 bytes, matching ReadInt32 on the
                // receiving side.
                writer.Write((Int32)Mode);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Smc, 48, contextKey), data);
        }

        /// <summary>
        /// 4 bytes for the version plus 4 for Mode gives 8 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 4;
            result += sizeof(Int32); // Mode
            return result;
        }
    }
}
