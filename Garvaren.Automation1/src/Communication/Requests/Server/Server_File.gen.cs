/*
 * Translates server requests and their replies under opcode 2, subcodes 2 through 7, to and from
 * Message objects that pair a RoutingKey with a little-endian byte payload. A sender calls
 * ToMessage, which sizes the payload with getMessageDataSize, fills a fixed buffer and stamps the
 * routing key. The receiver calls the matching static CreateFrom, which checks the key and the
 * leading RequestVersion before reading fields in the same order. A request's CreateResponse hands
 * the reply message to its response type's CreateFrom, so each request and response pair shares
 * one RequestVersion value. Field order, sizing and parsing must change together in all three
 * methods of a type.
 */
namespace Garvaren.Automation1.Communication.Requests.Server
{
    using global::System;
    using global::System.IO;
    using global::System.Runtime.InteropServices;
    using global::Garvaren.Automation1.Communication.ClientServer;

    #region Server Request 2 (Unregister) Request Subcode 2

    /// <summary>
    /// Carries three Int32 values in its payload (Opcode, Subcode and ContextKey), which are stored
    /// apart from the routing key that ToMessage builds; the routing key for this request is always
    /// opcode 2, subcode 2.
    /// </summary>
    public sealed class UnregisterRequest : IRequest<UnregisterResponse>
    {
        /// <summary>
        /// Written as the first Int32 of every payload and compared on read, so a payload whose
        /// leading Int32 differs is rejected before any field is parsed. UnregisterResponse holds
        /// the same value, so both ends of the exchange must agree on it.
        /// </summary>
        internal static readonly int RequestVersion = -663976054;

        /// <summary>
        /// Used only by CreateFrom, which fills the properties from the payload after construction.
        /// </summary>
        private UnregisterRequest()
        {
        }

        /// <summary>
        /// The values given here go into the payload as they are; the contextKey argument later
        /// passed to ToMessage goes into the routing key and need not equal ContextKey.
        /// </summary>
        public UnregisterRequest(Int32 opcode, Int32 subcode, Int32 contextKey)
        {
            Opcode = opcode;
            Subcode = subcode;
            ContextKey = contextKey;
        }

        public Int32 Opcode { get; internal set; }

        public Int32 Subcode { get; internal set; }

        public Int32 ContextKey { get; internal set; }

        /// <summary>
        /// Rebuilds a request from a received message by validating the routing key and version,
        /// then reading the three Int32 fields in the order ToMessage writes them.
        /// </summary>
        internal static UnregisterRequest CreateFrom(Message message)
        {
            // A null message, a wrong opcode and a wrong subcode are each reported through
            // ExceptionResolver before the payload is touched.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UnregisterRequest request = new UnregisterRequest();
            // The reader is little-endian and throws EndOfStreamException if the payload is
            // shorter than the fields read; disposing it also disposes the MemoryStream.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Field order must match ToMessage exactly: Opcode, Subcode, then ContextKey, all
                // after the version.
                request.Opcode = reader.ReadInt32();
                request.Subcode = reader.ReadInt32();
                request.ContextKey = reader.ReadInt32();

                // Rejects payloads with trailing bytes; a correct one is exactly 16 bytes, four
                // Int32 values.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        #region IRequest Implementation

        /// <summary>
        /// Both CreateResponse forms turn the server's reply message into an UnregisterResponse;
        /// the generic one returns the typed result, and the non-generic one serves callers holding
        /// only IRequest.
        /// </summary>
        UnregisterResponse IRequest<UnregisterResponse>.CreateResponse(Message message)
        {
            return UnregisterResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return UnregisterResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes into a buffer sized in advance so the written length can be checked against
        /// the expected one. The contextKey parameter becomes part of the routing key and is
        /// independent of the ContextKey property.
        /// </summary>
        Message IRequest.ToMessage(Int32 contextKey)
        {
            Int32 dataSize = getMessageDataSize();
            byte[] data = new byte[dataSize];
            // A MemoryStream over an existing array cannot grow, so writing more than
            // getMessageDataSize predicted throws, and writing less is caught by the position
            // check below.
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(Opcode);
                writer.Write(Subcode);
                writer.Write(ContextKey);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Routing key opcode 2, subcode 2 is what CreateFrom on both Unregister types
            // requires.
            return new Message(new RoutingKey(2, 2, contextKey), data);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Returns the fixed payload size of 16 bytes: the version plus three Int32 fields. The
        /// unchecked block lets an overflow wrap instead of throwing, which cannot occur with these
        /// constant terms.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                // RequestVersion
                sizeof(Int32) +

                // Opcode
                sizeof(Int32) +

                // Subcode
                sizeof(Int32) +

                // ContextKey
                sizeof(Int32));
        }

        #endregion
    }

