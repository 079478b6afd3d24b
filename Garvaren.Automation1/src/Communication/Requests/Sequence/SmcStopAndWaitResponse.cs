/*
 * Empty reply to SmcStopAndWaitRequest under opcode 8, subcode 31; the body holds only the shared
 * version tag. CreateFrom validates the routing key, tag and exact length, and ToMessage writes
 * the tag into a 4-byte buffer.
 */
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class SmcStopAndWaitResponse : IResponse
    {
        // Controller's request version.
        internal static readonly int RequestVersion = 266867180;
        public SmcStopAndWaitResponse()
        {
        }
        /// <summary>
        /// Checks run in order: null, opcode, subcode, version, length. Fewer than 4 body bytes
        /// throw EndOfStreamException, and more than 4 throw InvalidDataException.
        /// </summary>
        internal static SmcStopAndWaitResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }


            if (message.RoutingKey.Subcode != 31)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new SmcStopAndWaitResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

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

                // Verify entire buffer has been filled.
                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Same routing key as the request, so CreateFrom on either class accepts it.
            return new Message(new RoutingKey(8, 31, contextKey), buffer);
        }

        private int getMessageDataSize()
        {
            // Always 4 bytes; adding a field means adding its size here and its write in
            // ToMessage.
            return 
                sizeof(int); // Request version.
        }
    }
}
