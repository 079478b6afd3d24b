/*
 * Holds no payload: it is the reply to AddControllerInitializationWarningRequest, encoded as just
 * the shared version tag under opcode 8, subcode 30. ToMessage writes those 4 bytes into an
 * exactly sized buffer. CreateFrom accepts only a message of exactly that length with a matching
 * routing key and version.
 */
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class AddControllerInitializationWarningResponse : IResponse
    {
        // Controller's request version.
        internal static readonly int RequestVersion = -229367540;
        public AddControllerInitializationWarningResponse()
        {
        }
        /// <summary>
        /// Checks null, opcode, subcode, then version; a body under 4 bytes throws
        /// EndOfStreamException from ReadInt32, and anything past the tag is refused below.
        /// </summary>
        internal static AddControllerInitializationWarningResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }


            if (message.RoutingKey.Subcode != 30)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new AddControllerInitializationWarningResponse();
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

            // Uses the same routing key as the request so that the request's CreateResponse can
            // parse it.
            return new Message(new RoutingKey(8, 30, contextKey), buffer);
        }

        private int getMessageDataSize()
        {
            // Always 4 bytes, since only the version tag is written.
            return 
                sizeof(int); // Request version.
        }
    }
}
