/*
 * The empty reply to UserFileStreamsCloseAllRequest, under the same File opcode and
 * UserFileStreamsCloseAll subcode. Its payload is only the 4-byte version integer. CreateFrom
 * checks routing and version and refuses any further bytes.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class UserFileStreamsCloseAllResponse : IResponse
    {
        /// <summary>
        /// The only content on the wire; a reply with any other value is refused.
        /// </summary>
        internal static readonly int RequestVersion = 1326734431;

        /// <summary>
        /// Public because there are no fields to fill; CreateFrom uses it too.
        /// </summary>
        public UserFileStreamsCloseAllResponse() { }



        internal static UserFileStreamsCloseAllResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.File)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)FileSubcode.UserFileStreamsCloseAll)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamsCloseAllResponse response = new UserFileStreamsCloseAllResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any byte after the version makes the payload invalid.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            // Sized to the 4-byte version, so writing anything more would throw.
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.File, (int)FileSubcode.UserFileStreamsCloseAll, contextKey), data);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;
            // Version only, 4 bytes.
            messageDataSize += sizeof(int);
            return messageDataSize;
        }

    }
}
