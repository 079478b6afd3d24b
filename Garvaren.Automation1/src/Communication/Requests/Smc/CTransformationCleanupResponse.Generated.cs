/*
 * Decodes and encodes the reply to the opcode 3, subcode 72 request; the reply carries no result
 * data, only the same four-byte RequestVersion used by the request. CreateFrom validates the
 * message and reads the version, and ToMessage writes it into a four-byte buffer, so the reply is
 * only an acknowledgement.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class CTransformationCleanupResponse : IResponse
    {
        public CTransformationCleanupResponse()
        {}
        
        internal static readonly Int32 RequestVersion = 801689256;

        internal static CTransformationCleanupResponse CreateFrom(Message message)
        {
            // The null and routing checks come before building the BinaryReader, which
            // dereferences message.Data.
            if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 3) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 72) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            CTransformationCleanupResponse response = new CTransformationCleanupResponse();

            BinaryReader reader;
            using(reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version must equal the request's value; a reply encoded under another layout
                // is refused here rather than misread.
                if (reader.ReadInt32() != RequestVersion) throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                
                // Trailing bytes after the version make the reply invalid even though nothing else
                // is read.
                if (reader.BaseStream.Position != message.Data.Length) throw new InvalidDataException ("Deserialization did not read the entire buffer.");
            }

            return response;
        }

        Message IResponse.ToMessage(Int32 contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];

            BinaryWriter writer;
            using(writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                // Confirms the four bytes written fill the buffer that getMessageDataSize sized.
                if (writer.BaseStream.Position != data.Length) throw new InvalidDataException ("Serialization did not fill up the expected buffer size.");
            }

            return new Message(new RoutingKey(3, 72, contextKey), data);
        }

        private Int32 getMessageDataSize()
        {
            return 4;
        }
    }
}
