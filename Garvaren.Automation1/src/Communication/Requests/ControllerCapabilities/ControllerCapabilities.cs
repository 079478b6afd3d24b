/*
 * Four request/response pairs ask yes/no capability questions over the messaging layer. Every pair
 * uses opcode 11 with its own subcode (5 through 8) and its own version constant. A caller builds
 * a request and calls ToMessage, which writes only the 4-byte version, then decodes the reply
 * through the request's CreateResponse, which hands it to the matching response's CreateFrom. On
 * the answering side, the request's CreateFrom checks and parses the incoming Message, and the
 * response's ToMessage writes the version followed by one flag byte. Each decode rejects a wrong
 * routing key, a wrong version or leftover bytes, so both ends must agree on subcode, version and
 * layout.
 */
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.ControllerCapabilities;

namespace Garvaren.Automation1.Communication.Requests.ControllerCapabilities
{
    #region Request/Response

    /// <summary>
    /// Has no payload: its whole encoding is the version constant, so its wire form is 4 bytes
    /// under routing key (11, 5).
    /// </summary>
    public sealed class UsesHyperWireCardRequest : IRequest<UsesHyperWireCardResponse>
    {
        #region Constructors

        public UsesHyperWireCardRequest()
        {
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Rebuilds a request from a received Message by checking null, opcode and subcode first,
        /// then reading the 4-byte version and insisting nothing follows it. A 2-byte buffer makes
        /// ReadInt32 throw EndOfStreamException. A 6-byte buffer with the right version fails the
        /// position check, because 4 != 6.
        /// </summary>
        internal static UsesHyperWireCardRequest CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            // Routing is checked before any byte is read, so a message meant for another opcode or
            // subcode fails here even if its payload would parse.
            if (message.RoutingKey.Opcode != 11)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 5)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var request = new UsesHyperWireCardRequest();

            // The reader works directly over the message's byte array, and disposing the reader at
            // the end of the block also closes the MemoryStream under it.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                // Refuses trailing bytes, so a payload laid out for a longer message is not
                // quietly accepted as this one.
                if (reader.BaseStream.Position != message.Data.Length)
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }

