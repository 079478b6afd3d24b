/*
 * Asks for a range of signal log samples, given as a first sample and a count, and translates it
 * to and from a Smc/SignalLogGetSamples message body. The body is a fixed 12 bytes: version stamp,
 * first sample and number of samples. ToMessage writes them and CreateFrom reads them back in the
 * same order. The reply holding the sample values is decoded by
 * SignalLogGetSamplesResponse.CreateFrom.
 */
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class SignalLogGetSamplesRequest : IRequest<SignalLogGetSamplesResponse>
    {
        public SignalLogGetSamplesRequest(uint firstSample, uint numberOfSamples)
        {
            FirstSample = firstSample;
            NumberOfSamples = numberOfSamples;
        }
        
        public uint FirstSample { get; internal set; }
        public uint NumberOfSamples { get; internal set; }
        
        /// <summary>
        /// Checks the message's opcode and subcode before reading, then reads the two fields into a
        /// fresh instance.
        /// </summary>
        internal static SignalLogGetSamplesRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.SignalLogGetSamples)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            var result = new SignalLogGetSamplesRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Both values are read as unsigned 32-bit numbers. Nothing here checks the range,
                // so a count of zero decodes without error.
                result.FirstSample = reader.ReadUInt32();
                result.NumberOfSamples = reader.ReadUInt32();

                // With a fixed layout, this catches a body longer than 12 bytes; a shorter one
                // throws from BinaryReader first.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        /// <summary>
        /// Used by CreateFrom, which sets both properties from the body.
        /// </summary>
        private SignalLogGetSamplesRequest()
        {
        }
        
        internal static readonly int RequestVersion = 291123527;
        
        /// <summary>
        /// Both CreateResponse forms decode through the same method, so the reply's routing key is
        /// checked against SignalLogGetSamples either way.
        /// </summary>
        SignalLogGetSamplesResponse IRequest<SignalLogGetSamplesResponse>.CreateResponse(Message message)
        {
            return SignalLogGetSamplesResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return SignalLogGetSamplesResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// The caller's contextKey goes into the routing key unchanged, alongside the fixed opcode
        /// and subcode.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var messageDataSize = getMessageDataSize();
            var result = new byte[messageDataSize];
            using (var writer = new BinaryWriter(new MemoryStream(result)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.FirstSample);
                writer.Write(this.NumberOfSamples);

                if(writer.BaseStream.Position != result.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.SignalLogGetSamples, contextKey), result);
        }
        
        private int getMessageDataSize()
        {
            // 4 bytes each for the version, first sample and number of samples give 12 bytes.
            return unchecked((int)(4 // version
                             + 4 // firstSample
                             + 4 // numberOfSamples
                             ));
        }
    }
}
