/*
 * Encodes and decodes a request with no parameters under opcode 3, subcode 70; its body is only
 * the four-byte RequestVersion. ToMessage allocates the size given by getMessageDataSize, writes
 * the version and verifies the buffer is exactly filled, while CreateFrom checks the routing key,
 * compares the version and requires that no bytes remain. The reply is turned into a
 * CTransformationInitializeResponse through either CreateResponse implementation.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class CTransformationInitializeRequest : IRequest<CTransformationInitializeResponse>, IRequest
    {
        public CTransformationInitializeRequest()
        {}
        
        internal static readonly Int32 RequestVersion = 538975564;

        /// <summary>
        /// Rejects a null message, then the wrong opcode, then the wrong subcode, each before the
        /// body is read.
        /// </summary>
        internal static CTransformationInitializeRequest CreateFrom(Message message)
        {
            if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 3) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 70) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            CTransformationInitializeRequest request = new CTransformationInitializeRequest();

            BinaryReader reader;
            using(reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // ReadInt32 throws EndOfStreamException if the body holds fewer than four bytes.
                if (reader.ReadInt32() != RequestVersion) throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                
                // A body longer than four bytes leaves Position short of Data.Length and is
                // rejected.
                if (reader.BaseStream.Position != message.Data.Length) throw new InvalidDataException ("Deserialization did not read the entire buffer.");
            }

            return request;
        }

        CTransformationInitializeResponse IRequest<CTransformationInitializeResponse>.CreateResponse(Message message)
        {
            return CTransformationInitializeResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return CTransformationInitializeResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(Int32 contextKey)
        {
            // Fixed-length buffer: the wrapping MemoryStream cannot expand, so writes beyond four
            // bytes throw.
            byte[] data = new Byte[getMessageDataSize()];

            BinaryWriter writer;
            using(writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != data.Length)  throw new InvalidDataException ("Serialization did not fill up the expected buffer size.");
            }

            // The subcode must stay 70 to match CreateFrom here and in the response.
            return new Message(new RoutingKey(3, 70, contextKey), data);
        }

        private Int32 getMessageDataSize()
        {
            return 4;
        }
    }
}