    #endregion

    #region Server Request 2 (Unregister) Response Subcode 2

    /// <summary>
    /// Carries no data beyond the version, so its payload is 4 bytes; it only confirms that the
    /// reply arrived with the right routing key and version.
    /// </summary>
    public sealed class UnregisterResponse : IResponse
    {
        /// <summary>
        /// Must equal UnregisterRequest.RequestVersion, since both sides of the exchange compare
        /// against this value.
        /// </summary>
        internal static readonly int RequestVersion = -663976054;

        /// <summary>
        /// Public because the response has no fields to set; CreateFrom and a sender use the same
        /// constructor.
        /// </summary>
        public UnregisterResponse()
        {
        }

        /// <summary>
        /// Validates the routing key and version, then requires that nothing follows the version,
        /// so a payload of any length other than 4 bytes fails.
        /// </summary>
        internal static UnregisterResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UnregisterResponse response = new UnregisterResponse();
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

        #region IResponse Implementation

        /// <summary>
        /// Writes only the version; the routing key reuses opcode 2, subcode 2 so the request's
        /// CreateResponse accepts the reply.
        /// </summary>
        Message IResponse.ToMessage(Int32 contextKey)
        {
            Int32 dataSize = getMessageDataSize();
            byte[] data = new byte[dataSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(2, 2, contextKey), data);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Always 4 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                // RequestVersion
                sizeof(Int32));
        }

        #endregion
    }

    #endregion

    #region Server Request 2 (GetClients) Request Subcode 3

    /// <summary>
    /// Sends no data beyond the version, so its payload is 4 bytes with routing key opcode 2,
    /// subcode 3.
    /// </summary>
    public sealed class GetClientsRequest : IRequest<GetClientsResponse>
    {
        /// <summary>
        /// Shared with GetClientsResponse; a differing leading Int32 on either side raises the
        /// version mismatch error.
        /// </summary>
        internal static readonly int RequestVersion = -1723195864;

        public GetClientsRequest()
        {
        }

        /// <summary>
        /// Accepts only a 4-byte payload holding the version under opcode 2, subcode 3.
        /// </summary>
        internal static GetClientsRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetClientsRequest request = new GetClientsRequest();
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

        #region IRequest Implementation

        /// <summary>
        /// Parses the reply to this request as a GetClientsResponse through its CreateFrom.
        /// </summary>
        GetClientsResponse IRequest<GetClientsResponse>.CreateResponse(Message message)
        {
            return GetClientsResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GetClientsResponse.CreateFrom(message);
        }

        /// <summary>
        /// Produces a 4-byte payload; a buffer of any other size would fail the position check.
        /// </summary>
        Message IRequest.ToMessage(Int32 contextKey)
        {
            Int32 dataSize = getMessageDataSize();
            byte[] data = new byte[dataSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(2, 3, contextKey), data);
        }

        #endregion

        #region Helpers

        private Int32 getMessageDataSize()
        {
            return unchecked(
                // RequestVersion
                sizeof(Int32));
        }

        #endregion
    }

    #endregion

