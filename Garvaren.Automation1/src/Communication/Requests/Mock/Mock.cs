/*
 * Test message classes under opcode 10: an empty request/response pair on subcode 1, a pair on
 * subcode 2 that carries a length-prefixed byte array each way, and an event on subcode 3 that has
 * no response. They follow the same pattern as the capability requests. ToMessage sizes a fixed
 * buffer, writes a version constant and any payload, and checks that the buffer is exactly filled.
 * CreateFrom checks routing and version and that every byte was read. A request's CreateResponse
 * decodes the reply through its paired response class, so the two must share routing key and
 * version value.
 */
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.Mock;

namespace Garvaren.Automation1.Communication.Requests.Mock
{
    #region Request/Response

    /// <summary>
    /// Has no payload: its message is just the 4-byte version under routing key (10, 1).
    /// </summary>
    public sealed class EmptyRequest : IRequest<EmptyResponse>
    {
        #region Constructors

        public EmptyRequest()
        {
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Checks null, opcode 10 and subcode 1, then requires the body to be exactly the 4-byte
        /// version.
        /// </summary>
        internal static EmptyRequest CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 10)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 1)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var request = new EmptyRequest();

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
        /// Both CreateResponse paths go through EmptyResponse.CreateFrom, which checks the same
        /// routing key and version value.
        /// </summary>
        EmptyResponse IRequest<EmptyResponse>.CreateResponse(Message message)
        {
            return EmptyResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return EmptyResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes only the version into a 4-byte buffer, then routes it as (10, 1) with the
        /// caller's contextKey.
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
            return new Message(new RoutingKey(10, 1, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return 4;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Shared with EmptyResponse.RequestVersion, so a mismatch on either side makes the other
        /// reject its messages.
        /// </summary>
        internal static readonly int RequestVersion = 444317584;

        #endregion
    }

    /// <summary>
    /// Holds no data, so both its encode and its decode cover only the version.
    /// </summary>
    public sealed class EmptyResponse : IResponse
    {
        #region Constructors

        public EmptyResponse()
        {
        }

        #endregion

        #region Serialization

        /// <summary>
        /// A body longer than 4 bytes is refused by the final position check, even when the version
        /// matches.
        /// </summary>
        internal static EmptyResponse CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 10)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 1)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var response = new EmptyResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                if (reader.BaseStream.Position != message.Data.Length)
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }

