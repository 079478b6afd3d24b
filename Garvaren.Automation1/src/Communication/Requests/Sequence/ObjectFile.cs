/*
 * Builds and parses the message pair that sends an object file and receives an empty
 * acknowledgement. The request carries a byte handle, a one-byte flag and a byte payload. It
 * writes the version, a length-prefixed UTF-8 handle, the flag and a length-prefixed data block.
 * CreateFrom reads those fields back in the same order, checking every length prefix against the
 * bytes still left. getMessageDataSize and ToMessage must agree field for field, because the
 * buffer is allocated from the first and filled by the second. The reply carries only the version
 * value and shares the request's routing key pair.
 */
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class ObjectFileAllocateAndLoadRequest : IRequest<ObjectFileAllocateAndLoadResponse>
    {
        internal static readonly int RequestVersion = -381866094;


        /// <summary>
        /// Raw UTF-8 bytes behind ObjectFileHandle_String. These bytes, not the string, are what is
        /// sent, so the length prefix counts bytes.
        /// </summary>
        internal byte[] ObjectFileHandle { get; set; } = new byte[0];
        public byte[] ObjectFileData { get; internal set; } = new byte[0];

        private ObjectFileAllocateAndLoadRequest() { }

        public ObjectFileAllocateAndLoadRequest(string objectFileHandle, bool isExecutable, byte[] objectFileData)
        {
            this.ObjectFileHandle_String = objectFileHandle;
            this.IsExecutable = isExecutable;
            this.ObjectFileData = objectFileData;
        }
        internal int ObjectFileHandle_Length { get { return ObjectFileHandle.Length; } }
        /// <summary>
        /// Decodes or encodes on every access. The length is in bytes: a handle of "aé" is two
        /// characters but three UTF-8 bytes, so ObjectFileHandle_Length is 3.
        /// </summary>
        public string ObjectFileHandle_String
        {
            get { return Encoding.UTF8.GetString(ObjectFileHandle); }
            internal set { ObjectFileHandle = Encoding.UTF8.GetBytes(value); }
        }
        public bool IsExecutable { get; internal set; }
        internal int ObjectFileData_Length { get { return ObjectFileData.Length; } }

        internal static ObjectFileAllocateAndLoadRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 25)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            var result = new ObjectFileAllocateAndLoadRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
				// The length prefix is checked against the remaining bytes before CreateArray is
				// called with it. A prefix larger than what is left therefore fails with
				// InvalidDataException at this point.
				result.ObjectFileHandle = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(byte)), () => default(byte));
				SerializationHelper.DeserializeArray(result.ObjectFileHandle, () => reader.ReadByte());
				// Only 0x00 reads as false. Any other byte, not just the 0xFF that ToMessage
				// writes, reads as true.
				if (reader.ReadByte() == 0x00)
				{
 					result.IsExecutable = false;
				}
				else
				{
					result.IsExecutable = true;
				}
				// The data length is checked against what remains after the handle and flag have
				// been consumed, not against the whole body.
				result.ObjectFileData = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(byte)), () => default(byte));
				SerializationHelper.DeserializeArray(result.ObjectFileData, () => reader.ReadByte());
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        ObjectFileAllocateAndLoadResponse IRequest<ObjectFileAllocateAndLoadResponse>.CreateResponse(Message message)
        {
            return ObjectFileAllocateAndLoadResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return ObjectFileAllocateAndLoadResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            var bytes = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(bytes)))
            {
                writer.Write(RequestVersion);
	            // Each array is preceded by its element count so CreateFrom can size it before
	            // reading the elements.
	            writer.Write(ObjectFileHandle_Length);
				SerializationHelper.SerializeArray(ObjectFileHandle, (serialize_value) => writer.Write(serialize_value));
				if (!IsExecutable)
				{
	 				writer.Write((byte)0x00);
				}
				else
				{
					writer.Write((byte)0xFF);
				}
	            writer.Write(ObjectFileData_Length);
				SerializationHelper.SerializeArray(ObjectFileData, (serialize_value) => writer.Write(serialize_value));
                if (writer.BaseStream.Position != bytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 25, contextKey), bytes);
        }
        /// <summary>
        /// Mirrors the write order: version, handle length, handle bytes, flag byte, data length,
        /// data bytes. With a 2-byte handle and 10 bytes of data the total is 4 + 4 + 2 + 1 + 4 +
        /// 10 = 25.
        /// </summary>
        private int getMessageDataSize()
        {            
            return sizeof(int)+
                sizeof(int)+
                ObjectFileHandle_Length+
                sizeof(byte)+
                sizeof(int)+
                ObjectFileData_Length;
        }
        /// <summary>
        /// Reads a 32-bit count and rejects it if that many elements of at least minimumElementSize
        /// bytes could not fit in what is left of the stream. For byte arrays the size is 1, so
        /// with 6 bytes remaining a count of 7 throws and a count of 6 passes.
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

    /// <summary>
    /// The reply has no fields beyond the version value, so CreateFrom accepts only a four-byte
    /// body.
    /// </summary>
    public sealed class ObjectFileAllocateAndLoadResponse : IResponse
    {
        internal static readonly int RequestVersion = -381866094;

        public ObjectFileAllocateAndLoadResponse() { }

        internal static ObjectFileAllocateAndLoadResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 25)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            var result = new ObjectFileAllocateAndLoadResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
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
            return result;
        }

        Message IResponse.ToMessage(int contextKey)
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
            return new Message(new RoutingKey(8, 25, contextKey), bytes);
        }
        private int getMessageDataSize()
        {            
            return sizeof(int);
        }
    }
}
