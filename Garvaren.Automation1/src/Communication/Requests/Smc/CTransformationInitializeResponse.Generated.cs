/*
 * Handles the reply to the opcode 3, subcode 70 request; its body carries no result fields, only
 * the four-byte RequestVersion shared with the request. CreateFrom checks the message's routing
 * and version and rejects extra bytes, and ToMessage writes the version into a four-byte buffer
 * and verifies it is full.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class CTransformationInitializeResponse : IResponse
    {
        public CTransformationInitializeResponse()
        {}
        
        internal static readonly Int32 RequestVersion = 538975564;

        internal static CTransformationInitializeResponse CreateFrom(Message message)
        {
            // These guards run before the reader is built, since building it dereferences
            // message.Data.
            if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 3) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 70) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            CTransformationInitializeResponse response = new CTransformationInitializeResponse();

            BinaryReader reader;
            using(reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A reply with a different version value is refused here; a body under four bytes
                // throws EndOfStreamException instead.
                if (reader.ReadInt32() != RequestVersion) throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                
                // The whole body must be consumed: any bytes after the version cause
                // InvalidDataException.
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
                // Catches a mismatch between the bytes written and getMessageDataSize.
                if (writer.BaseStream.Position != data.Length) throw new InvalidDataException ("Serialization did not fill up the expected buffer size.");
            }

            return new Message(new RoutingKey(3, 70, contextKey), data);
        }

        private Int32 getMessageDataSize()
        {
            return 4;
        }
    }
}