            return response;
        }

        /// <summary>
        /// The output is 4 bytes, the same shape as EmptyRequest's, so only the checks in
        /// CreateFrom tell the two directions apart.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != data.Length)
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
            return new Message(new RoutingKey(10, 1, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return 4;
        }

        #endregion

        #region Variables

        internal static readonly int RequestVersion = 444317584;

        #endregion
    }

    /// <summary>
    /// Carries an arbitrary byte array. Its message is the version, a 4-byte element count, then
    /// the bytes themselves.
    /// </summary>
    public sealed class LargeRequest : IRequest<LargeResponse>
    {
        #region Constructors

        /// <summary>
        /// Used by CreateFrom, which replaces Data after reading the payload.
        /// </summary>
        private LargeRequest()
        {
        }

        public LargeRequest(byte[] data)
        {
            Data = data;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Starts as an empty array, so Data_Length is 0 until Data is replaced.
        /// </summary>
        public byte[] Data { get; internal set; } = new byte[0];

        /// <summary>
        /// Feeds both the count written in ToMessage and the buffer size, so the two cannot drift
        /// apart.
        /// </summary>
        internal int Data_Length
        {
            get { return Data.Length; }
        }
        
        #endregion

        #region Serialization

        internal static LargeRequest CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 10)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 2)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var request = new LargeRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();

                // The length prefix is written by the sender and read back here. The rest of the
                // buffer must hold exactly that many bytes, or the length is refused or the final
                // position check fails.
                int arraySize;
                arraySize = SerializationHelper.ReadArrayLength(reader, 1);
                // The array is created at the length read above, then DeserializeArray fills it
                // using reader.ReadByte, so the bytes are read from straight after the length
                // prefix.
                request.Data = SerializationHelper.CreateArray<byte>(arraySize, () => 0);
                SerializationHelper.DeserializeArray(request.Data, () => reader.ReadByte());

                if (reader.BaseStream.Position != message.Data.Length)
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse paths decode the reply with LargeResponse.CreateFrom under the same
        /// routing key (10, 2).
        /// </summary>
        LargeResponse IRequest<LargeResponse>.CreateResponse(Message message)
        {
            return LargeResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return LargeResponse.CreateFrom(message);
        }

        /// <summary>
        /// Layout: version (4 bytes), element count as a 4-byte int, then the raw bytes. For
        /// example, Data {1, 2, 3} gives an 11-byte buffer: the version, 03 00 00 00, then 01 02
        /// 03.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.Data_Length);
                // Each element goes through BinaryWriter.Write(byte), one byte apiece, which fills
                // the Data_Length bytes reserved by getMessageDataSize.
                SerializationHelper.SerializeArray(Data, serialize_value => writer.Write(serialize_value));
                if (writer.BaseStream.Position != data.Length)
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
            return new Message(new RoutingKey(10, 2, contextKey), data);
        }

        /// <summary>
        /// Must follow the layout written by ToMessage. An empty Data gives 8 bytes; 1000 bytes of
        /// data give 1008.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4 + 4 + this.Data_Length;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Shared with LargeResponse.RequestVersion.
        /// </summary>
        internal static readonly int RequestVersion = -418863773;

        #endregion
    }

    /// <summary>
    /// Reply on routing key (10, 2) holding a byte array in EchoedData, with the same version,
    /// count and bytes layout as LargeRequest.
    /// </summary>
    public sealed class LargeResponse : IResponse
    {
        #region Constructors

        private LargeResponse()
        {
        }

        public LargeResponse(byte[] echoedData)
        {
            EchoedData = echoedData;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Starts empty, so a response made by the private constructor has length 0 until
        /// CreateFrom assigns the decoded array.
        /// </summary>
        public byte[] EchoedData { get; internal set; } = new byte[0];

        internal int EchoedData_Length
        {
            get { return EchoedData.Length; }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Checks routing and version, reads the count and that many bytes, then rejects any bytes
        /// left over. For a 3-element array, the stream must end at position 11.
        /// </summary>
        internal static LargeResponse CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 10)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 2)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var response = new LargeResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();

                int arraySize;
                arraySize = SerializationHelper.ReadArrayLength(reader, 1);
                response.EchoedData = SerializationHelper.CreateArray<byte>(arraySize, () => 0);
                SerializationHelper.DeserializeArray(response.EchoedData, () => reader.ReadByte());

                if (reader.BaseStream.Position != message.Data.Length)
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }

            return response;
        }

        /// <summary>
        /// Writes the version, the count from EchoedData_Length and each byte in turn, filling
        /// exactly 8 + EchoedData_Length bytes.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.EchoedData_Length);
                SerializationHelper.SerializeArray(EchoedData, serialize_value => writer.Write(serialize_value));
                if (writer.BaseStream.Position != data.Length)
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
            return new Message(new RoutingKey(10, 2, contextKey), data);
        }

        /// <summary>
        /// 4 version bytes, 4 count bytes, plus one byte per element.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4 + 4 + this.EchoedData_Length;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Must equal LargeRequest.RequestVersion, since both ends check this pair's messages
        /// against it.
        /// </summary>
        internal static readonly int RequestVersion = -418863773;

        #endregion
    }

    #endregion

    #region Event

    /// <summary>
    /// One-way notification on routing key (10, 3) with no payload beyond the version. Unlike the
    /// requests, it has no paired response type.
    /// </summary>
    public sealed class OnEventEvent : IEvent
    {
        #region Constructors

        public OnEventEvent()
        {
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Decodes with the same checks as the empty request: null, opcode 10, subcode 3, the
        /// version, and no trailing bytes.
        /// </summary>
        internal static OnEventEvent CreateFrom(Message message)
        {
            if (message == null)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 10)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 3)
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            var @event = new OnEventEvent();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                if (reader.BaseStream.Position != message.Data.Length)
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }

            return @event;
        }

        /// <summary>
        /// Encodes through IEvent rather than IRequest, producing the 4-byte version under (10, 3)
        /// with the caller's contextKey.
        /// </summary>
        Message IEvent.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != data.Length)
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
            return new Message(new RoutingKey(10, 3, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return 4;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Checked against the first 4 bytes of every message decoded by CreateFrom, so sender and
        /// receiver must hold the same value.
        /// </summary>
        internal static readonly int RequestVersion = -2102767971;

        #endregion
    }

    #endregion
}
