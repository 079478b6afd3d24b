/*
 * Builds and parses a query with an empty body and its reply. The reply reports a reset value, one
 * initialization error record, a list of warning records and a launched flag. Each error or
 * warning record is laid out as id, integer token and a length-prefixed byte string, and the
 * warning list is preceded by its count. CreateFrom walks those fields in order, checking each
 * count against the bytes left. ToMessage writes them the same way into a buffer whose size
 * getMessageDataSize computes by the same walk. The request and reply share the routing key pair
 * and version value.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class SmcIsLaunchedRequest : IRequest<SmcIsLaunchedResponse>
    {
        /// <summary>
        /// Same value as SmcIsLaunchedResponse.RequestVersion. Both sides compare the first four
        /// body bytes with it.
        /// </summary>
        internal static readonly int RequestVersion = -907624200;


        public SmcIsLaunchedRequest() { }


        internal static SmcIsLaunchedRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 29)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            var result = new SmcIsLaunchedRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // A request body longer than the four version bytes is rejected here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        /// <summary>
        /// Both CreateResponse paths parse with the same method, whichever interface the caller
        /// holds.
        /// </summary>
        SmcIsLaunchedResponse IRequest<SmcIsLaunchedResponse>.CreateResponse(Message message)
        {
            return SmcIsLaunchedResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return SmcIsLaunchedResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            var bytes = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(bytes)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != bytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 29, contextKey), bytes);
        }
        private int getMessageDataSize()
        {            
            return sizeof(int);
        }
    }

    public sealed class SmcIsLaunchedResponse : IResponse
    {
        internal static readonly int RequestVersion = -907624200;

        public uint ResetState { get; internal set; }
        /// <summary>
        /// Created by the initializer so CreateFrom can assign into its fields. The constructor
        /// taking arguments replaces it.
        /// </summary>
        public RequestException ControllerInitializationError { get; internal set; } = new RequestException();
        /// <summary>
        /// Starts empty, so a reply with no warnings assigned serializes a zero count.
        /// </summary>
        public RequestException[] ControllerInitializationWarnings { get; internal set; } = new RequestException[0];
        internal int ControllerInitializationWarnings_Length { get { return ControllerInitializationWarnings.Length; } }
        public bool IsLaunched { get; internal set; }

        private SmcIsLaunchedResponse() { }

        public SmcIsLaunchedResponse(uint resetState, RequestException controllerInitializationError, RequestException[] controllerInitializationWarnings, bool isLaunched)
        {
            this.ResetState = resetState;
            this.ControllerInitializationError = controllerInitializationError;
            this.ControllerInitializationWarnings = controllerInitializationWarnings;
            this.IsLaunched = isLaunched;
        }

        internal static SmcIsLaunchedResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 29)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            var result = new SmcIsLaunchedResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
				// Read unsigned to match the uint that ToMessage writes.
				result.ResetState = reader.ReadUInt32();
				result.ControllerInitializationError.ErrorId = reader.ReadInt32();
				result.ControllerInitializationError.IntegerToken0 = reader.ReadInt32();
				result.ControllerInitializationError.StringToken0 = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(byte)), () => default(byte));
				SerializationHelper.DeserializeArray(result.ControllerInitializationError.StringToken0, () => reader.ReadByte());
				// Each warning needs at least 12 bytes (id, integer token and string length
				// prefix), so the count is checked against remaining / 12. With 30 bytes left, 2
				// warnings pass and 3 throws before CreateArray is called.
				result.ControllerInitializationWarnings = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(Int32) * 3), () => new RequestException());
				// The factory given to CreateArray returns a new RequestException on each call,
				// and this loop fills in their fields in wire order.
				for (Int32 index_2 = 0; index_2 < result.ControllerInitializationWarnings_Length; ++index_2)
				{
				result.ControllerInitializationWarnings[index_2].ErrorId = reader.ReadInt32();
				result.ControllerInitializationWarnings[index_2].IntegerToken0 = reader.ReadInt32();
				// Each warning's string length is checked against the bytes left at that point, a
				// limit that shrinks as the loop advances.
				result.ControllerInitializationWarnings[index_2].StringToken0 = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(byte)), () => default(byte));
				SerializationHelper.DeserializeArray(result.ControllerInitializationWarnings[index_2].StringToken0, () => reader.ReadByte());
				}
				// Any non-zero byte means launched, while ToMessage writes 0xFF for true.
				if (reader.ReadByte() == 0x00)
				{
 					result.IsLaunched = false;
				}
				else
				{
					result.IsLaunched = true;
				}
                // The flag must be the last byte, so a body with anything after it is rejected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            var bytes = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(bytes)))
            {
                writer.Write(RequestVersion);
	            writer.Write(ResetState);
	            writer.Write(ControllerInitializationError.ErrorId);
	            writer.Write(ControllerInitializationError.IntegerToken0);
	            writer.Write(ControllerInitializationError.StringToken0_Length);
				SerializationHelper.SerializeArray(ControllerInitializationError.StringToken0, (serialize_value) => writer.Write(serialize_value));
	            // The warning count is written before the records so CreateFrom can check and size
	            // the array before reading them.
	            writer.Write(ControllerInitializationWarnings_Length);
				for (Int32 index_5 = 0; index_5 < ControllerInitializationWarnings_Length; ++index_5)
				{
				writer.Write(ControllerInitializationWarnings[index_5].ErrorId);
				writer.Write(ControllerInitializationWarnings[index_5].IntegerToken0);
				writer.Write(ControllerInitializationWarnings[index_5].StringToken0_Length);
				SerializationHelper.SerializeArray(ControllerInitializationWarnings[index_5].StringToken0, (serialize_value) => writer.Write(serialize_value));
				}
				if (!IsLaunched)
				{
	 				writer.Write((byte)0x00);
				}
				else
				{
					writer.Write((byte)0xFF);
				}
                if (writer.BaseStream.Position != bytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 29, contextKey), bytes);
        }
        /// <summary>
        /// Sums the same fields ToMessage writes, in the same order. With a 4-byte error token and
        /// two warnings whose tokens are 3 and 0 bytes: 7 × 4 + 4 + (12 + 3) + (12 + 0) + 1 = 56.
        /// </summary>
        private int getMessageDataSize()
        {
            var sizeOfData = 0;
            sizeOfData += sizeof(int);
            sizeOfData += sizeof(uint);
            sizeOfData += sizeof(int);
            sizeOfData += sizeof(int);
            sizeOfData += sizeof(int);
            sizeOfData += ControllerInitializationError.StringToken0_Length;
            sizeOfData += sizeof(int);
            for (Int32 index_5 = 0; index_5 < ControllerInitializationWarnings_Length; ++index_5)
            {
            sizeOfData += sizeof(Int32);
            sizeOfData += sizeof(Int32);
            sizeOfData += sizeof(Int32);
            sizeOfData += ControllerInitializationWarnings[index_5].StringToken0_Length;
            }
            sizeOfData += sizeof(byte);
            return sizeOfData;
        }
        /// <summary>
        /// Same check as in the other message classes. Here minimumElementSize is 12 for the
        /// warning list and 1 for byte strings.
        /// </summary>
        private static int readArrayLength(BinaryReader reader, int minimumElementSize)
        {
            var length = reader.ReadInt32();
            var remaining = reader.BaseStream.Length - reader.BaseStream.Position;
            if (length > remaining / minimumElementSize)
            {
                throw new InvalidDataException("Array length exceeds the remaining message data.");
            }
            return length;
        }
    }
}
