/*
 * An empty request under opcode 8, subcode 32; its reply, parsed by
 * GetSmcActiveFeaturesResponse.CreateFrom, carries a 32-bit mask. Only the 4-byte version tag is
 * sent. ToMessage writes it into an exactly sized buffer, and CreateFrom checks the routing key
 * and tag and refuses any trailing data.
 */
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class GetSmcActiveFeaturesRequest : IRequest<GetSmcActiveFeaturesResponse>
    {
        // Controller's request version.
        internal static readonly int RequestVersion = -2065893255;
        public GetSmcActiveFeaturesRequest()
        {
        }
        /// <summary>
        /// Routing is checked before the reader is opened; reading the tag from a body under 4
        /// bytes throws EndOfStreamException.
        /// </summary>
        internal static GetSmcActiveFeaturesRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }


            if (message.RoutingKey.Subcode != 32)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new GetSmcActiveFeaturesRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Verify entire buffer has been read.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    // Reached when the body holds more than the 4 tag bytes.
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// The typed overload and the IResponse overload below return the same parse of the reply.
        /// </summary>
        GetSmcActiveFeaturesResponse IRequest<GetSmcActiveFeaturesResponse>.CreateResponse(Message message)
        {
            return GetSmcActiveFeaturesResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GetSmcActiveFeaturesResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // A buffer length of 4 equals the single int written, so the fill check below passes
            // unless the two drift apart.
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

            // Subcode 32 is also what the response class expects.
            return new Message(new RoutingKey(8, 32, contextKey), buffer);
        }

        private int getMessageDataSize()
        {
            return 
                sizeof(int); // Request version.
        }
    }
}
