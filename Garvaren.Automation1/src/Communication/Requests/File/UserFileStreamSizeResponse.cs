/*
 * Carries a single 64-bit size as the reply to UserFileStreamSizeRequest, under the same File
 * opcode and UserFileStreamSize subcode. ToMessage writes the version integer and Size into a
 * 12-byte buffer. CreateFrom checks routing and version before it reads Size back.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class UserFileStreamSizeResponse : IResponse
    {
        /// <summary>
        /// Written first and compared on read, so a reply from a peer with another value is refused
        /// before Size is read.
        /// </summary>
        internal static readonly int RequestVersion = -1721666899;

        /// <summary>
        /// Used by CreateFrom, which fills Size after building the instance.
        /// </summary>
        private UserFileStreamSizeResponse() { }

        public UserFileStreamSizeResponse(long size)
        {
            Size = size;
        }

        public long Size{ get; internal set; }


        internal static UserFileStreamSizeResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.File)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)FileSubcode.UserFileStreamSize)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamSizeResponse response = new UserFileStreamSizeResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                    // The value is taken unchanged, and negative sizes are not rejected.
                    long value_size = new long();
                    value_size = reader.ReadInt64();
                    response.Size = value_size;

                // The 4-byte version plus the 8-byte size must make up the whole 12-byte payload.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                    // Writes 8 bytes little-endian, matching ReadInt64 in CreateFrom.
                    writer.Write(Size);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.File, (int)FileSubcode.UserFileStreamSize, contextKey), data);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;
            messageDataSize += sizeof(int);
            // sizeof(long) is 8, which gives 12 bytes in total.
            messageDataSize += sizeof(long);
            return messageDataSize;
        }

    }
}
