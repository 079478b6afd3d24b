/*
 * A request with no fields: its payload is only the version integer, routed under the File opcode
 * and the UserFileStreamsCloseAll subcode. ToMessage writes those 4 bytes. CreateFrom checks
 * routing and version and refuses any extra bytes. Replies are decoded by
 * UserFileStreamsCloseAllResponse.CreateFrom.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class UserFileStreamsCloseAllRequest : IRequest<UserFileStreamsCloseAllResponse>
    {
        /// <summary>
        /// The version is the only content of the payload, and CreateFrom refuses a message whose
        /// first 4 bytes differ.
        /// </summary>
        internal static readonly int RequestVersion = 1326734431;

        /// <summary>
        /// Public because there is nothing to set; CreateFrom uses it too.
        /// </summary>
        public UserFileStreamsCloseAllRequest() { }



        internal static UserFileStreamsCloseAllRequest CreateFrom(Message message)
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

            UserFileStreamsCloseAllRequest request = new UserFileStreamsCloseAllRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Nothing follows the version, so any payload longer than 4 bytes is refused.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse forms decode the reply through the same CreateFrom.
        /// </summary>
        UserFileStreamsCloseAllResponse IRequest<UserFileStreamsCloseAllResponse>.CreateResponse(Message message)
        {
            return UserFileStreamsCloseAllResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return UserFileStreamsCloseAllResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // A 4-byte buffer that holds only the version.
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