            return request;
        }

        /// <summary>
        /// The typed and untyped CreateResponse both decode with
        /// UsesHyperWireCardResponse.CreateFrom, so either path gives the same result for a reply.
        /// The reply must carry opcode 11 and subcode 5, as this request does.
        /// </summary>
        UsesHyperWireCardResponse IRequest<UsesHyperWireCardResponse>.CreateResponse(Message message)
        {
            return UsesHyperWireCardResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return UsesHyperWireCardResponse.CreateFrom(message);
        }

        /// <summary>
        /// Encodes into a buffer sized in advance by getMessageDataSize. A MemoryStream over a
        /// fixed array cannot grow, so writing past the end throws, and writing too little is
        /// caught by the position check. BinaryWriter writes the int as 4 little-endian bytes.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != data.Length)
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
            // The contextKey goes into the routing key unchanged, next to the fixed opcode and
            // subcode.
            return new Message(new RoutingKey(11, 5, contextKey), data);
        }

        /// <summary>
        /// Must match exactly what ToMessage writes, which here is only the 4-byte version.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Compared with the first 4 bytes of every message for this pair. The response class holds
        /// the same value, so changing one without the other makes each side reject the other's
        /// messages.
        /// </summary>
        internal static readonly int RequestVersion = -906375435;

        #endregion
    }

    /// <summary>
    /// Reply carrying one flag. Its encoding is the shared version followed by a single byte, 5
    /// bytes in all.
    /// </summary>
    public sealed class UsesHyperWireCardResponse : IResponse
    {
        #region Constructors

        /// <summary>
        /// Only CreateFrom uses this constructor; it sets the flag after the object exists.
        /// </summary>
        private UsesHyperWireCardResponse()
        {
        }

        public UsesHyperWireCardResponse(bool usesHyperWireCard)
        {
            UsesHyperWireCard = usesHyperWireCard;
        }

        #endregion

        #region Properties

        public bool UsesHyperWireCard { get; internal set; }

        #endregion

        #region Serialization

        /// <summary>
        /// Decodes the reply with the same routing checks as the request, then reads the flag byte.
        /// For example, the version bytes followed by 0x01 give true, since any nonzero byte counts
        /// as true, even though ToMessage itself writes only 0 or 255.
        /// </summary>
        internal static UsesHyperWireCardResponse CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 11)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 5)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var response = new UsesHyperWireCardResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                // A reply holding only the 4 version bytes makes ReadByte throw
                // EndOfStreamException before the flag is set.
                if (reader.ReadByte() == 0)
                    response.UsesHyperWireCard = false;
                else
                    response.UsesHyperWireCard = true;
                if (reader.BaseStream.Position != message.Data.Length)
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }

            return response;
        }

        /// <summary>
        /// Writes the version, then the flag as 0 for false and 255 for true. After both writes the
        /// stream sits at position 5, which is the length of the buffer and what the check
        /// requires.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (UsesHyperWireCard == false)
                    writer.Write((byte)0);
                else
                    writer.Write((byte)255);
                if (writer.BaseStream.Position != data.Length)
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
            return new Message(new RoutingKey(11, 5, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // 4 bytes of version plus 1 flag byte.
            return 4 + 1;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Must equal UsesHyperWireCardRequest.RequestVersion, because both ends check messages of
        /// this pair against the same value.
        /// </summary>
        internal static readonly int RequestVersion = -906375435;

        #endregion
    }

    /// <summary>
    /// Same layout as the other empty capability requests, routed under subcode 6 with its own
    /// version constant. A message built by another request class in this group fails here on the
    /// subcode check before any byte is read.
    /// </summary>
    public sealed class HasSettableClockRequest : IRequest<HasSettableClockResponse>
    {
        #region Constructors

        public HasSettableClockRequest()
        {
        }

        #endregion

        #region Serialization

        /// <summary>
        /// A message routed to subcode 5 is refused here with a subcode mismatch, even though its
        /// 4-byte body has the same shape.
        /// </summary>
        internal static HasSettableClockRequest CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 11)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 6)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var request = new HasSettableClockRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                if (reader.BaseStream.Position != message.Data.Length)
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }

            return request;
        }

        /// <summary>
        /// The reply is decoded by HasSettableClockResponse.CreateFrom, which expects opcode 11,
        /// subcode 6 and this same version value.
        /// </summary>
        HasSettableClockResponse IRequest<HasSettableClockResponse>.CreateResponse(Message message)
        {
            return HasSettableClockResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return HasSettableClockResponse.CreateFrom(message);
        }

        /// <summary>
        /// Produces 4 bytes: the version, with nothing after it.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != data.Length)
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
            return new Message(new RoutingKey(11, 6, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return 4;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Paired with HasSettableClockResponse.RequestVersion, and the two must stay equal.
        /// </summary>
        internal static readonly int RequestVersion = -682946564;

        #endregion
    }

    /// <summary>
    /// Reply for subcode 6: the version and then one flag byte, where any nonzero byte decodes as
    /// true.
    /// </summary>
    public sealed class HasSettableClockResponse : IResponse
    {
        #region Constructors

        private HasSettableClockResponse()
        {
        }

        public HasSettableClockResponse(bool hasSettableClock)
        {
            HasSettableClock = hasSettableClock;
        }

        #endregion

        #region Properties

        public bool HasSettableClock { get; internal set; }

        #endregion

        #region Serialization

        /// <summary>
        /// Same order as the other responses: null, opcode, subcode, version, flag, then the
        /// full-buffer check. A failure at any step throws, so no half-filled response is returned.
        /// </summary>
        internal static HasSettableClockResponse CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 11)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 6)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var response = new HasSettableClockResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                if (reader.ReadByte() == 0)
                    response.HasSettableClock = false;
                else
                    response.HasSettableClock = true;
                if (reader.BaseStream.Position != message.Data.Length)
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }

            return response;
        }

        /// <summary>
        /// Writes 255 rather than 1 for true. CreateFrom accepts either, since it only tests
        /// against 0.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (HasSettableClock == false)
                    writer.Write((byte)0);
                else
                    writer.Write((byte)255);
                if (writer.BaseStream.Position != data.Length)
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
            return new Message(new RoutingKey(11, 6, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // 4 version bytes plus the flag byte.
            return 4 + 1;
        }

        #endregion

        #region Variables

        internal static readonly int RequestVersion = -682946564;

        #endregion
    }

    /// <summary>
    /// Empty request under subcode 7, whose 4-byte body is just the version constant.
    /// </summary>
    public sealed class HasAccessControlSupportRequest : IRequest<HasAccessControlSupportResponse>
    {
        #region Constructors

        public HasAccessControlSupportRequest()
        {
        }

        #endregion

        #region Serialization

        /// <summary>
        /// An empty buffer fails at ReadInt32 with EndOfStreamException, before the version
        /// comparison.
        /// </summary>
        internal static HasAccessControlSupportRequest CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 11)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 7)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var request = new HasAccessControlSupportRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                if (reader.BaseStream.Position != message.Data.Length)
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }

            return request;
        }

        /// <summary>
        /// The typed and untyped CreateResponse both defer to the response's CreateFrom, so a reply
        /// with another subcode is rejected whichever path the caller uses.
        /// </summary>
        HasAccessControlSupportResponse IRequest<HasAccessControlSupportResponse>.CreateResponse(Message message)
        {
            return HasAccessControlSupportResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return HasAccessControlSupportResponse.CreateFrom(message);
        }

        /// <summary>
        /// The buffer is exactly 4 bytes, so the position check passes once the version is written.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != data.Length)
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
            return new Message(new RoutingKey(11, 7, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return 4;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Shared with HasAccessControlSupportResponse. A reply carrying any other value fails with
        /// a version mismatch.
        /// </summary>
        internal static readonly int RequestVersion = 1246857243;

        #endregion
    }

    /// <summary>
    /// Reply for subcode 7, with the same 5-byte layout as the other capability responses.
    /// </summary>
    public sealed class HasAccessControlSupportResponse : IResponse
    {
        #region Constructors

        private HasAccessControlSupportResponse()
        {
        }

        public HasAccessControlSupportResponse(bool hasAccessControlSupport)
        {
            HasAccessControlSupport = hasAccessControlSupport;
        }

        #endregion

        #region Properties

        public bool HasAccessControlSupport { get; internal set; }

        #endregion

        #region Serialization

        /// <summary>
        /// A 5-byte reply with the correct version and flag 0 yields false. A 6-byte reply fails
        /// the final check at position 5.
        /// </summary>
        internal static HasAccessControlSupportResponse CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 11)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 7)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var response = new HasAccessControlSupportResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                if (reader.ReadByte() == 0)
                    response.HasAccessControlSupport = false;
                else
                    response.HasAccessControlSupport = true;
                if (reader.BaseStream.Position != message.Data.Length)
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }

            return response;
        }

        /// <summary>
        /// Encodes false as 0 and true as 255 after the version, filling all 5 bytes.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (HasAccessControlSupport == false)
                    writer.Write((byte)0);
                else
                    writer.Write((byte)255);
                if (writer.BaseStream.Position != data.Length)
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
            return new Message(new RoutingKey(11, 7, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return 4 + 1;
        }

        #endregion

        #region Variables

        internal static readonly int RequestVersion = 1246857243;

        #endregion
    }

    /// <summary>
    /// Empty request under subcode 8.
    /// </summary>
    public sealed class HasEthercatSupportRequest : IRequest<HasEthercatSupportResponse>
    {
        #region Constructors

        public HasEthercatSupportRequest()
        {
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Same checks as the other capability requests, against subcode 8 and this class's
        /// version.
        /// </summary>
        internal static HasEthercatSupportRequest CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 11)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 8)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var request = new HasEthercatSupportRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                if (reader.BaseStream.Position != message.Data.Length)
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }

            return request;
        }

        HasEthercatSupportResponse IRequest<HasEthercatSupportResponse>.CreateResponse(Message message)
        {
            return HasEthercatSupportResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return HasEthercatSupportResponse.CreateFrom(message);
        }

        /// <summary>
        /// The 4-byte output decodes cleanly with HasEthercatSupportRequest.CreateFrom: the version
        /// is read and nothing is left, so the position check passes.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != data.Length)
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
            return new Message(new RoutingKey(11, 8, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return 4;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Shared with HasEthercatSupportResponse, and both must change together.
        /// </summary>
        internal static readonly int RequestVersion = -1208501230;

        #endregion
    }

    /// <summary>
    /// Reply for subcode 8: the version then one flag byte.
    /// </summary>
    public sealed class HasEthercatSupportResponse : IResponse
    {
        #region Constructors

        private HasEthercatSupportResponse()
        {
        }

        public HasEthercatSupportResponse(bool hasEthercatSupport)
        {
            HasEthercatSupport = hasEthercatSupport;
        }

        #endregion

        #region Properties

        public bool HasEthercatSupport { get; internal set; }

        #endregion

        #region Serialization

        /// <summary>
        /// Decodes the flag as true for any nonzero byte, after the routing and version checks.
        /// </summary>
        internal static HasEthercatSupportResponse CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 11)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 8)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var response = new HasEthercatSupportResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                if (reader.ReadByte() == 0)
                    response.HasEthercatSupport = false;
                else
                    response.HasEthercatSupport = true;
                if (reader.BaseStream.Position != message.Data.Length)
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }

            return response;
        }

        /// <summary>
        /// After the version and flag, the stream position is 5, matching getMessageDataSize.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (HasEthercatSupport == false)
                    writer.Write((byte)0);
                else
                    writer.Write((byte)255);
                if (writer.BaseStream.Position != data.Length)
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
            return new Message(new RoutingKey(11, 8, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // 4 version bytes plus the flag byte.
            return 4 + 1;
        }

        #endregion

        #region Variables

        internal static readonly int RequestVersion = -1208501230;

        #endregion
    }

    #endregion
}