    #region Server Request 2 (GetClients) Response Subcode 3

    /// <summary>
    /// Returns an array of Int32 client ids, written as an Int32 count followed by each id.
    /// </summary>
    public sealed class GetClientsResponse : IResponse
    {
        internal static readonly int RequestVersion = -1723195864;

        /// <summary>
        /// Starts as an empty array, so a response built by the private constructor serializes as
        /// count zero, giving an 8-byte payload.
        /// </summary>
        public Int32[] LoggedInClientIds { get; internal set; } = new Int32[0];

        private GetClientsResponse()
        {
        }

        /// <summary>
        /// Stores the given array reference as it is; a null array would make
        /// LoggedInClientIds_Length throw a NullReferenceException when sizing or writing.
        /// </summary>
        public GetClientsResponse(Int32[] loggedInClientIds)
        {
            LoggedInClientIds = loggedInClientIds;
        }

        /// <summary>
        /// Used both by getMessageDataSize and as the count prefix written in ToMessage, so the
        /// prefix and the buffer size always agree.
        /// </summary>
        internal Int32 LoggedInClientIds_Length { get { return LoggedInClientIds.Length; } }

        internal static GetClientsResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetClientsResponse response = new GetClientsResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Reads the count prefix, creates an array of that length, then fills it with one
                // ReadInt32 per element in array order. For example, count 3 followed by ids 5, 8
                // and 13 makes a 20-byte payload including the version.
                response.LoggedInClientIds = SerializationHelper.CreateArray<int>(SerializationHelper.ReadArrayLength(reader, 4), () => default(int));
                SerializationHelper.DeserializeArray(response.LoggedInClientIds, () => reader.ReadInt32());

                // A count smaller than the ids actually present leaves bytes unread and fails
                // here; a larger one runs past the end of the data and fails in the reader.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        #region IResponse Implementation

        Message IResponse.ToMessage(Int32 contextKey)
        {
            Int32 dataSize = getMessageDataSize();
            byte[] data = new byte[dataSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                // The count prefix is written before the elements so CreateFrom knows how many to
                // read.
                writer.Write(LoggedInClientIds_Length);

                // Each id is written as a 4-byte little-endian Int32, matching the ReadInt32 in
                // CreateFrom.
                SerializationHelper.SerializeArray(LoggedInClientIds, serialize_value => writer.Write(serialize_value));

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(2, 3, contextKey), data);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Size is 8 bytes plus 4 per id: with 3 ids it is 4 + 4 + 12 = 20 bytes, and an empty
        /// array gives 8.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                // RequestVersion
                sizeof(Int32) +

                // LoggedInClientIds_Length
                sizeof(Int32) +

                // LoggedInClientIds
                ((sizeof(Int32)) * LoggedInClientIds_Length));
        }

