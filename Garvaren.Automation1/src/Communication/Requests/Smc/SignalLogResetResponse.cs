/*
 * Acknowledges a signal log reset with a reply whose body is only the 4-byte version stamp, routed
 * as Smc/SignalLogReset. ToMessage writes the stamp. CreateFrom checks the routing key, checks the
 * stamp and rejects any bytes after it. The stamp holds the same value as
 * SignalLogResetRequest.RequestVersion.
 */
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class SignalLogResetResponse : IResponse
    {
        public SignalLogResetResponse()
        {
        }
        
        /// <summary>
        /// Reached through SignalLogResetRequest's CreateResponse implementations. A message routed
        /// to another subcode is rejected before reading.
        /// </summary>
        internal static SignalLogResetResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.SignalLogReset)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            var result = new SignalLogResetResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }


                // The reply has no fields, so a longer body is invalid.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        internal static readonly int RequestVersion = -1305949955;
        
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
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.SignalLogReset, contextKey), result);
        }
        
        private int getMessageDataSize()
        {
            // The version stamp alone, so the buffer is 4 bytes.
            return 4; // version;
        }
    }
}
