/*
 * Acknowledges an I/O set with a reply whose body is just the 4-byte version stamp, routed as
 * Smc/IoSet. ToMessage writes the stamp. CreateFrom checks the routing key, the stamp and that the
 * body ends right after it. The stamp holds the same value as IoSetRequest.RequestVersion, so
 * request and reply are checked against one number.
 */
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class IoSetResponse : IResponse
    {
        public IoSetResponse()
        {
        }
        
        /// <summary>
        /// Reached through IoSetRequest's CreateResponse implementations. It rejects a null message
        /// or one routed to another subcode.
        /// </summary>
        internal static IoSetResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.IoSet)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            var result = new IoSetResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }


                // The reply carries no fields, so any byte after the stamp is rejected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        
        /// <summary>
        /// Same value as IoSetRequest.RequestVersion.
        /// </summary>
        internal static readonly int RequestVersion = -1388383330;
        
        Message IResponse.ToMessage(int contextKey)
        {
            var messageDataSize = getMessageDataSize();
            var result = new byte[messageDataSize];
            using (var writer = new BinaryWriter(new MemoryStream(result)))
            {
                writer.Write(RequestVersion);

                if(writer.BaseStream.Position != result.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.IoSet, contextKey), result);
        }
        
        private int getMessageDataSize()
        {
            // The version stamp alone, so the buffer is 4 bytes.
            return 4; // version;
        }
    }
}
