/*
 * Converts request and response objects to and from the binary Message payloads used by the
 * client-server layer. Every type here uses opcode 3, with a subcode from 109 to 114, in its
 * routing key. Sending goes through ToMessage: it sizes a byte array with getMessageDataSize,
 * writes a 32-bit version stamp and then the fields with BinaryWriter, and wraps the bytes in a
 * RoutingKey that carries the caller's context key. Receiving goes through the static CreateFrom,
 * which checks opcode, subcode and version, reads the fields back in the same order, and requires
 * that the whole buffer was consumed. A request decodes its reply through CreateResponse, so a
 * request and its response must agree on both subcode and version. Arrays travel as an int32 count
 * followed by their elements, and the layout is nested where an element holds its own array.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    #region Using Directives

    using ClientServer;
    using System.IO;

    #endregion

    #region Available Network Information

    #region System.UInt32 `IntegralType`
    #region Single Fields

    /// <summary>
    /// Carries one unsigned port number as the reply for subcode 109. Its payload is always 8
    /// bytes: the version stamp followed by the value.
    /// </summary>
    public sealed class AsyncGetDrivePortNumberResponse : Garvaren.Automation1.Communication.IResponse
    {
        /// <summary>
        /// CreateFrom sets this through the internal setter; a sender sets it through the public
        /// constructor.
        /// </summary>
        public uint PortNumber { get; internal set; }
        /// <summary>
        /// Left empty so CreateFrom can build an instance and fill PortNumber after reading it from
        /// the payload.
        /// </summary>
        private AsyncGetDrivePortNumberResponse()
        {
        }

        public AsyncGetDrivePortNumberResponse(uint portNumber)
        {
            this.PortNumber = portNumber;
        }

        /// <summary>
        /// The literal exceeds int.MaxValue, so the unchecked cast wraps it to a negative int with
        /// the same 32 bits. The writer emits those four bytes and the reader compares them, so
        /// both ends must hold exactly this value.
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)3207617410);

        /// <summary>
        /// Rebuilds the response from a received message. The null, opcode and subcode checks run
        /// before the payload is touched, so a message routed to the wrong type fails with a
        /// translation error instead of a misread.
        /// </summary>
        internal static AsyncGetDrivePortNumberResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 109)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncGetDrivePortNumberResponse response = new AsyncGetDrivePortNumberResponse();
            // If Data is null, the MemoryStream constructor throws. If the buffer is shorter than
            // 8 bytes, ReadInt32 or ReadUInt32 throws EndOfStreamException.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version stamp is always the first four little-endian bytes, so it is checked
                // before any field is read.
                int version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                response.PortNumber = reader.ReadUInt32();

                // Bytes after the last field are rejected. A 12-byte payload for this 8-byte
                // layout fails here even though both fields decoded.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Explicit implementation, reachable only through IResponse. The context key is copied
        /// into the routing key so the reply can be matched to its request.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            // The array is sized exactly, and a MemoryStream over a fixed array cannot grow.
            // Writing past the end throws NotSupportedException; writing too little is caught by
            // the position check below.
            var data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.PortNumber);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 109, contextKey), data);
        }

        /// <summary>
        /// Counts bytes in the order ToMessage writes them: 4 for the version plus 4 for the uint,
        /// giving 8.
        /// </summary>
        private int getMessageDataSize()
        {
            int variableLength = 0;

            variableLength += sizeof(int);
            variableLength += sizeof(uint);

            return variableLength;
        }
    }
    #endregion
    #endregion

    #region System.Nil `EnumerationType`
    #region Single Fields

    /// <summary>
    /// Asks for the alive-axes mask. It has no fields, so its payload is only the four-byte version
    /// stamp, and AsyncGetAliveAxesMaskResponse decodes the reply.
    /// </summary>
    public sealed class AsyncGetAliveAxesMaskRequest : Garvaren.Automation1.Communication.IRequest<Garvaren.Automation1.Communication.Requests.Smc.AsyncGetAliveAxesMaskResponse>
    {
        public AsyncGetAliveAxesMaskRequest()
        {
        }

        /// <summary>
        /// Holds the same value as AsyncGetAliveAxesMaskResponse.RequestVersion in a separate
        /// field. Changing one without the other makes every reply fail the version check.
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)1893108794);

        /// <summary>
        /// Used on the receiving side to turn an incoming message back into a request. With no
        /// fields, the only content checks are the version and that exactly four bytes were
        /// present.
        /// </summary>
        internal static AsyncGetAliveAxesMaskRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 110)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncGetAliveAxesMaskRequest request = new AsyncGetAliveAxesMaskRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any byte after the version makes the payload invalid: a 4-byte buffer passes,
                // and an 8-byte one throws.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// The typed and untyped CreateResponse both forward to the same decoder, so the reply must
        /// carry subcode 110 and this request's version.
        /// </summary>
        AsyncGetAliveAxesMaskResponse IRequest<AsyncGetAliveAxesMaskResponse>.CreateResponse(Message message)
        {
            return AsyncGetAliveAxesMaskResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncGetAliveAxesMaskResponse.CreateFrom(message);
        }

        /// <summary>
        /// Builds a 4-byte payload holding only the version and routes it as opcode 3, subcode 110,
        /// with the caller's context key.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 110, contextKey), data);
        }

        /// <summary>
        /// Only the version stamp is counted, so the size is always 4.
        /// </summary>
        private int getMessageDataSize()
        {
            int variableLength = 0;

            variableLength += sizeof(int);

            return variableLength;
        }
    }
    #endregion
    #endregion

    #region System.UInt32 `IntegralType`
    #region Single Fields

    /// <summary>
    /// Reply carrying a 32-bit mask as an unsigned value, in an 8-byte payload.
    /// </summary>
    public sealed class AsyncGetAliveAxesMaskResponse : Garvaren.Automation1.Communication.IResponse
    {
        /// <summary>
        /// Travels as a raw uint; nothing here interprets individual bits.
        /// </summary>
        public uint AliveAxesMask { get; internal set; }
        private AsyncGetAliveAxesMaskResponse()
        {
        }

        public AsyncGetAliveAxesMaskResponse(uint aliveAxesMask)
        {
            this.AliveAxesMask = aliveAxesMask;
        }

        internal static readonly int RequestVersion = unchecked((int)1893108794);

        /// <summary>
        /// Mirrors the request's decoder but reads one uint after the version. Only a payload of
        /// exactly 8 bytes is accepted.
        /// </summary>
        internal static AsyncGetAliveAxesMaskResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 110)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncGetAliveAxesMaskResponse response = new AsyncGetAliveAxesMaskResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Read only after the version check, so a stamp from another layout never lets its
                // bytes land here.
                response.AliveAxesMask = reader.ReadUInt32();

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Writes the version and then the mask, the same order CreateFrom reads them.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.AliveAxesMask);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 110, contextKey), data);
        }

        /// <summary>
        /// 4 bytes of version plus 4 of mask, 8 in total.
        /// </summary>
        private int getMessageDataSize()
        {
            int variableLength = 0;

            variableLength += sizeof(int);
            variableLength += sizeof(uint);

            return variableLength;
        }
    }
    #endregion
    #endregion

    #region System.Nil `EnumerationType`
    #region Single Fields

    /// <summary>
    /// Field-less query for a node count, routed under subcode 111. Like the other empty requests,
    /// its payload is only the version stamp.
    /// </summary>
    public sealed class AsyncGetNumberOfAliveNodesRequest : Garvaren.Automation1.Communication.IRequest<Garvaren.Automation1.Communication.Requests.Smc.AsyncGetNumberOfAliveNodesResponse>
    {
        public AsyncGetNumberOfAliveNodesRequest()
        {
        }

        /// <summary>
        /// Cast from a uint literal above int.MaxValue, so it is stored as a negative int. The
        /// reply class holds the same value.
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)4272160945);

        /// <summary>
        /// Runs the same checks as the other decoders, in this order: null, opcode 3, subcode 111,
        /// version, then full consumption of the buffer.
        /// </summary>
        internal static AsyncGetNumberOfAliveNodesRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 111)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncGetNumberOfAliveNodesRequest request = new AsyncGetNumberOfAliveNodesRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int version = reader.ReadInt32();
                if (version != RequestVersion)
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
        /// Delegates to AsyncGetNumberOfAliveNodesResponse.CreateFrom, which throws on a wrong
        /// subcode or version instead of returning a partial response.
        /// </summary>
        AsyncGetNumberOfAliveNodesResponse IRequest<AsyncGetNumberOfAliveNodesResponse>.CreateResponse(Message message)
        {
            return AsyncGetNumberOfAliveNodesResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncGetNumberOfAliveNodesResponse.CreateFrom(message);
        }

        /// <summary>
        /// The four bytes written equal the size from getMessageDataSize, so the position check
        /// passes unless the two are changed out of step.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 111, contextKey), data);
        }

        /// <summary>
        /// One int for the version: 4 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int variableLength = 0;

            variableLength += sizeof(int);

            return variableLength;
        }
    }
    #endregion
    #endregion

    #region System.UInt32 `IntegralType`
    #region Single Fields

    /// <summary>
    /// Reply holding the node count as a uint, 8 bytes on the wire.
    /// </summary>
    public sealed class AsyncGetNumberOfAliveNodesResponse : Garvaren.Automation1.Communication.IResponse
    {
        /// <summary>
        /// Unsigned, so a count written as uint.MaxValue reads back unchanged; no range is enforced
        /// here.
        /// </summary>
        public uint NumberOfAliveNodes { get; internal set; }
        private AsyncGetNumberOfAliveNodesResponse()
        {
        }

        public AsyncGetNumberOfAliveNodesResponse(uint numberOfAliveNodes)
        {
            this.NumberOfAliveNodes = numberOfAliveNodes;
        }

        internal static readonly int RequestVersion = unchecked((int)4272160945);

        /// <summary>
        /// Rejects any payload that is not exactly the version plus one uint.
        /// </summary>
        internal static AsyncGetNumberOfAliveNodesResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 111)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncGetNumberOfAliveNodesResponse response = new AsyncGetNumberOfAliveNodesResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // ReadUInt32 consumes bytes 4 to 7 of the payload.
                response.NumberOfAliveNodes = reader.ReadUInt32();

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Serializes under subcode 111 so that the request's CreateResponse accepts it.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.NumberOfAliveNodes);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 111, contextKey), data);
        }

        /// <summary>
        /// A fixed 8 bytes: version and count.
        /// </summary>
        private int getMessageDataSize()
        {
            int variableLength = 0;

            variableLength += sizeof(int);
            variableLength += sizeof(uint);

            return variableLength;
        }
    }
    #endregion
    #endregion

    #region Garvaren.Automation1.Communication.Requests.Smc.`DescriptiveType` `StructureType`
    #region Newable from binary
    #region Normal Newable
    #region Single Fields

    /// <summary>
    /// Sends one card command whose data is a variable-length array of uint words. The payload is
    /// the version, an int32 word count, then the words.
    /// </summary>
    public sealed class AsyncCardSendCommandRequest : Garvaren.Automation1.Communication.IRequest<Garvaren.Automation1.Communication.Requests.Smc.AsyncCardSendCommandResponse>
    {
        /// <summary>
        /// Initialized so that CreateFrom, which uses the private constructor, can assign
        /// Command.Data without first creating the command.
        /// </summary>
        public HyperWireCardCommand Command { get; internal set; } = new HyperWireCardCommand();
        private AsyncCardSendCommandRequest()
        {
        }

        /// <summary>
        /// Replaces the default command with the caller's object, stored as given.
        /// </summary>
        public AsyncCardSendCommandRequest(HyperWireCardCommand command)
        {
            this.Command = command;
        }

        internal static readonly int RequestVersion = unchecked((int)4050551647);

        /// <summary>
        /// Decodes the variable-length command, taking the word count from the payload itself. If
        /// that count disagrees with the remaining bytes, either an end-of-stream error or the
        /// trailing-bytes check fails.
        /// </summary>
        internal static AsyncCardSendCommandRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 112)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncCardSendCommandRequest request = new AsyncCardSendCommandRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The length read from the payload sizes a new array whose initial elements come
                // from the delegate. The next line then reads the words into it.
                request.Command.Data = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), delegate() { return default(uint); });
                // The delegate reads one uint from the same reader on each call, so the words are
                // taken from the stream right after the count.
                SerializationHelper.DeserializeArray<uint>(request.Command.Data, delegate() { return reader.ReadUInt32(); } );

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// The reply is a fixed-size card response, decoded under the same subcode 112.
        /// </summary>
        AsyncCardSendCommandResponse IRequest<AsyncCardSendCommandResponse>.CreateResponse(Message message)
        {
            return AsyncCardSendCommandResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncCardSendCommandResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the version, Command.Data_Length, then each word. For a 3-word command that is 4
        /// + 4 + 12 = 20 bytes.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                // The count comes from Data_Length, not from the array, so Data_Length must match
                // the number of words SerializeArray writes. Otherwise the buffer size and the
                // bytes written disagree, and this method throws.
                writer.Write(this.Command.Data_Length);
                SerializationHelper.SerializeArray<uint>(this.Command.Data, delegate(uint serialize_value) { writer.Write(serialize_value); } );

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 112, contextKey), data);
        }

        /// <summary>
        /// Version, count, and 4 bytes per word. A command with 0 words still takes 8 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int variableLength = 0;

            variableLength += sizeof(int);
            variableLength += sizeof(int);
            variableLength += sizeof(uint) * this.Command.Data_Length;

            return variableLength;
        }
    }
    #endregion
    #endregion
    #endregion
    #endregion

    #region System.UInt32 `IntegralType`
    #region Single Fields

    /// <summary>
    /// Reply to a single card command: after the version come two uints, an echo of the command and
    /// a data word, 12 bytes in all.
    /// </summary>
    public sealed class AsyncCardSendCommandResponse : Garvaren.Automation1.Communication.IResponse
    {
        /// <summary>
        /// Pre-created so CreateFrom can write its two fields directly into it.
        /// </summary>
        public HyperWireCardResponse Response { get; internal set; } = new HyperWireCardResponse();
        private AsyncCardSendCommandResponse()
        {
        }

        public AsyncCardSendCommandResponse(HyperWireCardResponse response)
        {
            this.Response = response;
        }

        internal static readonly int RequestVersion = unchecked((int)4050551647);

        /// <summary>
        /// Accepts only a 12-byte payload for subcode 112 with the matching version.
        /// </summary>
        internal static AsyncCardSendCommandResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 112)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncCardSendCommandResponse response = new AsyncCardSendCommandResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // CommandEcho is read before Data, and ToMessage writes them in the same order.
                // Both are uint, so swapping the order on one side only would exchange the two
                // values silently.
                response.Response.CommandEcho = reader.ReadUInt32();
                response.Response.Data = reader.ReadUInt32();

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Writes version, CommandEcho and Data, in the order CreateFrom expects.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.Response.CommandEcho);
                writer.Write(this.Response.Data);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 112, contextKey), data);
        }

        /// <summary>
        /// 4 + 4 + 4 = 12 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int variableLength = 0;

            variableLength += sizeof(int);
            variableLength += sizeof(uint);
            variableLength += sizeof(uint);

            return variableLength;
        }
    }
    #endregion
    #endregion

    #region Garvaren.Automation1.Communication.Requests.Smc.`DescriptiveType` `StructureType`
    #region Newable from binary
    #region Multiple Fields with Array
    #region Array Length of Single Dimension (`IntegralType`) Specified by Integer Constant
    #region Normal Newable
    #region Array Length from Size Cached Value

    /// <summary>
    /// Sends a batch of card commands for subcode 113. Each command keeps its own word count, so
    /// the payload nests a per-command length inside an outer command count.
    /// </summary>
    public sealed class AsyncCardWriteFirmwareRequest : Garvaren.Automation1.Communication.IRequest<Garvaren.Automation1.Communication.Requests.Smc.AsyncCardWriteFirmwareResponse>
    {
        /// <summary>
        /// Empty by default, so an instance built by the private constructor reports
        /// Commands_Length of 0 until CreateFrom replaces the array.
        /// </summary>
        public HyperWireCardCommand[] Commands { get; internal set; } = new HyperWireCardCommand[0];
        private AsyncCardWriteFirmwareRequest()
        {
        }

        public AsyncCardWriteFirmwareRequest(HyperWireCardCommand[] commands)
        {
            this.Commands = commands;
        }

        internal static readonly int RequestVersion = unchecked((int)205151373);
        /// <summary>
        /// Read from the array on each access, so it always matches Commands. The serializer, the
        /// size counter and the decoder's loop all use it.
        /// </summary>
        internal int Commands_Length
        {
            get
            {
                return this.Commands.Length;
            }
        }

        /// <summary>
        /// Reads the outer count first and creates that many empty commands, then fills each
        /// command's words in turn. These loops must follow the writer's order exactly.
        /// </summary>
        internal static AsyncCardWriteFirmwareRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 113)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncCardWriteFirmwareRequest request = new AsyncCardWriteFirmwareRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Each slot gets a fresh HyperWireCardCommand from the factory delegate, so the
                // loop below can set Data on every element.
                request.Commands = SerializationHelper.CreateArray<HyperWireCardCommand>(SerializationHelper.ReadArrayLength(reader, 1), delegate() { return new HyperWireCardCommand(); });
                // Loops on Commands_Length, which now reflects the count just read. A count of 0
                // skips straight to the trailing-bytes check.
                for (int i = 0; i < request.Commands_Length; i++)
                {
                    // Each command's word count is read immediately before that command's words.
                    request.Commands[i].Data = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), delegate() { return default(uint); });
                    SerializationHelper.DeserializeArray<uint>(request.Commands[i].Data, delegate() { return reader.ReadUInt32(); } );
                }


                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        AsyncCardWriteFirmwareResponse IRequest<AsyncCardWriteFirmwareResponse>.CreateResponse(Message message)
        {
            return AsyncCardWriteFirmwareResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncCardWriteFirmwareResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the outer count, then for each command its Data_Length and its words. For two
        /// commands of 3 and 1 words, the payload is 4 + 4 + (4 + 12) + (4 + 4) = 32 bytes.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.Commands_Length);
                for (int i = 0; i < this.Commands_Length; i++)
                {
                    // As in the single-command request, this count must agree with the words
                    // SerializeArray emits for this command.
                    writer.Write(this.Commands[i].Data_Length);
                    SerializationHelper.SerializeArray<uint>(this.Commands[i].Data, delegate(uint serialize_value) { writer.Write(serialize_value); } );
                }


                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 113, contextKey), data);
        }

        /// <summary>
        /// Follows the same nesting as ToMessage: version and outer count, then for each command a
        /// count and 4 bytes per word.
        /// </summary>
        private int getMessageDataSize()
        {
            int variableLength = 0;

            variableLength += sizeof(int);
            variableLength += sizeof(int);
            for (int i = 0; i < this.Commands_Length; i++)
            {
                variableLength += sizeof(int);
                variableLength += sizeof(uint) * this.Commands[i].Data_Length;
            }

            return variableLength;
        }
    }
    #endregion
    #endregion
    #endregion
    #endregion
    #endregion
    #endregion

    #region Garvaren.Automation1.Communication.Requests.Smc.`DescriptiveType` `StructureType`
    #region Newable from binary
    #region Multiple Fields with Array
    #region Array Length of Single Dimension (`IntegralType`) Specified by Integer Constant
    #region Normal Newable
    #region Array Length from Size Cached Value

    /// <summary>
    /// Reply to a firmware batch, holding one card response per entry. Each entry is a fixed 8
    /// bytes, so only an outer count precedes them.
    /// </summary>
    public sealed class AsyncCardWriteFirmwareResponse : Garvaren.Automation1.Communication.IResponse
    {
        /// <summary>
        /// Empty by default, giving Responses_Length 0 until CreateFrom or the public constructor
        /// sets it.
        /// </summary>
        public HyperWireCardResponse[] Responses { get; internal set; } = new HyperWireCardResponse[0];
        private AsyncCardWriteFirmwareResponse()
        {
        }

        public AsyncCardWriteFirmwareResponse(HyperWireCardResponse[] responses)
        {
            this.Responses = responses;
        }

        internal static readonly int RequestVersion = unchecked((int)205151373);
        internal int Responses_Length
        {
            get
            {
                return this.Responses.Length;
            }
        }

        /// <summary>
        /// Reads the entry count and creates that many empty responses, then fills CommandEcho and
        /// Data for each in array order.
        /// </summary>
        internal static AsyncCardWriteFirmwareResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 113)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncCardWriteFirmwareResponse response = new AsyncCardWriteFirmwareResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The factory delegate gives each slot its own instance, so the loop can assign
                // fields directly.
                response.Responses = SerializationHelper.CreateArray<HyperWireCardResponse>(SerializationHelper.ReadArrayLength(reader, 1), delegate() { return new HyperWireCardResponse(); });
                for (int i = 0; i < response.Responses_Length; i++)
                {
                    response.Responses[i].CommandEcho = reader.ReadUInt32();
                    response.Responses[i].Data = reader.ReadUInt32();
                }


                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// For three entries, the payload is 4 + 4 + 3 × 8 = 32 bytes.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.Responses_Length);
                for (int i = 0; i < this.Responses_Length; i++)
                {
                    writer.Write(this.Responses[i].CommandEcho);
                    writer.Write(this.Responses[i].Data);
                }


                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 113, contextKey), data);
        }

        /// <summary>
        /// 8 bytes of header plus 8 per entry; the loop adds two uints per entry to match the
        /// writer.
        /// </summary>
        private int getMessageDataSize()
        {
            int variableLength = 0;

            variableLength += sizeof(int);
            variableLength += sizeof(int);
            for (int i = 0; i < this.Responses_Length; i++)
            {
                variableLength += sizeof(uint);
                variableLength += sizeof(uint);
            }

            return variableLength;
        }
    }
    #endregion
    #endregion
    #endregion
    #endregion
    #endregion
    #endregion

    #region Garvaren.Automation1.Communication.Requests.Smc.`DescriptiveType` `StructureType`
    #region Newable from binary
    #region Normal Newable
    #region Single Fields

    /// <summary>
    /// Asks for drive timers on the axes selected by a uint mask, under subcode 114. The payload is
    /// the version and the mask, 8 bytes.
    /// </summary>
    public sealed class StatusGetDriveTimersRequest : Garvaren.Automation1.Communication.IRequest<Garvaren.Automation1.Communication.Requests.Smc.StatusGetDriveTimersResponse>
    {
        /// <summary>
        /// Passed through as a raw uint; this class does not check which bits are set.
        /// </summary>
        public uint AxisMask { get; internal set; }
        private StatusGetDriveTimersRequest()
        {
        }

        public StatusGetDriveTimersRequest(uint axisMask)
        {
            this.AxisMask = axisMask;
        }

        internal static readonly int RequestVersion = unchecked((int)2293905667);

        /// <summary>
        /// Accepts only an 8-byte payload for subcode 114 and reads the mask after the version.
        /// </summary>
        internal static StatusGetDriveTimersRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 114)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            StatusGetDriveTimersRequest request = new StatusGetDriveTimersRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                request.AxisMask = reader.ReadUInt32();

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// The reply has a nested variable layout, decoded by
        /// StatusGetDriveTimersResponse.CreateFrom.
        /// </summary>
        StatusGetDriveTimersResponse IRequest<StatusGetDriveTimersResponse>.CreateResponse(Message message)
        {
            return StatusGetDriveTimersResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return StatusGetDriveTimersResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the version and then the mask. The routing key uses subcode 114 with the caller's
        /// context key.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.AxisMask);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 114, contextKey), data);
        }

        /// <summary>
        /// 4 bytes of version plus 4 of mask.
        /// </summary>
        private int getMessageDataSize()
        {
            int variableLength = 0;

            variableLength += sizeof(int);
            variableLength += sizeof(uint);

            return variableLength;
        }
    }
    #endregion
    #endregion
    #endregion
    #endregion

    #region Garvaren.Automation1.Communication.Requests.Smc.`DescriptiveType` `StructureType`
    #region Newable from binary
    #region Multiple Fields with Array
    #region Array Length of Single Dimension (`IntegralType`) Specified by Integer Constant
    #region Normal Newable
    #region Array Length from Size Cached Value

    /// <summary>
    /// Reply holding timer data as an array of DriveTimers, each with its own array of records. On
    /// the wire: version, timer count, then for each timer a record count followed by 16-byte
    /// records.
    /// </summary>
    public sealed class StatusGetDriveTimersResponse : Garvaren.Automation1.Communication.IResponse
    {
        /// <summary>
        /// Empty by default, so Timers_Length is 0 for an instance built by the private
        /// constructor.
        /// </summary>
        public DriveTimers[] Timers { get; internal set; } = new DriveTimers[0];
        private StatusGetDriveTimersResponse()
        {
        }

        public StatusGetDriveTimersResponse(DriveTimers[] timers)
        {
            this.Timers = timers;
        }

        internal static readonly int RequestVersion = unchecked((int)2293905667);
        internal int Timers_Length
        {
            get
            {
                return this.Timers.Length;
            }
        }

        /// <summary>
        /// Two nested loops read the structure back in the order ToMessage writes it: the outer
        /// count, then for each timer its record count and records.
        /// </summary>
        internal static StatusGetDriveTimersResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 114)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            StatusGetDriveTimersResponse response = new StatusGetDriveTimersResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Creates one fresh DriveTimers per slot so the inner loop can assign Records.
                response.Timers = SerializationHelper.CreateArray<DriveTimers>(SerializationHelper.ReadArrayLength(reader, 1), delegate() { return new DriveTimers(); });
                for (int i = 0; i < response.Timers_Length; i++)
                {
                    // Each timer's record count is read right before that timer's records. Each
                    // record is created empty and filled below.
                    response.Timers[i].Records = SerializationHelper.CreateArray<DriveTimerRecord>(SerializationHelper.ReadArrayLength(reader, 1), delegate() { return new DriveTimerRecord(); });
                    // Bounded by Records_Length of the array just assigned, so the inner loop
                    // reads exactly the count taken from the payload.
                    for (int j = 0; j < response.Timers[i].Records_Length; j++)
                    {
                        // Each record is two uints and then a double, 4 + 4 + 8 = 16 bytes, read
                        // in this fixed order.
                        response.Timers[i].Records[j].DriveDataItem = reader.ReadUInt32();
                        response.Timers[i].Records[j].DriveDataItemExtraInfo = reader.ReadUInt32();
                        response.Timers[i].Records[j].TimerValue = reader.ReadDouble();
                    }
                }


                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// For two timers with 1 and 2 records, the payload is 4 + 4 + (4 + 16) + (4 + 32) = 64
        /// bytes.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.Timers_Length);
                for (int i = 0; i < this.Timers_Length; i++)
                {
                    // Writes Records_Length, which must equal the number of records written next.
                    // It does, because the inner loop is bounded by the same property.
                    writer.Write(this.Timers[i].Records_Length);
                    for (int j = 0; j < this.Timers[i].Records_Length; j++)
                    {
                        writer.Write(this.Timers[i].Records[j].DriveDataItem);
                        writer.Write(this.Timers[i].Records[j].DriveDataItemExtraInfo);
                        writer.Write(this.Timers[i].Records[j].TimerValue);
                    }
                }


                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 114, contextKey), data);
        }

        /// <summary>
        /// Mirrors both loops of ToMessage. Each timer adds 4 bytes for its count plus 16 per
        /// record, and the result becomes the exact length of the byte array ToMessage allocates.
        /// </summary>
        private int getMessageDataSize()
        {
            int variableLength = 0;

            variableLength += sizeof(int);
            variableLength += sizeof(int);
            for (int i = 0; i < this.Timers_Length; i++)
            {
                variableLength += sizeof(int);
                for (int j = 0; j < this.Timers[i].Records_Length; j++)
                {
                    variableLength += sizeof(uint);
                    variableLength += sizeof(uint);
                    variableLength += sizeof(double);
                }
            }

            return variableLength;
        }
    }
    #endregion
    #endregion
    #endregion
    #endregion
    #endregion
    #endregion

    #endregion
}
