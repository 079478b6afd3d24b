/*
 * Asks for the signal log to be reset. The request has no fields, so its body is only the 4-byte
 * version stamp, routed as Smc/SignalLogReset. CreateFrom checks the routing key, the stamp and
 * that the body ends there. Both CreateResponse implementations decode the reply with
 * SignalLogResetResponse.CreateFrom.
 */
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class SignalLogResetRequest : IRequest<SignalLogResetResponse>
    {
        public SignalLogResetRequest()
        {
        }
        
        /// <summary>
        /// Rejects a null message or a mismatched opcode or subcode before reading the stamp.
        /// </summary>
        internal static SignalLogResetRequest CreateFrom(Message message)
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
            
            var result = new SignalLogResetRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }


                // Any byte after the stamp means the body was not built by this request's
                // ToMessage.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        /// <summary>
        /// Same value as SignalLogResetResponse.RequestVersion.
        /// </summary>
        internal static readonly int RequestVersion = -1305949955;
        
        SignalLogResetResponse IRequest<SignalLogResetResponse>.CreateResponse(Message message)
        {
            return SignalLogResetResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return SignalLogResetResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// Writes the single stamp into a 4-byte buffer and routes it with the caller's contextKey
        /// unchanged.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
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
            return 4; // version;
        }
    }
}
