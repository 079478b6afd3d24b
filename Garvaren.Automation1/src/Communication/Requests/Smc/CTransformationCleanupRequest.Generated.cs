/*
 * Converts a request that carries no parameters to and from a Message whose routing key holds
 * opcode 3 and subcode 72, with a body of only the four-byte RequestVersion. ToMessage sizes a
 * buffer with getMessageDataSize, writes the version into it and checks that the buffer is exactly
 * full. CreateFrom checks the routing key, reads the version back and rejects any leftover bytes.
 * Either CreateResponse builds the reply through CTransformationCleanupResponse.CreateFrom.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class CTransformationCleanupRequest : IRequest<CTransformationCleanupResponse>, IRequest
    {
        public CTransformationCleanupRequest()
        {}
        
        internal static readonly Int32 RequestVersion = 801689256;

        /// <summary>
        /// Rebuilds a request from a received message; the three guards run before message.Data is
        /// touched, so a null or misrouted message fails before any read.
        /// </summary>
        internal static CTransformationCleanupRequest CreateFrom(Message message)
        {
            if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 3) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 72) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            CTransformationCleanupRequest request = new CTransformationCleanupRequest();

            BinaryReader reader;
            using(reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A body shorter than four bytes makes ReadInt32 throw EndOfStreamException before
                // the comparison.
                if (reader.ReadInt32() != RequestVersion) throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                
                // Position reaches Data.Length only when the body is exactly four bytes; a
                // six-byte body stops at 4 and is rejected.
                if (reader.BaseStream.Position != message.Data.Length) throw new InvalidDataException ("Deserialization did not read the entire buffer.");
            }

            return request;
        }

        CTransformationCleanupResponse IRequest<CTransformationCleanupResponse>.CreateResponse(Message message)
        {
            return CTransformationCleanupResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return CTransformationCleanupResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(Int32 contextKey)
        {
            // The MemoryStream wraps this fixed-size array, so it cannot grow and any write past
            // the computed size throws.
            byte[] data = new Byte[getMessageDataSize()];

            BinaryWriter writer;
            using(writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != data.Length)  throw new InvalidDataException ("Serialization did not fill up the expected buffer size.");
            }

            // Subcode 72 here must match the check in CreateFrom and in the response type, or
            // round trips fail.
            return new Message(new RoutingKey(3, 72, contextKey), data);
        }

        private Int32 getMessageDataSize()
        {
            return 4;
        }
    }
}
