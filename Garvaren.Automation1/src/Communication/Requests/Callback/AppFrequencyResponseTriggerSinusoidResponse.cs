/*
 * Represents the empty reply to the frequency-response request: a Message on the Callback opcode
 * and the AppFrequencyResponseTriggerSinusoid subcode whose payload is only the 4-byte
 * RequestVersion. ToMessage writes that version, and CreateFrom checks routing, version and
 * length, so the reply confirms a round trip without carrying data.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    public sealed class AppFrequencyResponseTriggerSinusoidResponse : IResponse
    {
        /// <summary>Creates an instance of AppFrequencyResponseTriggerSinusoidResponse.</summary>
        public AppFrequencyResponseTriggerSinusoidResponse()
        {
        }
        
        /// <summary>
        /// Checks null, opcode and subcode, then the version. A payload longer than the 4 version
        /// bytes fails the end-of-buffer check with InvalidDataException, and one shorter than 4
        /// fails when BinaryReader runs out of bytes.
        /// </summary>
        internal static AppFrequencyResponseTriggerSinusoidResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            if (message.RoutingKey.Opcode != (int)Opcode.Callback)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            if (message.RoutingKey.Subcode != (int)CallbackSubcode.AppFrequencyResponseTriggerSinusoid)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            AppFrequencyResponseTriggerSinusoidResponse response = new AppFrequencyResponseTriggerSinusoidResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }
        
        Message IResponse.ToMessage(int contextKey)
        {
            // getMessageDataSize returns 4, so the buffer holds exactly the version and the
            // position check passes once it is written.
            Byte[] data = new Byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.AppFrequencyResponseTriggerSinusoid, contextKey), data);
        }
        
        private Int32 getMessageDataSize()
        {
            return 0
                + 4
                ;
        }
        
        /// <summary>
        /// Must equal the request's RequestVersion, because replies decoded through the request's
        /// CreateResponse arrive here and are compared against this value.
        /// </summary>
        internal static readonly Int32 RequestVersion = 60542206;
    }
}
