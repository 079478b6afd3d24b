/*
 * An empty request under opcode 8, subcode 33, whose body is only the 4-byte version tag.
 * ToMessage writes the tag into an exactly sized buffer, and CreateFrom validates the routing key
 * and tag and rejects any extra bytes. Either CreateResponse method parses the reply with
 * AsyncTestCardMemoryResponse.CreateFrom, which reads an error flag and an address.
 */
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class AsyncTestCardMemoryRequest : IRequest<AsyncTestCardMemoryResponse>
    {
        // Controller's request version.
        internal static readonly int RequestVersion = -1679274950;
        public AsyncTestCardMemoryRequest()
        {
        }
        /// <summary>
        /// Null, opcode and subcode are checked before reading, so only correctly routed data
        /// reaches the reader; a body under 4 bytes throws EndOfStreamException.
        /// </summary>
        internal static AsyncTestCardMemoryRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }


            if (message.RoutingKey.Subcode != 33)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new AsyncTestCardMemoryRequest();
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
        /// Both CreateResponse overloads delegate to the same parser, so generic and non-generic
        /// callers get identical results.
        /// </summary>
        AsyncTestCardMemoryResponse IRequest<AsyncTestCardMemoryResponse>.CreateResponse(Message message)
        {
            return AsyncTestCardMemoryResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncTestCardMemoryResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // The MemoryStream over this array is fixed-size, so the 4-byte write fills it
            // exactly, and the check below fires only if getMessageDataSize and the writes
            // disagree.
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

            return new Message(new RoutingKey(8, 33, contextKey), buffer);
        }

        private int getMessageDataSize()
        {
            return 
                sizeof(int); // Request version.
        }
    }
}
