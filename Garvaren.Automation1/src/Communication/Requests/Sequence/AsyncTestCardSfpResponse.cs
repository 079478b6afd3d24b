/*
 * Reply to AsyncTestCardSfpRequest, carrying only an error flag under opcode 8, subcode 34. The
 * body is the version tag plus one byte, 5 bytes in all. CreateFrom validates the routing key and
 * tag, decodes the flag and requires the whole buffer to be consumed. ToMessage writes the same
 * layout into an exactly sized buffer.
 */
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class AsyncTestCardSfpResponse : IResponse
    {
        // Controller's request version.
        internal static readonly int RequestVersion = -587793429;

        /// <summary>
        /// Whether or not an error occurred.
        /// </summary>
        public bool IsError { get; internal set; }

        /// <summary>
        /// Gives CreateFrom an instance whose IsError stays false until the flag byte is read.
        /// </summary>
        private AsyncTestCardSfpResponse()
        {
        }

        public AsyncTestCardSfpResponse (bool isError)
        {
            this.IsError = isError;
        }
        /// <summary>
        /// A 4-byte body holding only the tag throws EndOfStreamException at the flag read; a
        /// 6-byte body fails the full-read check.
        /// </summary>
        internal static AsyncTestCardSfpResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }


            if (message.RoutingKey.Subcode != 34)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new AsyncTestCardSfpResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any non-zero byte, not just 0xFF, is taken as true.
                response.IsError = (reader.ReadByte() == 0) ? false : true;

                // Verify entire buffer has been read.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            var buffer = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                // Serialize request version.
                writer.Write(RequestVersion);

                // Writes 0xFF for true so that the reader's non-zero test maps it back.
                if(IsError == false) writer.Write((byte) 0); else writer.Write((byte) 0xFF);

                // Verify entire buffer has been filled.
                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(8, 34, contextKey), buffer);
        }

        private int getMessageDataSize()
        {
            // 4 + 1 = 5 bytes.
            return 
                sizeof(int) // Request version.
                + sizeof(byte); // Size of bool type.
        }
    }
}
