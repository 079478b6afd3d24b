/*
 * Asks for the current signal log configuration. The request has no fields, so its body is only
 * the 4-byte version stamp under the Smc/SignalLogGetConfiguration routing key. CreateFrom
 * validates the routing key, the stamp and the body length. CreateResponse hands the reply to
 * SignalLogGetConfigurationResponse.CreateFrom, which decodes the configuration itself.
 */
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class SignalLogGetConfigurationRequest : IRequest<SignalLogGetConfigurationResponse>
    {
        public SignalLogGetConfigurationRequest()
        {
        }
        
        /// <summary>
        /// Validates opcode and subcode before reading. The body is then expected to contain
        /// exactly the version stamp.
        /// </summary>
        internal static SignalLogGetConfigurationRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.SignalLogGetConfiguration)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            // The public parameterless constructor serves for decoding as well, since there is
            // nothing to fill in.
            var result = new SignalLogGetConfigurationRequest();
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
        /// Shared with SignalLogGetConfigurationResponse.RequestVersion, so a reply stamped
        /// differently is rejected there.
        /// </summary>
        internal static readonly int RequestVersion = 573237784;
        
        SignalLogGetConfigurationResponse IRequest<SignalLogGetConfigurationResponse>.CreateResponse(Message message)
        {
            return SignalLogGetConfigurationResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return SignalLogGetConfigurationResponse.CreateFrom(message);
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
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.SignalLogGetConfiguration, contextKey), result);
        }
        
        private int getMessageDataSize()
        {
            return 4; // version;
        }
    }
}
