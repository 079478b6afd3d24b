/*
 * Converts commands for virtual drive setup, drive memory reads and writes by axis, core and
 * address, and flash parameter get, set and commit into Message payloads, and parses them back.
 * Each class writes a four-byte version first and then its fields in a fixed order. A request's
 * ToMessage sizes a byte array with getMessageDataSize, fills it with a BinaryWriter, and wraps it
 * in a RoutingKey that carries the Smc opcode, the command's subcode and the caller's context key.
 * CreateFrom checks the message for null, then the opcode and the subcode, then the version. It
 * reads the fields in the same order and rejects any buffer that is not used up exactly. A
 * request's CreateResponse passes the reply message to the paired response's CreateFrom, so a
 * request class and its response class carry the same version value.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Holds an axis mask and two variable-length arrays. On the wire the version comes first, then
    /// the mask, then each array as a four-byte count followed by four bytes per element.
    /// </summary>
    public sealed class ResetSetVirtualDriveConfigurationRequest : IRequest<ResetSetVirtualDriveConfigurationResponse>
    {
        /// <summary>
        /// Written as the first four bytes of every payload and compared on read, so a message
        /// whose leading value differs is refused before any field is read. The response class
        /// holds the same number, so replies to this command are checked against the same value.
        /// </summary>
        internal static readonly int RequestVersion = 1849369171;

        /// <summary>
        /// Both arrays start empty, so an instance made by the private constructor reports length 0
        /// until CreateFrom replaces them with the arrays it reads.
        /// </summary>
        public UInt32[] VirtualDriveTypes { get; internal set; } = {};
        public Int32[] VirtualDriveStartingAxes { get; internal set; } = {};

        /// <summary>
        /// Called only from CreateFrom, which fills every property through its internal setter
        /// after reading the payload.
        /// </summary>
        private ResetSetVirtualDriveConfigurationRequest()
        {
        }

        /// <summary>
        /// The arrays are stored by reference, not copied, so a caller's later changes to them show
        /// up in the next ToMessage. The two arrays are sized independently, and nothing here
        /// requires their lengths to match.
        /// </summary>
        public ResetSetVirtualDriveConfigurationRequest(
            UInt32 axisMask,
            UInt32[] virtualDriveTypes,
            Int32[] virtualDriveStartingAxes)
        {
            AxisMask = axisMask;
            VirtualDriveTypes = virtualDriveTypes;
            VirtualDriveStartingAxes = virtualDriveStartingAxes;
        }

        /// <summary>
        /// Serialized right after the version, at byte offset 4. Its bits are passed through with
        /// no check on which ones are set.
        /// </summary>
        public UInt32 AxisMask { get; internal set; }


        /// <summary>
        /// Supplies both the count written ahead of the array and the term in getMessageDataSize,
        /// so for a given array the buffer size and the written bytes agree.
        /// </summary>
        internal int VirtualDriveTypes_Length
        {
            get
            {
                return VirtualDriveTypes.Length;
            }
        }

        /// <summary>
        /// Plays the same role for the second array. Its count is written separately and does not
        /// depend on the first array's length.
        /// </summary>
        internal int VirtualDriveStartingAxes_Length
        {
            get
            {
                return VirtualDriveStartingAxes.Length;
            }
        }

        /// <summary>
        /// Rebuilds a request from a received message by reading fields in the same order that
        /// ToMessage writes them, with no bytes allowed to remain at the end.
        /// </summary>
        internal static ResetSetVirtualDriveConfigurationRequest CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // The opcode and subcode are checked before the payload is touched, so a message for
            // another command fails here instead of being decoded with the wrong layout.
            if(message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if(message.RoutingKey.Subcode != (int)SmcSubcode.ResetSetVirtualDriveConfiguration)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            ResetSetVirtualDriveConfigurationRequest request = new ResetSetVirtualDriveConfigurationRequest();
            // BinaryReader reads little-endian values from the message bytes. Running out of data
            // throws EndOfStreamException, while the position check below catches bytes that are
            // left over.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if(version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                request.AxisMask = reader.ReadUInt32();

                // The count is read first and used to allocate the array, then each element is
                // read into it. The 4 passed with the count equals the per-element width that
                // getMessageDataSize uses for this array.
                request.VirtualDriveTypes = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 4), () => { return default(UInt32); });
                SerializationHelper.DeserializeArray(request.VirtualDriveTypes, () => { return reader.ReadUInt32(); });
                // The second array is read only after the first has been fully consumed, so a
                // wrong count for the first array moves every value that follows it.
                request.VirtualDriveStartingAxes = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 4), () => { return default(Int32); });
                SerializationHelper.DeserializeArray(request.VirtualDriveStartingAxes, () => { return reader.ReadInt32(); });

                // The check requires an exact match, not just enough bytes. A payload of 40 bytes
                // whose fields account for only 36 is rejected even though every field was read.
                if(reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse implementations call the same factory, so a caller holding either
        /// the generic or the non-generic interface gets a response parsed in the same way.
        /// </summary>
        ResetSetVirtualDriveConfigurationResponse IRequest<ResetSetVirtualDriveConfigurationResponse>.CreateResponse(Message message)
        {
            return ResetSetVirtualDriveConfigurationResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return ResetSetVirtualDriveConfigurationResponse.CreateFrom(message);
        }

        /// <summary>
        /// The buffer is allocated at its final size up front. A MemoryStream over an existing
        /// array cannot grow, so a write past the computed size throws, and the position check
        /// below catches a size that was too large.
        /// </summary>
        Message IRequest.ToMessage(Int32 contextKey)
        {
            var messageData = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                // The write order must match both the read order in CreateFrom and the terms in
                // getMessageDataSize; changing one without the others breaks decoding on the
                // receiving side.
                writer.Write(RequestVersion);
                writer.Write(AxisMask);

                // Each count goes just before its elements so the reader can allocate the array.
                // With 2 drive types and 3 starting axes the payload is 4+4+4+8+4+12 = 36 bytes.
                writer.Write(VirtualDriveTypes_Length);
                SerializationHelper.SerializeArray(VirtualDriveTypes, (serialize_value) => { writer.Write(serialize_value); });
                writer.Write(VirtualDriveStartingAxes_Length);
                SerializationHelper.SerializeArray(VirtualDriveStartingAxes, (serialize_value) => { writer.Write(serialize_value); });

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The context key travels in the routing key, not in the payload, so it adds nothing
            // to the buffer size.
            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.ResetSetVirtualDriveConfiguration, contextKey), messageData);
        }

        /// <summary>
        /// Adds the fixed four-byte fields to four bytes per array element. With both arrays empty
        /// the total is 16.
        /// </summary>
        private int getMessageDataSize()
        {
            return
                4 + // RequestVersion
                4 + // AxisMask

                4 + // VirtualDriveTypes_Length
                4 * VirtualDriveTypes_Length + // VirtualDriveTypes 
                4 + // VirtualDriveStartingAxes_Length
                4 * VirtualDriveStartingAxes_Length; // VirtualDriveStartingAxes 
        }
    }

    /// <summary>
    /// Acknowledges the virtual drive command with a payload that holds nothing but the version
    /// value.
    /// </summary>
    public sealed class ResetSetVirtualDriveConfigurationResponse : IResponse
    {
        internal static readonly int RequestVersion = 1849369171;

        /// <summary>
        /// Public because the response has no fields for a constructor to fill.
        /// </summary>
        public ResetSetVirtualDriveConfigurationResponse()
        {
        }

        /// <summary>
        /// With no fields, a message is accepted only if it passes the routing checks, matches the
        /// version, and is exactly four bytes long. A shorter payload fails on the version read,
        /// and a longer one fails the trailing check.
        /// </summary>
        internal static ResetSetVirtualDriveConfigurationResponse CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if(message.RoutingKey.Subcode != (int)SmcSubcode.ResetSetVirtualDriveConfiguration)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            ResetSetVirtualDriveConfigurationResponse response = new ResetSetVirtualDriveConfigurationResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if(version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if(reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Produces a four-byte payload tagged with the same subcode as the request, which lets the
        /// request's CreateResponse parse it.
        /// </summary>
        Message IResponse.ToMessage(Int32 contextKey)
        {
            var messageData = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.ResetSetVirtualDriveConfiguration, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            return
                4; // RequestVersion
        }
    }

    /// <summary>
    /// Carries four UInt32 fields in a fixed 20-byte payload. The matching reply type carries a
    /// counted byte array.
    /// </summary>
    public sealed class DriveMemoryReadRequest : IRequest<DriveMemoryReadResponse>
    {
        /// <summary>
        /// Differs from every other command's version value in this file, so a payload for another
        /// command is refused at the version check even if its routing key were wrong.
        /// </summary>
        internal static readonly int RequestVersion = 1019999303;

        private DriveMemoryReadRequest()
        {
        }

        /// <summary>
        /// None of the values is checked here. ReadSize is sent as a plain number and does not size
        /// any local buffer.
        /// </summary>
        public DriveMemoryReadRequest(
            UInt32 axis,
            UInt32 core,
            UInt32 address,
            UInt32 readSize)
        {
            Axis = axis;
            Core = core;
            Address = address;
            ReadSize = readSize;
        }

        public UInt32 Axis { get; internal set; }
        public UInt32 Core { get; internal set; }
        public UInt32 Address { get; internal set; }
        public UInt32 ReadSize { get; internal set; }

        internal static DriveMemoryReadRequest CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if(message.RoutingKey.Subcode != (int)SmcSubcode.DriveMemoryRead)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            DriveMemoryReadRequest request = new DriveMemoryReadRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if(version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // All four fields are UInt32 of the same width, so swapping two of these reads
                // would give no error, only swapped values. Their order must stay the same as in
                // ToMessage.
                request.Axis = reader.ReadUInt32();
                request.Core = reader.ReadUInt32();
                request.Address = reader.ReadUInt32();
                request.ReadSize = reader.ReadUInt32();

                if(reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        DriveMemoryReadResponse IRequest<DriveMemoryReadResponse>.CreateResponse(Message message)
        {
            return DriveMemoryReadResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return DriveMemoryReadResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(Int32 contextKey)
        {
            // The payload is always 20 bytes, made of the version followed by Axis, Core, Address
            // and ReadSize in that order.
            var messageData = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(Axis);
                writer.Write(Core);
                writer.Write(Address);
                writer.Write(ReadSize);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The subcode set here is the one CreateFrom checks, so a message built by this method
            // always passes that check on the other side.
            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.DriveMemoryRead, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            return
                4 + // RequestVersion
                4 + // Axis
                4 + // Core
                4 + // Address
                4; // ReadSize
        }
    }

    /// <summary>
    /// Carries a byte array encoded as a four-byte count followed by one byte per element.
    /// </summary>
    public sealed class DriveMemoryReadResponse : IResponse
    {
        internal static readonly int RequestVersion = 1019999303;

        /// <summary>
        /// Initialized empty so that an instance from the private constructor never holds null
        /// before CreateFrom assigns the decoded array.
        /// </summary>
        public Byte[] ReadData { get; internal set; } = {};

        private DriveMemoryReadResponse()
        {
        }

        /// <summary>
        /// Keeps the given array by reference; changes made to it before ToMessage are included in
        /// the serialized bytes.
        /// </summary>
        public DriveMemoryReadResponse(Byte[] readData)
        {
            ReadData = readData;
        }

        internal int ReadData_Length
        {
            get
            {
                return ReadData.Length;
            }
        }

        internal static DriveMemoryReadResponse CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if(message.RoutingKey.Subcode != (int)SmcSubcode.DriveMemoryRead)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            DriveMemoryReadResponse response = new DriveMemoryReadResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if(version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The count comes first and sizes the array. The 1 passed with it equals the
                // single byte per element that getMessageDataSize counts.
                response.ReadData = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => { return default(Byte); });
                SerializationHelper.DeserializeArray(response.ReadData, () => { return reader.ReadByte(); });

                if(reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Message IResponse.ToMessage(Int32 contextKey)
        {
            var messageData = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);

                // For 16 bytes of data the payload is 4 + 4 + 16 = 24 bytes, with the data
                // starting at offset 8.
                writer.Write(ReadData_Length);
                SerializationHelper.SerializeArray(ReadData, (serialize_value) => { writer.Write(serialize_value); });

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.DriveMemoryRead, contextKey), messageData);
        }

        /// <summary>
        /// Grows by one byte per element. An empty array gives 8 bytes: the version and a zero
        /// count.
        /// </summary>
        private int getMessageDataSize()
        {
            return
                4 + // RequestVersion
                4 + // ReadData_Length
                1 * ReadData_Length; // ReadData 
        }
    }

    /// <summary>
    /// Uses the same three addressing fields as the read request, but they are followed by a
    /// counted byte array instead of a size.
    /// </summary>
    public sealed class DriveMemoryWriteRequest : IRequest<DriveMemoryWriteResponse>
    {
        internal static readonly int RequestVersion = 498360606;

        public Byte[] WriteData { get; internal set; } = {};

        private DriveMemoryWriteRequest()
        {
        }

        /// <summary>
        /// The data array is stored as given. Its length alone determines how many bytes are
        /// written after the count.
        /// </summary>
        public DriveMemoryWriteRequest(
            UInt32 axis,
            UInt32 core,
            UInt32 address,
            Byte[] writeData)
        {
            Axis = axis;
            Core = core;
            Address = address;
            WriteData = writeData;
        }

        public UInt32 Axis { get; internal set; }
        public UInt32 Core { get; internal set; }
        public UInt32 Address { get; internal set; }


        internal int WriteData_Length
        {
            get
            {
                return WriteData.Length;
            }
        }

        internal static DriveMemoryWriteRequest CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if(message.RoutingKey.Subcode != (int)SmcSubcode.DriveMemoryWrite)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            DriveMemoryWriteRequest request = new DriveMemoryWriteRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if(version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The three fixed fields occupy offsets 4 to 15, so the array count is read from
                // offset 16.
                request.Axis = reader.ReadUInt32();
                request.Core = reader.ReadUInt32();
                request.Address = reader.ReadUInt32();

                // The data bytes start at offset 20, right after the count. The buffer must end
                // exactly where the last byte is read.
                request.WriteData = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => { return default(Byte); });
                SerializationHelper.DeserializeArray(request.WriteData, () => { return reader.ReadByte(); });

                if(reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        DriveMemoryWriteResponse IRequest<DriveMemoryWriteResponse>.CreateResponse(Message message)
        {
            return DriveMemoryWriteResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return DriveMemoryWriteResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(Int32 contextKey)
        {
            var messageData = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(Axis);
                writer.Write(Core);
                writer.Write(Address);

                // Writing 10 bytes gives a payload of 4+4+4+4+4+10 = 30 bytes.
                writer.Write(WriteData_Length);
                SerializationHelper.SerializeArray(WriteData, (serialize_value) => { writer.Write(serialize_value); });

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.DriveMemoryWrite, contextKey), messageData);
        }

        /// <summary>
        /// Twenty fixed bytes plus the data length. A zero-length write still sends 20 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return
                4 + // RequestVersion
                4 + // Axis
                4 + // Core
                4 + // Address
                4 + // WriteData_Length
                1 * WriteData_Length; // WriteData 
        }
    }

    /// <summary>
    /// A write is acknowledged by a payload that holds only the version; it reports no status and
    /// no byte count.
    /// </summary>
    public sealed class DriveMemoryWriteResponse : IResponse
    {
        internal static readonly int RequestVersion = 498360606;

        public DriveMemoryWriteResponse()
        {
        }

        /// <summary>
        /// Accepts only a payload of exactly four bytes whose value matches this pair's version.
        /// </summary>
        internal static DriveMemoryWriteResponse CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if(message.RoutingKey.Subcode != (int)SmcSubcode.DriveMemoryWrite)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            DriveMemoryWriteResponse response = new DriveMemoryWriteResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if(version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if(reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Message IResponse.ToMessage(Int32 contextKey)
        {
            var messageData = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.DriveMemoryWrite, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            return
                4; // RequestVersion
        }
    }

    /// <summary>
    /// Identifies one value by axis and parameter id in a 12-byte payload. The value comes back as
    /// a Double in the paired response.
    /// </summary>
    public sealed class FlashParameterGetRequest : IRequest<FlashParameterGetResponse>
    {
        internal static readonly int RequestVersion = 861762347;

        private FlashParameterGetRequest()
        {
        }

        public FlashParameterGetRequest(
            UInt32 axis,
            UInt32 flashParameterId)
        {
            Axis = axis;
            FlashParameterId = flashParameterId;
        }

        public UInt32 Axis { get; internal set; }
        public UInt32 FlashParameterId { get; internal set; }

        internal static FlashParameterGetRequest CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if(message.RoutingKey.Subcode != (int)SmcSubcode.FlashParameterGet)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FlashParameterGetRequest request = new FlashParameterGetRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if(version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Axis comes before FlashParameterId. Both are UInt32, so reversing the order
                // would still decode without error but would swap the two values.
                request.Axis = reader.ReadUInt32();
                request.FlashParameterId = reader.ReadUInt32();

                if(reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        FlashParameterGetResponse IRequest<FlashParameterGetResponse>.CreateResponse(Message message)
        {
            return FlashParameterGetResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return FlashParameterGetResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(Int32 contextKey)
        {
            // The payload is 4 + 4 + 4 = 12 bytes: the version, then the axis, then the id.
            var messageData = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(Axis);
                writer.Write(FlashParameterId);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.FlashParameterGet, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            return
                4 + // RequestVersion
                4 + // Axis
                4; // FlashParameterId
        }
    }

    /// <summary>
    /// Returns the value as an eight-byte IEEE 754 double that follows the version, making the
    /// payload 12 bytes in all.
    /// </summary>
    public sealed class FlashParameterGetResponse : IResponse
    {
        internal static readonly int RequestVersion = 861762347;

        /// <summary>
        /// Private because CreateFrom fills the value after reading it; other callers use the
        /// one-argument constructor.
        /// </summary>
        private FlashParameterGetResponse()
        {
        }

        public FlashParameterGetResponse(
            Double flashParameterValue)
        {
            FlashParameterValue = flashParameterValue;
        }

        public Double FlashParameterValue { get; internal set; }

        internal static FlashParameterGetResponse CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if(message.RoutingKey.Subcode != (int)SmcSubcode.FlashParameterGet)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FlashParameterGetResponse response = new FlashParameterGetResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if(version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // ReadDouble consumes eight bytes, so only a payload of exactly 12 bytes passes
                // the trailing check. No range check is applied to the value.
                response.FlashParameterValue = reader.ReadDouble();

                if(reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Message IResponse.ToMessage(Int32 contextKey)
        {
            var messageData = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(FlashParameterValue);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.FlashParameterGet, contextKey), messageData);
        }

        /// <summary>
        /// The 8 matches the width that BinaryWriter writes for a Double; changing the property's
        /// type changes this term and the read call together.
        /// </summary>
        private int getMessageDataSize()
        {
            return
                4 + // RequestVersion
                8; // FlashParameterValue
        }
    }

    /// <summary>
    /// Sends an axis, a parameter id and a new Double value in a 20-byte payload. The paired reply
    /// holds only the version.
    /// </summary>
    public sealed class FlashParameterSetRequest : IRequest<FlashParameterSetResponse>
    {
        internal static readonly int RequestVersion = -1655250986;

        private FlashParameterSetRequest()
        {
        }

        public FlashParameterSetRequest(
            UInt32 axis,
            UInt32 flashParameterId,
            Double flashParameterValue)
        {
            Axis = axis;
            FlashParameterId = flashParameterId;
            FlashParameterValue = flashParameterValue;
        }

        public UInt32 Axis { get; internal set; }
        public UInt32 FlashParameterId { get; internal set; }
        public Double FlashParameterValue { get; internal set; }

        internal static FlashParameterSetRequest CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if(message.RoutingKey.Subcode != (int)SmcSubcode.FlashParameterSet)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FlashParameterSetRequest request = new FlashParameterSetRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if(version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                request.Axis = reader.ReadUInt32();
                request.FlashParameterId = reader.ReadUInt32();
                // The value follows the two UInt32 fields and is read from byte offset 12 through
                // 19.
                request.FlashParameterValue = reader.ReadDouble();

                if(reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        FlashParameterSetResponse IRequest<FlashParameterSetResponse>.CreateResponse(Message message)
        {
            return FlashParameterSetResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return FlashParameterSetResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(Int32 contextKey)
        {
            var messageData = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(Axis);
                writer.Write(FlashParameterId);
                // The Double goes last, so the fixed 4+4+4+8 layout gives the 20 bytes that
                // getMessageDataSize returns.
                writer.Write(FlashParameterValue);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.FlashParameterSet, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            return
                4 + // RequestVersion
                4 + // Axis
                4 + // FlashParameterId
                8; // FlashParameterValue
        }
    }

    public sealed class FlashParameterSetResponse : IResponse
    {
        internal static readonly int RequestVersion = -1655250986;

        public FlashParameterSetResponse()
        {
        }

        /// <summary>
        /// Accepts only a four-byte payload with the matching version, under the FlashParameterSet
        /// subcode.
        /// </summary>
        internal static FlashParameterSetResponse CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if(message.RoutingKey.Subcode != (int)SmcSubcode.FlashParameterSet)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FlashParameterSetResponse response = new FlashParameterSetResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if(version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if(reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Sends the version alone, tagged with the set subcode so the request's CreateResponse can
        /// parse it.
        /// </summary>
        Message IResponse.ToMessage(Int32 contextKey)
        {
            var messageData = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.FlashParameterSet, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            return
                4; // RequestVersion
        }
    }

    /// <summary>
    /// Names only an axis, so its eight-byte payload holds the version followed by that axis.
    /// </summary>
    public sealed class FlashParameterCommitRequest : IRequest<FlashParameterCommitResponse>
    {
        internal static readonly int RequestVersion = -752924908;

        private FlashParameterCommitRequest()
        {
        }

        public FlashParameterCommitRequest(
            UInt32 axis)
        {
            Axis = axis;
        }

        public UInt32 Axis { get; internal set; }

        /// <summary>
        /// A four-byte payload fails on the axis read, and a 12-byte payload fails the trailing
        /// check, so only exactly 8 bytes are accepted.
        /// </summary>
        internal static FlashParameterCommitRequest CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if(message.RoutingKey.Subcode != (int)SmcSubcode.FlashParameterCommit)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FlashParameterCommitRequest request = new FlashParameterCommitRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if(version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                request.Axis = reader.ReadUInt32();

                if(reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        FlashParameterCommitResponse IRequest<FlashParameterCommitResponse>.CreateResponse(Message message)
        {
            // The reply is parsed by the paired response factory, which receives the message under
            // the same subcode.
            return FlashParameterCommitResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return FlashParameterCommitResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(Int32 contextKey)
        {
            var messageData = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(Axis);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.FlashParameterCommit, contextKey), messageData);
        }

        /// <summary>
        /// 4 + 4 = 8 bytes: the version, then the axis.
        /// </summary>
        private int getMessageDataSize()
        {
            return
                4 + // RequestVersion
                4; // Axis
        }
    }
}
