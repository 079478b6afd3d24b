/*
 * Converts SMC port requests and responses to and from ClientServer.Message values. All messages
 * use opcode 3, and each request/response pair shares one subcode between 16 and 22 and one
 * RequestVersion integer that leads the payload. A sender calls ToMessage through IRequest or
 * IResponse. It sizes a byte array with getMessageDataSize, writes the version and then the fields
 * in a fixed order with BinaryWriter, and wraps the bytes in a RoutingKey that carries the
 * caller's context key. The receiver calls the matching static CreateFrom, which checks null,
 * opcode, subcode and version, reads the fields back in the same order, and rejects a buffer with
 * bytes left over. A request reaches its reply type through CreateResponse, which hands the reply
 * message to the response's CreateFrom, so each pair must agree on subcode and version.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// A response message to the ParameterSetStrings request.
    /// </summary>
    public sealed class ParameterSetStringsResponse : IResponse
    {
        /// <summary>
        /// Written as the first four bytes of every message from this class and compared first on
        /// read. A mismatch makes CreateFrom raise the version-mismatch communication exception
        /// without parsing anything further.
        /// </summary>
        internal static readonly int RequestVersion = 1172140657;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSetStringsResponse"/> class.
        /// </summary>
        public ParameterSetStringsResponse()
        {
        }

        /// <summary>
        /// Rebuilds a response from a received message. The payload holds only the version, so a
        /// valid message is exactly 4 bytes. Checks run in this order: null, opcode 3, subcode 16,
        /// version, leftover bytes; each failure throws its own exception from ExceptionResolver.
        /// </summary>
        internal static ParameterSetStringsResponse CreateFrom(ClientServer.Message message)
        {
            // Null is rejected before RoutingKey or Data is touched, so the later checks can
            // dereference the message freely.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Opcode 3 is shared by every class here; the subcode check below is what picks this
            // message type.
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 16)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new ParameterSetStringsResponse();

            // The reader and its MemoryStream are disposed when the block ends. A Data array
            // shorter than 4 bytes makes ReadInt32 throw EndOfStreamException before the version
            // comparison runs.
            using (var messageReader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                if (messageReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Catches the opposite case, trailing bytes. A 6-byte payload with a correct
                // version passes the check above but fails here.
                if (messageReader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Explicit implementation, so it is reachable only through an IResponse reference. The
        /// buffer is sized first and then filled. The MemoryStream wraps that fixed array and
        /// cannot grow, so writing more than getMessageDataSize predicted throws from the stream,
        /// and writing less is caught by the position check.
        /// </summary>
        ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var messageWriter = new System.IO.BinaryWriter(new System.IO.MemoryStream(messageData)))
            {
                // BinaryWriter writes the int in little-endian order, which is what ReadInt32 in
                // CreateFrom expects.
                messageWriter.Write(ParameterSetStringsResponse.RequestVersion);

                if (messageWriter.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Subcode 16 must equal the value CreateFrom checks, or this class could not parse its
            // own output; contextKey is passed through unchanged.
            return new ClientServer.Message(new ClientServer.RoutingKey(3, 16, contextKey), messageData);
        }

        /// <summary>
        /// Must stay in step with ToMessage: 4 bytes for the version integer and nothing else.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4;
        }
    }

    /// <summary>
    /// A request to gather the number of drives in the system.
    /// </summary>
    public sealed class InfoGetNumberOfDrivesRequest : IRequest<InfoGetNumberOfDrivesResponse>
    {
        /// <summary>
        /// Same value as InfoGetNumberOfDrivesResponse.RequestVersion, so request and reply carry
        /// one version for the pair. Changing one without the other makes every reply fail the
        /// version check.
        /// </summary>
        internal static readonly int RequestVersion = 115939054;

        /// <summary>
        /// Initializes a new instance of the <see cref="InfoGetNumberOfDrivesRequest"/> class.
        /// </summary>
        public InfoGetNumberOfDrivesRequest()
        {
        }

        /// <summary>
        /// Server-side parse of the request. The request has no fields, so after the version is
        /// read the reader must already be at the end of a 4-byte payload.
        /// </summary>
        internal static InfoGetNumberOfDrivesRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // Subcode 17 identifies the drive-count pair; InfoGetNumberOfDrivesResponse checks the
            // same value.
            if (message.RoutingKey.Subcode != 17)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new InfoGetNumberOfDrivesRequest();

            using (var messageReader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                if (messageReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any payload longer than the 4-byte version is rejected here.
                if (messageReader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Typed path, used when the caller knows the response type. This overload and the
        /// non-generic one below both defer to the same parser, so a reply is validated the same
        /// way whichever interface is used.
        /// </summary>
        InfoGetNumberOfDrivesResponse IRequest<InfoGetNumberOfDrivesResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return InfoGetNumberOfDrivesResponse.CreateFrom(message);
        }

        /// <summary>
        /// Non-generic variant for code holding only an IRequest. It returns the same
        /// InfoGetNumberOfDrivesResponse, typed as IResponse.
        /// </summary>
        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return InfoGetNumberOfDrivesResponse.CreateFrom(message);
        }

        /// <summary>
        /// Produces a 4-byte payload containing only the version, routed as opcode 3, subcode 17
        /// with the caller's context key.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var messageWriter = new System.IO.BinaryWriter(new System.IO.MemoryStream(messageData)))
            {
                messageWriter.Write(InfoGetNumberOfDrivesRequest.RequestVersion);

                if (messageWriter.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new ClientServer.RoutingKey(3, 17, contextKey), messageData);
        }

        /// <summary>
        /// Only the version is sent, so the size is 4 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4;
        }
    }

    /// <summary>
    /// A response message to the <see cref="InfoGetNumberOfDrivesRequest"/> request.
    /// </summary>
    public sealed class InfoGetNumberOfDrivesResponse : IResponse
    {
        /// <summary>
        /// Must equal InfoGetNumberOfDrivesRequest.RequestVersion; CreateFrom rejects replies that
        /// carry any other value.
        /// </summary>
        internal static readonly int RequestVersion = 115939054;

        /// <summary>
        /// Gets the NumberOfDrives.
        /// </summary>
        public int NumberOfDrives
        {
            get;
            // The internal setter lets CreateFrom assign the count after building the instance
            // through the private constructor.
            internal set;
        }

        /// <summary>
        /// Used only by CreateFrom, which starts from an empty instance and then assigns
        /// NumberOfDrives from the stream.
        /// </summary>
        private InfoGetNumberOfDrivesResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InfoGetNumberOfDrivesResponse"/> class.
        /// </summary>
        /// <param name="numberOfDrives">The NumberOfDrives this instance should be initialized with.</param>
        public InfoGetNumberOfDrivesResponse(int numberOfDrives)
        {
            NumberOfDrives = numberOfDrives;
        }

        /// <summary>
        /// Expects an 8-byte payload under subcode 17: the version, then the drive count as a
        /// little-endian Int32. For example, a count of 3 arrives as the version bytes followed by
        /// 03 00 00 00.
        /// </summary>
        internal static InfoGetNumberOfDrivesResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 17)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new InfoGetNumberOfDrivesResponse();

            using (var messageReader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                if (messageReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Read after the version and before the length check, matching the write order in
                // ToMessage. No range check is applied, so any Int32, including zero or a negative
                // value, is stored.
                response.NumberOfDrives = messageReader.ReadInt32();

                if (messageReader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Writes the version and then NumberOfDrives into an 8-byte buffer, routed as opcode 3,
        /// subcode 17 with the caller's context key.
        /// </summary>
        ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var messageWriter = new System.IO.BinaryWriter(new System.IO.MemoryStream(messageData)))
            {
                messageWriter.Write(InfoGetNumberOfDrivesResponse.RequestVersion);
                messageWriter.Write(NumberOfDrives);

                if (messageWriter.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new ClientServer.RoutingKey(3, 17, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            // 4 bytes of version plus 4 bytes of NumberOfDrives. A field added to ToMessage must
            // also be counted here, or its write overflows the fixed buffer.
            return 4 + 4;
        }
    }

    /// <summary>
    /// A request to gather information about all drives in the system.
    /// </summary>
    public sealed class InfoGetDriveInfoRequest : IRequest<InfoGetDriveInfoResponse>
    {
        /// <summary>
        /// Paired with InfoGetDriveInfoResponse, which carries the same value.
        /// </summary>
        internal static readonly int RequestVersion = -1725399066;

        /// <summary>
        /// Initializes a new instance of the <see cref="InfoGetDriveInfoRequest"/> class.
        /// </summary>
        public InfoGetDriveInfoRequest()
        {
        }

        /// <summary>
        /// The request carries no arguments, so a valid payload is just the 4-byte version under
        /// subcode 18.
        /// </summary>
        internal static InfoGetDriveInfoRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 18)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new InfoGetDriveInfoRequest();

            using (var messageReader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                if (messageReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (messageReader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse overloads parse the reply with InfoGetDriveInfoResponse.CreateFrom,
        /// which performs the subcode-18 and version checks for the pair.
        /// </summary>
        InfoGetDriveInfoResponse IRequest<InfoGetDriveInfoResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return InfoGetDriveInfoResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return InfoGetDriveInfoResponse.CreateFrom(message);
        }

        /// <summary>
        /// Routed as opcode 3, subcode 18; the payload is the version alone.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var messageWriter = new System.IO.BinaryWriter(new System.IO.MemoryStream(messageData)))
            {
                messageWriter.Write(InfoGetDriveInfoRequest.RequestVersion);

                if (messageWriter.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new ClientServer.RoutingKey(3, 18, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            // Version only, so 4 bytes.
            return 4;
        }
    }

    /// <summary>
    /// A response message to the <see cref="InfoGetDriveInfoRequest"/> request.
    /// </summary>
    public sealed class InfoGetDriveInfoResponse : IResponse
    {
        /// <summary>
        /// Must match InfoGetDriveInfoRequest.RequestVersion, or CreateFrom throws on every reply.
        /// </summary>
        internal static readonly int RequestVersion = -1725399066;

        /// <summary>
        /// Gets the DriveInformation array.
        /// </summary>
        public ProtocolDriveInfo[] DriveInformation
        {
            get;
            // Defaults to an empty array, so an instance from the private constructor reports
            // length 0 until CreateFrom assigns the array read from the stream.
            internal set;
        } = new ProtocolDriveInfo[0];

        /// <summary>
        /// Used by CreateFrom before the array is read; the property initializer has already
        /// supplied an empty array.
        /// </summary>
        private InfoGetDriveInfoResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InfoGetDriveInfoResponse"/> class.
        /// </summary>
        /// <param name="driveInformation">The DriveInformation this instance should be initialized with.</param>
        public InfoGetDriveInfoResponse(ProtocolDriveInfo[] driveInformation)
        {
            // The array is stored as given. A null argument makes DriveInformation_Length, and
            // therefore ToMessage and getMessageDataSize, throw NullReferenceException.
            DriveInformation = driveInformation;
        }

        /// <summary>
        /// Shared by the read loop, the write loop and the size calculation, so all three walk the
        /// same number of elements.
        /// </summary>
        internal int DriveInformation_Length
        {
            get
            {
                return DriveInformation.Length;
            }
        }

        /// <summary>
        /// Reads the version, then an element count, then twelve 4-byte fields for each element in
        /// a fixed order. The whole buffer must be consumed, so a reply built by ToMessage with 2
        /// drives is 4 + 4 + 2 × 48 = 104 bytes.
        /// </summary>
        internal static InfoGetDriveInfoResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 18)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new InfoGetDriveInfoResponse();

            using (var messageReader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                if (messageReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Sizes the array from the count written by ToMessage and fills it through a
                // factory that calls new ProtocolDriveInfo(). The loop below then assigns each
                // element's fields in place.
                response.DriveInformation = SerializationHelper.CreateArray<ProtocolDriveInfo>(SerializationHelper.ReadArrayLength(messageReader, 1), () => new ProtocolDriveInfo());
                for (int i = 0; i < response.DriveInformation_Length; ++i)
                {
                    // Field order must mirror ToMessage exactly: AxisMask is read as UInt32 and
                    // the other eleven as Int32. All fields share the same 4-byte width, so
                    // swapping two lines would mix values without any exception.
                    response.DriveInformation[i].AxisMask = messageReader.ReadUInt32();
                    response.DriveInformation[i].ChannelNumber = messageReader.ReadInt32();
                    response.DriveInformation[i].HardwareType = messageReader.ReadInt32();
                    response.DriveInformation[i].NodeId = messageReader.ReadInt32();
                    response.DriveInformation[i].NumberOfAxes = messageReader.ReadInt32();
                    response.DriveInformation[i].VersionMajor = messageReader.ReadInt32();
                    response.DriveInformation[i].VersionMinor = messageReader.ReadInt32();
                    response.DriveInformation[i].VersionPatch = messageReader.ReadInt32();
                    response.DriveInformation[i].VersionBuild = messageReader.ReadInt32();
                    response.DriveInformation[i].BackplaneSlot = messageReader.ReadInt32();
                    response.DriveInformation[i].NumberOfChannels = messageReader.ReadInt32();
                    response.DriveInformation[i].PortNumber = messageReader.ReadInt32();
                }

                // A short buffer already fails inside one of the Read calls. This check catches
                // extra bytes after the last element.
                if (messageReader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Writes the version, the element count, then each element's twelve fields. With an empty
        /// array the payload is 8 bytes: the version and a zero count.
        /// </summary>
        ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var messageWriter = new System.IO.BinaryWriter(new System.IO.MemoryStream(messageData)))
            {
                messageWriter.Write(InfoGetDriveInfoResponse.RequestVersion);
                // Count prefix as Int32, which CreateFrom reads back to size the array before the
                // element loop.
                messageWriter.Write(DriveInformation_Length);
                for (int i = 0; i < DriveInformation_Length; ++i)
                {
                    // Same order as the read loop in CreateFrom. AxisMask is a uint, so the uint
                    // overload writes 4 bytes that ReadUInt32 reads back.
                    messageWriter.Write(DriveInformation[i].AxisMask);
                    messageWriter.Write(DriveInformation[i].ChannelNumber);
                    messageWriter.Write(DriveInformation[i].HardwareType);
                    messageWriter.Write(DriveInformation[i].NodeId);
                    messageWriter.Write(DriveInformation[i].NumberOfAxes);
                    messageWriter.Write(DriveInformation[i].VersionMajor);
                    messageWriter.Write(DriveInformation[i].VersionMinor);
                    messageWriter.Write(DriveInformation[i].VersionPatch);
                    messageWriter.Write(DriveInformation[i].VersionBuild);
                    messageWriter.Write(DriveInformation[i].BackplaneSlot);
                    messageWriter.Write(DriveInformation[i].NumberOfChannels);
                    messageWriter.Write(DriveInformation[i].PortNumber);
                }

                if (messageWriter.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new ClientServer.RoutingKey(3, 18, contextKey), messageData);
        }

        /// <summary>
        /// Computes 8 bytes of header plus 48 per element, one 4 for each field written in
        /// ToMessage. For 3 drives: 4 + 4 + 3 × 48 = 152 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            // The first 4 is the version; the 4 added next is the Int32 element count.
            int dataSize = 4;
            dataSize += 4;
            for (int i = 0; i < DriveInformation_Length; ++i)
            {
                // Twelve additions, one for each field in ToMessage's loop. Keep these in step if
                // a field is added to or removed from the element layout.
                dataSize += 4;
                dataSize += 4;
                dataSize += 4;
                dataSize += 4;
                dataSize += 4;
                dataSize += 4;
                dataSize += 4;
                dataSize += 4;
                dataSize += 4;
                dataSize += 4;
                dataSize += 4;
                dataSize += 4;
            }

            return dataSize;
        }
    }

    /// <summary>
    /// A request to abort a series of axes.
    /// </summary>
    public sealed class MotionAbortRequest : IRequest<MotionAbortResponse>
    {
        /// <summary>
        /// Shared with MotionAbortResponse, so an abort reply must carry this same value.
        /// </summary>
        internal static readonly int RequestVersion = -1415293200;

        /// <summary>
        /// Only CreateFrom uses this constructor, assigning AxisMask from the payload afterwards.
        /// </summary>
        private MotionAbortRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionAbortRequest"/> class.
        /// </summary>
        /// <param name="axisMask">The AxisMask to initialize this instance with.</param>
        public MotionAbortRequest(uint axisMask)
        {
            // Stored without validation; a mask of 0 is serialized like any other value.
            AxisMask = axisMask;
        }

        /// <summary>
        /// Gets the AxisMask.
        /// </summary>
        public uint AxisMask
        {
            get;
            internal set;
        }

        /// <summary>
        /// Expects 8 bytes under subcode 19: the version, then AxisMask read as UInt32. For
        /// example, a mask of 5 arrives as 05 00 00 00 after the version bytes.
        /// </summary>
        internal static MotionAbortRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 19)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new MotionAbortRequest();

            using (var messageReader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                if (messageReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Read unsigned to match the uint written by ToMessage. Reading Int32 would take
                // the same 4 bytes but turn masks with the top bit set into negative numbers.
                request.AxisMask = messageReader.ReadUInt32();

                if (messageReader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Reply parsing goes through MotionAbortResponse.CreateFrom, which expects the same
        /// subcode 19 and version.
        /// </summary>
        MotionAbortResponse IRequest<MotionAbortResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return MotionAbortResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return MotionAbortResponse.CreateFrom(message);
        }

        /// <summary>
        /// Emits an 8-byte payload, the version followed by AxisMask, routed as opcode 3, subcode
        /// 19.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var messageWriter = new System.IO.BinaryWriter(new System.IO.MemoryStream(messageData)))
            {
                messageWriter.Write(MotionAbortRequest.RequestVersion);
                messageWriter.Write(AxisMask);

                if (messageWriter.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new ClientServer.RoutingKey(3, 19, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            // Version plus the uint AxisMask: 8 bytes.
            return 4 + 4;
        }
    }

    /// <summary>
    /// A response message to the <see cref="MotionAbortRequest"/> request.
    /// </summary>
    public sealed class MotionAbortResponse : IResponse
    {
        /// <summary>
        /// Must match MotionAbortRequest.RequestVersion.
        /// </summary>
        internal static readonly int RequestVersion = -1415293200;

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionAbortResponse"/> class.
        /// </summary>
        public MotionAbortResponse()
        {
        }

        /// <summary>
        /// The abort reply carries no fields, so only a 4-byte payload holding the matching version
        /// is accepted under subcode 19.
        /// </summary>
        internal static MotionAbortResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 19)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new MotionAbortResponse();

            using (var messageReader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                if (messageReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (messageReader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Serializes the empty reply as 4 bytes of version under subcode 19, echoing the caller's
        /// context key.
        /// </summary>
        ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var messageWriter = new System.IO.BinaryWriter(new System.IO.MemoryStream(messageData)))
            {
                messageWriter.Write(MotionAbortResponse.RequestVersion);

                if (messageWriter.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new ClientServer.RoutingKey(3, 19, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            return 4;
        }
    }

    /// <summary>
    /// A request to enable a task feedhold.
    /// </summary>
    public sealed class MotionFeedholdRequest : IRequest<MotionFeedholdResponse>
    {
        /// <summary>
        /// Shared with MotionFeedholdResponse.
        /// </summary>
        internal static readonly int RequestVersion = 1030700334;

        /// <summary>
        /// Lets CreateFrom create the instance before both properties are read from the stream.
        /// </summary>
        private MotionFeedholdRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionFeedholdRequest"/> class.
        /// </summary>
        /// <param name="taskIndex">The TaskIndex to initialize this instance with.</param>
        /// <param name="enable">The Enable to initialize this instance with.</param>
        public MotionFeedholdRequest(int taskIndex, bool enable)
        {
            TaskIndex = taskIndex;
            Enable = enable;
        }

        /// <summary>
        /// Gets the TaskIndex.
        /// </summary>
        public int TaskIndex
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the Enable.
        /// </summary>
        public bool Enable
        {
            get;
            internal set;
        }

        /// <summary>
        /// The payload is 9 bytes under subcode 20: the version, TaskIndex as Int32, then Enable as
        /// a single byte.
        /// </summary>
        internal static MotionFeedholdRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 20)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new MotionFeedholdRequest();

            using (var messageReader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                if (messageReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // TaskIndex is taken as is; no range check is applied here.
                request.TaskIndex = messageReader.ReadInt32();
                // Any nonzero byte reads as true, so 0x01 and 0xFF both enable; only 0x00
                // disables. This accepts more than ToMessage produces, since ToMessage writes only
                // 0x00 or 0xFF.
                if (messageReader.ReadByte() == 0x00)
                {
                    request.Enable = false;
                }
                else
                {
                    request.Enable = true;
                }

                // A 9-byte payload ends exactly here. A tenth byte, or a payload ending before the
                // Enable byte, both fail; the short case fails at ReadByte.
                if (messageReader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse overloads hand the reply to MotionFeedholdResponse.CreateFrom, which
        /// checks subcode 20 and the shared version.
        /// </summary>
        MotionFeedholdResponse IRequest<MotionFeedholdResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return MotionFeedholdResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return MotionFeedholdResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes version, TaskIndex and the Enable byte in the order CreateFrom reads them, routed
        /// as opcode 3, subcode 20.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var messageWriter = new System.IO.BinaryWriter(new System.IO.MemoryStream(messageData)))
            {
                messageWriter.Write(MotionFeedholdRequest.RequestVersion);
                messageWriter.Write(TaskIndex);
                // The boolean is written as one explicit byte, 0x00 or 0xFF, rather than through
                // BinaryWriter's bool overload. The reader only tests for zero.
                if (Enable == false)
                {
                    messageWriter.Write((byte)0x00);
                }
                else
                {
                    messageWriter.Write((byte)0xFF);
                }

                if (messageWriter.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new ClientServer.RoutingKey(3, 20, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            // 4 bytes for the version, 4 for TaskIndex and 1 for the Enable byte: 9 in total.
            return 4 + 4 + 1;
        }
    }

    /// <summary>
    /// A response message to the <see cref="MotionFeedholdRequest"/> request.
    /// </summary>
    public sealed class MotionFeedholdResponse : IResponse
    {
        /// <summary>
        /// Must match MotionFeedholdRequest.RequestVersion.
        /// </summary>
        internal static readonly int RequestVersion = 1030700334;

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionFeedholdResponse"/> class.
        /// </summary>
        public MotionFeedholdResponse()
        {
        }

        /// <summary>
        /// Empty reply: only a 4-byte version payload under subcode 20 is valid.
        /// </summary>
        internal static MotionFeedholdResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 20)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new MotionFeedholdResponse();

            using (var messageReader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                if (messageReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (messageReader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Writes the version alone and routes it with subcode 20 and the caller's context key.
        /// </summary>
        ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var messageWriter = new System.IO.BinaryWriter(new System.IO.MemoryStream(messageData)))
            {
                messageWriter.Write(MotionFeedholdResponse.RequestVersion);

                if (messageWriter.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new ClientServer.RoutingKey(3, 20, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            return 4;
        }
    }

    /// <summary>
    /// A request to enable a task retrace.
    /// </summary>
    public sealed class MotionRetraceRequest : IRequest<MotionRetraceResponse>
    {
        /// <summary>
        /// Shared with MotionRetraceResponse.
        /// </summary>
        internal static readonly int RequestVersion = 1609553184;

        /// <summary>
        /// Used by CreateFrom, which assigns TaskIndex and Enable from the payload afterwards.
        /// </summary>
        private MotionRetraceRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionRetraceRequest"/> class.
        /// </summary>
        /// <param name="taskIndex">The TaskIndex to initialize this instance with.</param>
        /// <param name="enable">The Enable to initialize this instance with.</param>
        public MotionRetraceRequest(int taskIndex, bool enable)
        {
            TaskIndex = taskIndex;
            Enable = enable;
        }

        /// <summary>
        /// Gets the TaskIndex.
        /// </summary>
        public int TaskIndex
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the Enable.
        /// </summary>
        public bool Enable
        {
            get;
            internal set;
        }

        /// <summary>
        /// Same 9-byte layout as the feedhold request but under subcode 21 with its own version.
        /// The subcode and the version are all that tell the two requests apart on the wire.
        /// </summary>
        internal static MotionRetraceRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 21)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new MotionRetraceRequest();

            using (var messageReader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                if (messageReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                request.TaskIndex = messageReader.ReadInt32();
                // Zero means false and every other byte means true.
                if (messageReader.ReadByte() == 0x00)
                {
                    request.Enable = false;
                }
                else
                {
                    request.Enable = true;
                }

                // Rejects payloads longer than 9 bytes; shorter ones have already thrown during a
                // read.
                if (messageReader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// The reply is parsed by MotionRetraceResponse.CreateFrom, which enforces subcode 21 and
        /// the shared version.
        /// </summary>
        MotionRetraceResponse IRequest<MotionRetraceResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return MotionRetraceResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return MotionRetraceResponse.CreateFrom(message);
        }

        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var messageWriter = new System.IO.BinaryWriter(new System.IO.MemoryStream(messageData)))
            {
                messageWriter.Write(MotionRetraceRequest.RequestVersion);
                messageWriter.Write(TaskIndex);
                // True is sent as 0xFF and false as 0x00, both of which CreateFrom decodes
                // correctly.
                if (Enable == false)
                {
                    messageWriter.Write((byte)0x00);
                }
                else
                {
                    messageWriter.Write((byte)0xFF);
                }

                if (messageWriter.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new ClientServer.RoutingKey(3, 21, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            // 9 bytes: version, TaskIndex and the Enable byte.
            return 4 + 4 + 1;
        }
    }

    /// <summary>
    /// A response message to the <see cref="MotionRetraceRequest"/> request.
    /// </summary>
    public sealed class MotionRetraceResponse : IResponse
    {
        /// <summary>
        /// Must match MotionRetraceRequest.RequestVersion.
        /// </summary>
        internal static readonly int RequestVersion = 1609553184;

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionRetraceResponse"/> class.
        /// </summary>
        public MotionRetraceResponse()
        {
        }

        /// <summary>
        /// Accepts only a 4-byte version payload under subcode 21.
        /// </summary>
        internal static MotionRetraceResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 21)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new MotionRetraceResponse();

            using (var messageReader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                if (messageReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (messageReader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Routed as opcode 3, subcode 21 with the version alone as payload.
        /// </summary>
        ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var messageWriter = new System.IO.BinaryWriter(new System.IO.MemoryStream(messageData)))
            {
                messageWriter.Write(MotionRetraceResponse.RequestVersion);

                if (messageWriter.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new ClientServer.RoutingKey(3, 21, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            return 4;
        }
    }

    /// <summary>
    /// A request to allocate a one dimensional axis correction.
    /// </summary>
    public sealed class AxisCalibration1DAllocateRequest : IRequest<AxisCalibration1DAllocateResponse>
    {
        /// <summary>
        /// Written first in the payload and checked first in CreateFrom.
        /// </summary>
        internal static readonly int RequestVersion = 908262131;

        /// <summary>
        /// Used only by CreateFrom before TableSize is read.
        /// </summary>
        private AxisCalibration1DAllocateRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AxisCalibration1DAllocateRequest"/> class.
        /// </summary>
        /// <param name="tableSize">The TableSize to initialize this instance with.</param>
        public AxisCalibration1DAllocateRequest(uint tableSize)
        {
            // Any uint, including 0, is stored and sent without checks.
            TableSize = tableSize;
        }

        /// <summary>
        /// Gets the TableSize.
        /// </summary>
        public uint TableSize
        {
            get;
            internal set;
        }

        /// <summary>
        /// Expects 8 bytes under subcode 22: the version, then TableSize as UInt32.
        /// </summary>
        internal static AxisCalibration1DAllocateRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 22)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new AxisCalibration1DAllocateRequest();

            using (var messageReader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                if (messageReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The unsigned read mirrors the uint written by ToMessage, so sizes above
                // Int32.MaxValue round-trip unchanged.
                request.TableSize = messageReader.ReadUInt32();

                if (messageReader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Reply parsing is delegated to AxisCalibration1DAllocateResponse.CreateFrom, the same as
        /// the non-generic overload below.
        /// </summary>
        AxisCalibration1DAllocateResponse IRequest<AxisCalibration1DAllocateResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return AxisCalibration1DAllocateResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return AxisCalibration1DAllocateResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the version and then TableSize, 8 bytes in all, routed as opcode 3, subcode 22
        /// with the caller's context key.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var messageWriter = new System.IO.BinaryWriter(new System.IO.MemoryStream(messageData)))
            {
                messageWriter.Write(AxisCalibration1DAllocateRequest.RequestVersion);
                messageWriter.Write(TableSize);

                if (messageWriter.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new ClientServer.RoutingKey(3, 22, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            // Version plus the uint TableSize: 8 bytes, which the position check in ToMessage
            // compares against the bytes actually written.
            return 4 + 4;
        }
    }
}
