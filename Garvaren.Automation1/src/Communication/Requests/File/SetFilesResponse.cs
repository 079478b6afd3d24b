/*
 * Represents the reply to a SetFilesRequest, which carries no data beyond the version number.
 * ToMessage writes only that 4-byte version into a buffer of exactly that size. CreateFrom checks
 * the routing codes (opcode 4, subcode 6) and the version, then rejects any further bytes.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class SetFilesResponse : IResponse
    {
        /// <summary>
        /// Equal to SetFilesRequest.RequestVersion, and this one int is the whole payload.
        /// </summary>
        internal static readonly int RequestVersion = -475397441;


        /// <summary>
        /// Public because there are no fields to set; CreateFrom also uses it.
        /// </summary>
        public SetFilesResponse()
        {   
        }

        /// <summary>
        /// Always 4, since the version is the only field.
        /// </summary>
        private int getMessageDataSize()
        {
            const int fixedPartSize = 
                4; // RequestVersion
                
            return fixedPartSize;
        }
                
        internal static SetFilesResponse CreateFrom(Message message)
        {
            if(message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if(message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            
            if(message.RoutingKey.Subcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new SetFilesResponse();
    
            using(var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var requestVersion = reader.ReadInt32();
                if(requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }


                // A payload longer than 4 bytes fails here; a shorter one fails earlier in
                // ReadInt32.
                var finalStreamPosition = reader.BaseStream.Position;
                var bufferSize = message.Data.Length;
                if(finalStreamPosition != bufferSize)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        
        Message IResponse.ToMessage(int contextKey)
        {
            var buffer = new byte[getMessageDataSize()];

            using(var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
    
                var finalStreamPosition = writer.BaseStream.Position;
                var bufferSize = buffer.Length;
                if(finalStreamPosition != bufferSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            // Uses the same opcode and subcode as the request it answers.
            return new Message(new RoutingKey(4, 6, contextKey), buffer);
        }
    }
}