        #endregion
    }

    #endregion

    #region Server Request 2 (GetAvailableHyperWireCards) Request Subcode 4

    /// <summary>
    /// Sends only the version, routed as opcode 2, subcode 4.
    /// </summary>
    public sealed class GetAvailableHyperWireCardsRequest : IRequest<GetAvailableHyperWireCardsResponse>
    {
        internal static readonly int RequestVersion = 1980421110;

        public GetAvailableHyperWireCardsRequest()
        {
        }

        /// <summary>
        /// Accepts only a 4-byte payload with this type's version under opcode 2, subcode 4.
        /// </summary>
        internal static GetAvailableHyperWireCardsRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetAvailableHyperWireCardsRequest request = new GetAvailableHyperWireCardsRequest();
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

        #region IRequest Implementation

        /// <summary>
        /// The reply is parsed by GetAvailableHyperWireCardsResponse.CreateFrom, which validates
        /// the same opcode, subcode and version.
        /// </summary>
        GetAvailableHyperWireCardsResponse IRequest<GetAvailableHyperWireCardsResponse>.CreateResponse(Message message)
        {
            return GetAvailableHyperWireCardsResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GetAvailableHyperWireCardsResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes only the version into a 4-byte buffer and stamps the caller's contextKey into the
        /// routing key.
        /// </summary>
        Message IRequest.ToMessage(Int32 contextKey)
        {
            Int32 dataSize = getMessageDataSize();
            byte[] data = new byte[dataSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(2, 4, contextKey), data);
        }

        #endregion

        #region Helpers

        private Int32 getMessageDataSize()
        {
            return unchecked(
                // RequestVersion
                sizeof(Int32));
        }

        #endregion
    }

    #endregion

    #region Server Request 2 (GetAvailableHyperWireCards) Response Subcode 4

    /// <summary>
    /// Returns a variable-length list of ProtocolHardwareDevice records. Each record has its own
    /// length-prefixed byte array, so the total size depends on every description length.
    /// </summary>
    public sealed class GetAvailableHyperWireCardsResponse : IResponse
    {
        internal static readonly int RequestVersion = 1980421110;

        /// <summary>
        /// Defaults to an empty array, which serializes as a 4-byte version plus a zero count.
        /// </summary>
        public ProtocolHardwareDevice[] AvailableDevices { get; internal set; } = new ProtocolHardwareDevice[0];

        private GetAvailableHyperWireCardsResponse()
        {
        }

        /// <summary>
        /// Stores the given array reference; ToMessage reads its elements at call time, so changes
        /// made before then are sent.
        /// </summary>
        public GetAvailableHyperWireCardsResponse(ProtocolHardwareDevice[] availableDevices)
        {
            AvailableDevices = availableDevices;
        }

        /// <summary>
        /// Supplies the device count prefix and the loop bound for sizing, writing and reading.
        /// </summary>
        internal Int32 AvailableDevices_Length { get { return AvailableDevices.Length; } }

        /// <summary>
        /// Parses each device in the exact field order ToMessage writes: description length and
        /// bytes, the flag byte, then five UInt32 configuration values.
        /// </summary>
        internal static GetAvailableHyperWireCardsResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetAvailableHyperWireCardsResponse response = new GetAvailableHyperWireCardsResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Reads the device count, then creates that many ProtocolHardwareDevice objects
                // with the supplied factory so the loop below can assign their fields.
                response.AvailableDevices = SerializationHelper.CreateArray<ProtocolHardwareDevice>(SerializationHelper.ReadArrayLength(reader, 1), () => new ProtocolHardwareDevice());
                for (int response_AvailableDevices_Index = 0; response_AvailableDevices_Index < response.AvailableDevices_Length; ++response_AvailableDevices_Index)
                {
                    // Each description has its own Int32 length prefix, read before its bytes,
                    // which are then filled one ReadByte at a time.
                    response.AvailableDevices[response_AvailableDevices_Index].Description = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
                    SerializationHelper.DeserializeArray(response.AvailableDevices[response_AvailableDevices_Index].Description, () => reader.ReadByte());

                    // The flag takes one byte: zero means false and any other value means true, so
                    // the 255 written by ToMessage and any other nonzero byte both read as true.
                    if (reader.ReadByte() == 0)
                    {
                        response.AvailableDevices[response_AvailableDevices_Index].IsUnderRtosControl = false;
                    }
                    else
                    {
                        response.AvailableDevices[response_AvailableDevices_Index].IsUnderRtosControl = true;
                    }
                    // The five configuration values are read as UInt32 in this fixed order and
                    // must stay aligned with the writes in ToMessage and the five sizeof terms in
                    // getMessageDataSize.
                    response.AvailableDevices[response_AvailableDevices_Index].Config.VendorId = reader.ReadUInt32();
                    response.AvailableDevices[response_AvailableDevices_Index].Config.DeviceId = reader.ReadUInt32();
                    response.AvailableDevices[response_AvailableDevices_Index].Config.BusNumber = reader.ReadUInt32();
                    response.AvailableDevices[response_AvailableDevices_Index].Config.DeviceNumber = reader.ReadUInt32();
                    response.AvailableDevices[response_AvailableDevices_Index].Config.FunctionNumber = reader.ReadUInt32();
                }

                // Any leftover bytes after the last device, for example from a wrong count prefix,
                // raise InvalidDataException.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        #region IResponse Implementation

        /// <summary>
        /// Walks the same per-device layout as CreateFrom, writing into a buffer whose size
        /// getMessageDataSize computed from the same array.
        /// </summary>
        Message IResponse.ToMessage(Int32 contextKey)
        {
            Int32 dataSize = getMessageDataSize();
            byte[] data = new byte[dataSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                writer.Write(AvailableDevices_Length);
                for (int AvailableDevices_Index = 0; AvailableDevices_Index < AvailableDevices_Length; ++AvailableDevices_Index)
                {
                    // Description_Length must equal the number of bytes SerializeArray writes
                    // next; otherwise the reader would misalign every later field.
                    writer.Write(AvailableDevices[AvailableDevices_Index].Description_Length);
                    SerializationHelper.SerializeArray(AvailableDevices[AvailableDevices_Index].Description, serialize_value => writer.Write(serialize_value));

                    // The true value is encoded as 255 rather than 1; CreateFrom treats any
                    // nonzero byte as true.
                    if (AvailableDevices[AvailableDevices_Index].IsUnderRtosControl == false)
                    {
                        writer.Write((byte)0);
                    }
                    else
                    {
                        writer.Write((byte)255);
                    }
                    writer.Write(AvailableDevices[AvailableDevices_Index].Config.VendorId);
                    writer.Write(AvailableDevices[AvailableDevices_Index].Config.DeviceId);
                    writer.Write(AvailableDevices[AvailableDevices_Index].Config.BusNumber);
                    writer.Write(AvailableDevices[AvailableDevices_Index].Config.DeviceNumber);
                    writer.Write(AvailableDevices[AvailableDevices_Index].Config.FunctionNumber);
                }

                // Fails if the bytes written fall short of the precomputed size, which keeps
                // getMessageDataSize and the write sequence in step.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(2, 4, contextKey), data);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Sums 8 fixed bytes plus 25 bytes and the description length per device: 4 for the
        /// description prefix, 1 for the flag and 20 for the five UInt32 values. Two devices with
        /// 10- and 3-byte descriptions give 8 + 35 + 28 = 71 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            Int32 ret = 0;
            // Overflow wraps silently here; a wrapped negative total would make the byte array
            // allocation in ToMessage throw.
            unchecked
            {
                ret += sizeof(Int32); // RequestVersion
                ret += sizeof(Int32); // AvailableDevices_Length
                for (int AvailableDevices_Index = 0; AvailableDevices_Index < AvailableDevices_Length; ++AvailableDevices_Index)
                {
                    ret += sizeof(Int32); // Dynamic array length for AvailableDevices[AvailableDevices_Index].Description
                    ret += (sizeof(byte) * AvailableDevices[AvailableDevices_Index].Description_Length); // AvailableDevices[AvailableDevices_Index].Description
                    ret += sizeof(byte); // AvailableDevices[AvailableDevices_Index].IsUnderRtosControl
                    ret += sizeof(UInt32); // AvailableDevices[AvailableDevices_Index].Config.VendorId
                    ret += sizeof(UInt32); // AvailableDevices[AvailableDevices_Index].Config.DeviceId
                    ret += sizeof(UInt32); // AvailableDevices[AvailableDevices_Index].Config.BusNumber
                    ret += sizeof(UInt32); // AvailableDevices[AvailableDevices_Index].Config.DeviceNumber
                    ret += sizeof(UInt32); // AvailableDevices[AvailableDevices_Index].Config.FunctionNumber
                }
            }

            return ret;
        }

        #endregion
    }

    #endregion

    #region Server Request 2 (GetAllClientPermissions) Request Subcode 5

    /// <summary>
    /// Routed as opcode 2, subcode 5, with only the version in its 4-byte payload.
    /// </summary>
    public sealed class GetAllClientPermissionsRequest : IRequest<GetAllClientPermissionsResponse>
    {
        internal static readonly int RequestVersion = 869937586;

        public GetAllClientPermissionsRequest()
        {
        }

        /// <summary>
        /// Rejects anything but a 4-byte payload carrying this version under opcode 2, subcode 5.
        /// </summary>
        internal static GetAllClientPermissionsRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 5)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetAllClientPermissionsRequest request = new GetAllClientPermissionsRequest();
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

        #region IRequest Implementation

        /// <summary>
        /// Decodes the server's reply with GetAllClientPermissionsResponse.CreateFrom.
        /// </summary>
        GetAllClientPermissionsResponse IRequest<GetAllClientPermissionsResponse>.CreateResponse(Message message)
        {
            return GetAllClientPermissionsResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GetAllClientPermissionsResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes just the version; the contextKey argument goes into the routing key.
        /// </summary>
        Message IRequest.ToMessage(Int32 contextKey)
        {
            Int32 dataSize = getMessageDataSize();
            byte[] data = new byte[dataSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(2, 5, contextKey), data);
        }

        #endregion

        #region Helpers

        private Int32 getMessageDataSize()
        {
            return unchecked(
                // RequestVersion
                sizeof(Int32));
        }

        #endregion
    }

    #endregion

    #region Server Request 2 (GetAllClientPermissions) Response Subcode 5

    /// <summary>
    /// Returns one ClientPermissions entry per client as a count-prefixed list of fixed 6-byte
    /// records: an Int32 id and two flag bytes.
    /// </summary>
    public sealed class GetAllClientPermissionsResponse : IResponse
    {
        internal static readonly int RequestVersion = 869937586;

        /// <summary>
        /// Starts empty, so a default response serializes to 8 bytes.
        /// </summary>
        public ClientPermissions[] AllClientPermissions { get; internal set; } = new ClientPermissions[0];

        private GetAllClientPermissionsResponse()
        {
        }

        public GetAllClientPermissionsResponse(ClientPermissions[] allClientPermissions)
        {
            AllClientPermissions = allClientPermissions;
        }

        /// <summary>
        /// Used as the count prefix and loop bound, so sizing, writing and reading all go over the
        /// same number of entries.
        /// </summary>
        internal Int32 AllClientPermissions_Length { get { return AllClientPermissions.Length; } }

        internal static GetAllClientPermissionsResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 5)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetAllClientPermissionsResponse response = new GetAllClientPermissionsResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Reads the entry count and builds that many ClientPermissions objects for the
                // loop to fill.
                response.AllClientPermissions = SerializationHelper.CreateArray<ClientPermissions>(SerializationHelper.ReadArrayLength(reader, 1), () => new ClientPermissions());
                for (int response_AllClientPermissions_Index = 0; response_AllClientPermissions_Index < response.AllClientPermissions_Length; ++response_AllClientPermissions_Index)
                {
                    // Each entry holds ClientId, then the access control flag, then the system
                    // admin flag; this order must match ToMessage.
                    response.AllClientPermissions[response_AllClientPermissions_Index].ClientId = reader.ReadInt32();

                    // A zero byte reads as false and any other byte as true.
                    if (reader.ReadByte() == 0)
                    {
                        response.AllClientPermissions[response_AllClientPermissions_Index].IsAccessControlEnabled = false;
                    }
                    else
                    {
                        response.AllClientPermissions[response_AllClientPermissions_Index].IsAccessControlEnabled = true;
                    }

                    if (reader.ReadByte() == 0)
                    {
                        response.AllClientPermissions[response_AllClientPermissions_Index].IsSystemAdmin = false;
                    }
                    else
                    {
                        response.AllClientPermissions[response_AllClientPermissions_Index].IsSystemAdmin = true;
                    }
                }

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        #region IResponse Implementation

        /// <summary>
        /// Writes the count followed by each entry's id and two flags, each flag as 0 or 255.
        /// </summary>
        Message IResponse.ToMessage(Int32 contextKey)
        {
            Int32 dataSize = getMessageDataSize();
            byte[] data = new byte[dataSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                writer.Write(AllClientPermissions_Length);
                for (int AllClientPermissions_Index = 0; AllClientPermissions_Index < AllClientPermissions_Length; ++AllClientPermissions_Index)
                {
                    writer.Write(AllClientPermissions[AllClientPermissions_Index].ClientId);

                    if (AllClientPermissions[AllClientPermissions_Index].IsAccessControlEnabled == false)
                    {
                        writer.Write((byte)0);
                    }
                    else
                    {
                        writer.Write((byte)255);
                    }

                    if (AllClientPermissions[AllClientPermissions_Index].IsSystemAdmin == false)
                    {
                        writer.Write((byte)0);
                    }
                    else
                    {
                        writer.Write((byte)255);
                    }
                }

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(2, 5, contextKey), data);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Returns 8 bytes plus 6 per entry: with 2 entries, 4 + 4 + 2 × (4 + 1 + 1) = 20 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            Int32 ret = 0;
            unchecked
            {
                ret += sizeof(Int32); // RequestVersion
                ret += sizeof(Int32); // AllClientPermissions_Length
                for (int AllClientPermissions_Index = 0; AllClientPermissions_Index < AllClientPermissions_Length; ++AllClientPermissions_Index)
                {
                    ret += sizeof(int); // AllClientPermissions[AllClientPermissions_Index].ClientId
                    ret += sizeof(byte); // AllClientPermissions[AllClientPermissions_Index].IsAccessControlEnabled
                    ret += sizeof(byte); // AllClientPermissions[AllClientPermissions_Index].IsSystemAdmin
                }
            }

            return ret;
        }

        #endregion
    }

    #endregion

    #region Server Request 2 (GetMyClientPermissions) Request Subcode 6

    /// <summary>
    /// The payload holds only the version and is routed as opcode 2, subcode 6.
    /// </summary>
    public sealed class GetMyClientPermissionsRequest : IRequest<GetMyClientPermissionsResponse>
    {
        internal static readonly int RequestVersion = 553029769;

        public GetMyClientPermissionsRequest()
        {
        }

        /// <summary>
        /// Accepts only opcode 2, subcode 6 with a 4-byte payload matching this version.
        /// </summary>
        internal static GetMyClientPermissionsRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetMyClientPermissionsRequest request = new GetMyClientPermissionsRequest();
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

        #region IRequest Implementation

        /// <summary>
        /// The reply is decoded by GetMyClientPermissionsResponse.CreateFrom.
        /// </summary>
        GetMyClientPermissionsResponse IRequest<GetMyClientPermissionsResponse>.CreateResponse(Message message)
        {
            return GetMyClientPermissionsResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GetMyClientPermissionsResponse.CreateFrom(message);
        }

        /// <summary>
        /// Builds a 4-byte payload and routes it under the given contextKey.
        /// </summary>
        Message IRequest.ToMessage(Int32 contextKey)
        {
            Int32 dataSize = getMessageDataSize();
            byte[] data = new byte[dataSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(2, 6, contextKey), data);
        }

        #endregion

        #region Helpers

        private Int32 getMessageDataSize()
        {
            return unchecked(
                // RequestVersion
                sizeof(Int32));
        }

        #endregion
    }

    #endregion

    #region Server Request 2 (GetMyClientPermissions) Response Subcode 6

    /// <summary>
    /// Returns a single ClientPermissions record without a count prefix, so its payload is always
    /// 10 bytes.
    /// </summary>
    public sealed class GetMyClientPermissionsResponse : IResponse
    {
        internal static readonly int RequestVersion = 553029769;

        /// <summary>
        /// Set to a new instance so CreateFrom can assign fields on it directly; assigning through
        /// the property compiles only because ClientPermissions is a reference type.
        /// </summary>
        public ClientPermissions ClientPermissions { get; internal set; } = new ClientPermissions();

        private GetMyClientPermissionsResponse()
        {
        }

        /// <summary>
        /// Stores the given instance; a null argument would make ToMessage throw when it reads
        /// ClientId.
        /// </summary>
        public GetMyClientPermissionsResponse(ClientPermissions clientPermissions)
        {
            ClientPermissions = clientPermissions;
        }

        internal static GetMyClientPermissionsResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetMyClientPermissionsResponse response = new GetMyClientPermissionsResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Fields follow the version in fixed order: the Int32 ClientId, the access control
                // flag byte, then the system admin flag byte.
                response.ClientPermissions.ClientId = reader.ReadInt32();

                // Zero decodes as false and any nonzero byte as true.
                if (reader.ReadByte() == 0)
                {
                    response.ClientPermissions.IsAccessControlEnabled = false;
                }
                else
                {
                    response.ClientPermissions.IsAccessControlEnabled = true;
                }

                if (reader.ReadByte() == 0)
                {
                    response.ClientPermissions.IsSystemAdmin = false;
                }
                else
                {
                    response.ClientPermissions.IsSystemAdmin = true;
                }

                // Any payload longer than 10 bytes fails here; a shorter one fails inside the
                // reader.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        #region IResponse Implementation

        /// <summary>
        /// Writes the version, the id and the two flags, each flag as 0 or 255, into a 10-byte
        /// buffer.
        /// </summary>
        Message IResponse.ToMessage(Int32 contextKey)
        {
            Int32 dataSize = getMessageDataSize();
            byte[] data = new byte[dataSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(ClientPermissions.ClientId);

                if (ClientPermissions.IsAccessControlEnabled == false)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }

                if (ClientPermissions.IsSystemAdmin == false)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(2, 6, contextKey), data);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Fixed at 4 + 4 + 1 + 1 = 10 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                // RequestVersion
                sizeof(Int32) +

                // ClientPermissions.ClientId
                sizeof(int) +

                // ClientPermissions.IsAccessControlEnabled
                sizeof(byte) +

                // ClientPermissions.IsSystemAdmin
                sizeof(byte));
        }

        #endregion
    }

    #endregion

    #region Server Request 2 (GetAccessControlStatus) Request Subcode 7

    /// <summary>
    /// Sends a 4-byte payload containing only the version, routed as opcode 2, subcode 7.
    /// </summary>
    public sealed class GetAccessControlStatusRequest : IRequest<GetAccessControlStatusResponse>
    {
        internal static readonly int RequestVersion = 1904522957;

        public GetAccessControlStatusRequest()
        {
        }

        /// <summary>
        /// Validates opcode 2, subcode 7 and the version, and requires that the version is the
        /// whole payload.
        /// </summary>
        internal static GetAccessControlStatusRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 7)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetAccessControlStatusRequest request = new GetAccessControlStatusRequest();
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

        #region IRequest Implementation

        /// <summary>
        /// Both CreateResponse forms pass the reply message to
        /// GetAccessControlStatusResponse.CreateFrom.
        /// </summary>
        GetAccessControlStatusResponse IRequest<GetAccessControlStatusResponse>.CreateResponse(Message message)
        {
            return GetAccessControlStatusResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GetAccessControlStatusResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes the version into a 4-byte buffer and routes it under opcode 2, subcode 7 with
        /// the caller's contextKey.
        /// </summary>
        Message IRequest.ToMessage(Int32 contextKey)
        {
            Int32 dataSize = getMessageDataSize();
            byte[] data = new byte[dataSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(2, 7, contextKey), data);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Always 4 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                // RequestVersion
                sizeof(Int32));
        }

        #endregion
    }

    #endregion
}
