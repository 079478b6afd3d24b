/*
 * Encodes and decodes a request with no parameters under opcode 3, subcode 69, whose body is only
 * the four-byte RequestVersion. ToMessage sizes the buffer with getMessageDataSize, writes the
 * version and checks that the buffer is full. CreateFrom validates the routing key and version and
 * requires that nothing follows. Either CreateResponse parses the reply with
 * ResetFinalizeResponse.CreateFrom.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class ResetFinalizeRequest : IRequest<ResetFinalizeResponse>, IRequest
    {
        public ResetFinalizeRequest()
        {}
        
        internal static readonly Int32 RequestVersion = 1973365726;

        /// <summary>
        /// Guards run in order of null, opcode and subcode, so a misrouted message fails before the
        /// body is read.
        /// </summary>
        internal static ResetFinalizeRequest CreateFrom(Message message)
        {
            if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 3) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 69) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            ResetFinalizeRequest request = new ResetFinalizeRequest();

            BinaryReader reader;
            using(reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // ReadInt32 throws EndOfStreamException if fewer than four bytes are present.
                if (reader.ReadInt32() != RequestVersion) throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                
                // Extra bytes after the version cause InvalidDataException.
                if (reader.BaseStream.Position != message.Data.Length) throw new InvalidDataException ("Deserialization did not read the entire buffer.");
            }

            return request;
        }

        ResetFinalizeResponse IRequest<ResetFinalizeResponse>.CreateResponse(Message message)
        {
            return ResetFinalizeResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return ResetFinalizeResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(Int32 contextKey)
        {
            // The buffer's MemoryStream is not expandable, so writing past four bytes throws.
            byte[] data = new Byte[getMessageDataSize()];

            BinaryWriter writer;
            using(writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != data.Length)  throw new InvalidDataException ("Serialization did not fill up the expected buffer size.");
            }

            // Subcode 69 must agree with both CreateFrom checks.
            return new Message(new RoutingKey(3, 69, contextKey), data);
        }

        private Int32 getMessageDataSize()
        {
            return 4;
        }
    }
}
