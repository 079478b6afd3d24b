/*
 * Converts a request carrying a string of arguments, and its empty reply, to and from message
 * payloads under routing key 8/50. The request keeps the string only as UTF-8 bytes: the public
 * constructor and Arguments_String encode into Arguments, and the getter decodes on every read.
 * ToMessage writes the version, an int32 byte count and the bytes into a buffer sized by
 * getMessageDataSize. CreateFrom checks the key and version, bounds the count with readArrayLength
 * and rejects leftover bytes. The response holds nothing but the shared version.
 */
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    /// <summary>
    /// <para>Sets the runtime arguments to the sequence main function.</para>
    /// </summary>
    public sealed class SetSmcArgumentsRequest : IRequest<SetSmcArgumentsResponse>
    {
        /// <summary>
        /// <para>The string arguments to set.</para>
        /// </summary>
        internal byte[] Arguments { get; set; } = new byte[0];

        /// <summary>
        /// Shared with SetSmcArgumentsResponse; the first four bytes of each payload must equal it.
        /// </summary>
        internal static readonly int RequestVersion = -1899224753;

        /// <summary>
        /// Used by CreateFrom, which replaces the empty Arguments array with the received bytes.
        /// </summary>
        private SetSmcArgumentsRequest()
        {
            // This constructor intentionally left empty.
        }

        /// <summary>
        /// <para>Sets the runtime arguments to the sequence main function.</para>
        /// </summary>
        /// <param name="arguments">The string arguments to set.</param>
        public SetSmcArgumentsRequest(string arguments)
        {
            // Goes through the setter so the text is stored as UTF-8 bytes; Encoding.UTF8.GetBytes
            // throws ArgumentNullException on a null string.
            Arguments_String = arguments; // This command must convert the incoming string into a byte array.
        }
        /// <summary>
        /// <para>The length of the Arguments.</para>
        /// </summary>
        internal int Arguments_Length
        {
            // Counts bytes, not characters: for the one-character string "ü" this returns 2, and
            // that byte count is what goes on the wire.
            get
            {
                return Arguments.Length;
            }
        }
        /// <summary>
        /// <para>The string arguments to set.</para>
        /// </summary>
        public string Arguments_String
        {
            // Decodes on every read; bytes that are not valid UTF-8 come back as replacement
            // characters instead of throwing.
            get
            {
                return System.Text.Encoding.UTF8.GetString(Arguments);
            }
            internal set
            {
                Arguments = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }


        /// <summary>
        /// Accepts only 8/50 with the shared version, then reads an int32 byte count and that many
        /// bytes into Arguments.
        /// </summary>
        internal static SetSmcArgumentsRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 50)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            SetSmcArgumentsRequest request = new SetSmcArgumentsRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // With element size 1, readArrayLength rejects a negative count or one larger than
                // the bytes left, so a count of 100 with 10 bytes remaining throws before any
                // array is made.
                request.Arguments = SerializationHelper.CreateArray<byte>(readArrayLength(reader, sizeof(byte)),  () => { return 0; });
                SerializationHelper.DeserializeArray(request.Arguments,  () => { return reader.ReadByte(); });
                // Any bytes after the argument bytes make the payload invalid.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Both interface forms parse the reply with SetSmcArgumentsResponse.CreateFrom.
        /// </summary>
        SetSmcArgumentsResponse IRequest<SetSmcArgumentsResponse>.CreateResponse(Message message)
        {
            return SetSmcArgumentsResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message)
        {
            return SetSmcArgumentsResponse.CreateFrom(message);
        }

        /// <summary>
        /// Example: arguments "ab" give the four version bytes, the count 2 as four bytes, then the
        /// two bytes of the text, ten bytes in all.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] serialized_data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serialized_data)))
            {
                writer.Write(RequestVersion);
                // The count is the UTF-8 byte length, not the character count of Arguments_String.
                writer.Write(Arguments_Length);
                SerializationHelper.SerializeArray(Arguments,  (byte serialize_value) => { writer.Write(serialize_value); });
                if (writer.BaseStream.Position != serialized_data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // Sent under 8/50, the same pair both CreateFrom methods check.
            return new Message(new RoutingKey(8, 50, contextKey), serialized_data);
        }

        /// <summary>
        /// Must match ToMessage: version, int32 count and one byte per element of Arguments.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int) +  // Request version
                  sizeof(int) + Arguments_Length; // Arguments
        }

        private static int readArrayLength(BinaryReader reader, int elementSize)
        {
            int length = reader.ReadInt32();
            long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
            // The product is taken as long so it cannot overflow int before the comparison.
            if (length < 0 || (long)length * elementSize > remaining)
            {
                throw new InvalidDataException("Array length exceeds the remaining buffer.");
            }
            return length;
        }
    }

    /// <summary>
    /// <para>Sets the runtime arguments to the sequence main function.</para>
    /// </summary>
    public sealed class SetSmcArgumentsResponse : IResponse
    {
        /// <summary>
        /// Must equal SetSmcArgumentsRequest.RequestVersion for the reply to parse.
        /// </summary>
        internal static readonly int RequestVersion = -1899224753;

        public SetSmcArgumentsResponse()
        {
            // This constructor intentionally left empty.
        }
        /// <summary>
        /// The reply has no fields; parsing succeeds only for an 8/50 message whose payload is
        /// exactly the four-byte version.
        /// </summary>
        internal static SetSmcArgumentsResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 50)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            SetSmcArgumentsResponse response = new SetSmcArgumentsResponse();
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
        /// Writes only the version, giving a four-byte payload under the same 8/50 key as the
        /// request.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] serialized_data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serialized_data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != serialized_data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 50, contextKey), serialized_data);
        }

        private int getMessageDataSize()
        {
            return sizeof(int); // Request version
        }
    }
}
