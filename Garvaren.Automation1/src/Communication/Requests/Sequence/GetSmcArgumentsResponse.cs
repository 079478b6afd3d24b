/*
 * Carries one text value, the arguments string, between the sequence service and its caller. The
 * text is kept as UTF-8 bytes and exposed through Arguments_String. On the wire it follows the
 * version word as an Int32 byte count and then the bytes. ToMessage sizes its buffer from that
 * count and writes in that order. CreateFrom is reached through the request's CreateResponse; it
 * checks the routing and the version, reads the count and the bytes, and refuses leftover data.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "message", Justification = "This is a generated code snippet. The argument checks need to be generated elsewhere.")]
    public sealed class GetSmcArgumentsResponse : IResponse
    {
        /// <summary>
        /// A null argument makes Encoding.UTF8.GetBytes throw ArgumentNullException; an empty
        /// string sends a zero count and no bytes.
        /// </summary>
        public GetSmcArgumentsResponse(string arguments)
        {
            this.Arguments_String = arguments;
        }

        /// <summary>
        /// Used only by CreateFrom; Arguments starts as an empty array, so the length and string
        /// views work before it is filled.
        /// </summary>
        private GetSmcArgumentsResponse()
        {
        }

        internal static readonly int RequestVersion = -1471725324;

        internal byte[] Arguments
        {
            get;
            set;
        } = new byte[0];


        /// <summary>
        /// A byte count, not a character count, so a string with non-ASCII characters gives a
        /// larger value than its Length.
        /// </summary>
        internal int Arguments_Length
        {
            get
            {
                return this.Arguments.Length;
            }
        }

        /// <summary>
        /// Decoded on every get; bytes that are not valid UTF-8 come back as replacement characters
        /// instead of an exception.
        /// </summary>
        public string Arguments_String
        {
            get
            {
                return Encoding.UTF8.GetString(this.Arguments);
            }
            internal set
            {
                this.Arguments = Encoding.UTF8.GetBytes(value);
            }
        }

        internal static GetSmcArgumentsResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Sequence)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SequenceSubcode.GetSmcArguments)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetSmcArgumentsResponse result = new GetSmcArgumentsResponse();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The length prefix sizes the array before any body byte is read. A prefix larger
                // than the remaining data is refused.
                result.Arguments = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () =>
                {
                    return default(byte);
                });
                // Fills the array sized from the prefix, with the lambda reading one byte from the
                // reader per invocation.
                SerializationHelper.DeserializeArray(result.Arguments, () =>
                {
                    return reader.ReadByte();
                });

                // Bytes after the arguments are refused rather than ignored.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        [SuppressMessage("Microsoft.Security", "CA5351:Do not use insecure cryptographic algorithm MD5.", MessageId = "System.Security.Cryptography.HashAlgorithm.ComputeHash(System.IO.Stream)", Justification = "This is a generated request, and is not generated to be a security object.")]
        Message IResponse.ToMessage(int contextKey)
        {
            Byte[] _messageBytes = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(_messageBytes)))
            {
                writer.Write(RequestVersion);

                // The byte count goes first so that CreateFrom can size the array before reading
                // the bytes.
                writer.Write(this.Arguments_Length);
                SerializationHelper.SerializeArray(this.Arguments, (serialize_value) =>
                {
                    writer.Write(serialize_value);
                });

                if (writer.BaseStream.Position != _messageBytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Sequence, (int)SequenceSubcode.GetSmcArguments, contextKey), _messageBytes);
        }

        /// <summary>
        /// Worked example: a 20-byte UTF-8 string gives 4 + 4 + 20 = 28 bytes, and an empty string
        /// gives 8.
        /// </summary>
        private int getMessageDataSize()
        {
            return
                4 // Version
                + 4 // Arguments Length
                + this.Arguments_Length // Arguments
                ;
        }
    }
} // namespace Garvaren.Automation1.Communication.Requests.Sequence
