/*
 * An empty request under opcode 8, subcode 35, whose body is only the 4-byte version tag; replies
 * are parsed by GetLatchedSmcDebugDataResponse.CreateFrom. ToMessage writes the tag into an
 * exactly sized buffer. CreateFrom accepts a message only when the routing key and tag match and
 * no bytes remain.
 */
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class GetLatchedSmcDebugDataRequest : IRequest<GetLatchedSmcDebugDataResponse>
    {
        // Controller's request version.
        internal static readonly int RequestVersion = 143887825;
        public GetLatchedSmcDebugDataRequest()
        {
        }
        /// <summary>
        /// Checks run null, opcode, subcode, version, then full-read. A body shorter than 4 bytes
        /// throws EndOfStreamException from ReadInt32, and one longer than 4 throws
        /// InvalidDataException.
        /// </summary>
        internal static GetLatchedSmcDebugDataRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }


            if (message.RoutingKey.Subcode != 35)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new GetLatchedSmcDebugDataRequest();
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

            return request;
        }

        /// <summary>
        /// Both overloads pass the reply straight to the response class's parser, which applies its
        /// own routing and version checks.
        /// </summary>
        GetLatchedSmcDebugDataResponse IRequest<GetLatchedSmcDebugDataResponse>.CreateResponse(Message message)
        {
            return GetLatchedSmcDebugDataResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GetLatchedSmcDebugDataResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // Fixed at 4 bytes; a MemoryStream over this array cannot grow, so any extra write
            // would throw NotSupportedException.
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

            // Subcode 35 must match the check in CreateFrom.
            return new Message(new RoutingKey(8, 35, contextKey), buffer);
        }

        private int getMessageDataSize()
        {
            return 
                sizeof(int); // Request version.
        }
    }
}
