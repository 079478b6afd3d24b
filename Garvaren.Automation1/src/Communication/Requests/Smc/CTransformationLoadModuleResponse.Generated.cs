/*
 * Reads and writes the reply to the opcode 3, subcode 71 module load request; it carries no result
 * fields, only the four-byte RequestVersion that matches the request's. CreateFrom validates the
 * routing key and version and rejects leftover bytes, and ToMessage writes the version into a
 * four-byte buffer and checks that it is full.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class CTransformationLoadModuleResponse : IResponse
    {
        public CTransformationLoadModuleResponse()
        {}
        
        internal static readonly Int32 RequestVersion = 1392247240;

        internal static CTransformationLoadModuleResponse CreateFrom(Message message)
        {
            // Null, opcode and subcode are checked before message.Data is read.
            if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 3) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 71) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            CTransformationLoadModuleResponse response = new CTransformationLoadModuleResponse();

            BinaryReader reader;
            using(reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A different version is refused; a body under four bytes throws
                // EndOfStreamException from ReadInt32.
                if (reader.ReadInt32() != RequestVersion) throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                
                // Bytes after the version make the reply invalid.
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
                // Verifies the single write filled the four-byte buffer.
                if (writer.BaseStream.Position != data.Length) throw new InvalidDataException ("Serialization did not fill up the expected buffer size.");
            }

            return new Message(new RoutingKey(3, 71, contextKey), data);
        }

        private Int32 getMessageDataSize()
        {
            return 4;
        }
    }
}
