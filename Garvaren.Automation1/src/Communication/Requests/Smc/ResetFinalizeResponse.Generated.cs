/*
 * Parses and builds the reply to the opcode 3, subcode 69 request; the reply carries no fields
 * beyond the four-byte RequestVersion that matches the request's. CreateFrom checks routing and
 * version and rejects leftover bytes, and ToMessage writes the version into a four-byte buffer and
 * checks that it is full.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class ResetFinalizeResponse : IResponse
    {
        public ResetFinalizeResponse()
        {}
        
        internal static readonly Int32 RequestVersion = 1973365726;

        internal static ResetFinalizeResponse CreateFrom(Message message)
        {
            // Null and routing guards precede any access to message.Data.
            if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 3) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 69) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            ResetFinalizeResponse response = new ResetFinalizeResponse();

            BinaryReader reader;
            using(reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Refuses a different version; a body under four bytes throws
                // EndOfStreamException.
                if (reader.ReadInt32() != RequestVersion) throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                
                // The reply must be exactly four bytes long.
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
                // Verifies the write filled the four-byte buffer from getMessageDataSize.
                if (writer.BaseStream.Position != data.Length) throw new InvalidDataException ("Serialization did not fill up the expected buffer size.");
            }

            return new Message(new RoutingKey(3, 69, contextKey), data);
        }

        private Int32 getMessageDataSize()
        {
            return 4;
        }
    }
}
