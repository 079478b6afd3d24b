/*
 * Carries the answer to a message-box request, a single 64-bit OptionIndex, in a Message routed
 * with opcode 6, subcode 22, the same key that AppMessageBoxRequest uses. ToMessage writes a
 * 4-byte version stamp and then the index. CreateFrom is reached through the request's
 * CreateResponse and reads exactly the 12 bytes that ToMessage writes.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using Garvaren.Automation1.Communication.ClientServer;

    public sealed class AppMessageBoxResponse : IResponse
    {
        /// <summary>
        /// Left for CreateFrom, which sets OptionIndex from the payload.
        /// </summary>
        private AppMessageBoxResponse()
        {
        }
        
        public AppMessageBoxResponse(long optionIndex)
        {
            OptionIndex = optionIndex;
        }
        
        public long OptionIndex { get; internal set; }

        internal static AppMessageBoxResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            if (message.RoutingKey.Subcode != 22)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            AppMessageBoxResponse result = new AppMessageBoxResponse();
            
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int tmpVersion = reader.ReadInt32();
                
                if (tmpVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // OptionIndex is 8 bytes, little-endian as BinaryWriter writes it; with the 4-byte
                // version the payload must be exactly 12 bytes, or the check below or an
                // end-of-stream error stops decoding.
                result.OptionIndex = reader.ReadInt64();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] resultData = new byte[getMessageDataSize()];
            
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(resultData)))
            {
                writer.Write(RequestVersion);
                writer.Write(OptionIndex);
                if (writer.BaseStream.Position != resultData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(new RoutingKey(6, 22, contextKey), resultData);
        }
        
        /// <summary>
        /// 4 bytes of version plus 8 of OptionIndex, which is always 12.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += 4;
            size += 8;
            return size;
        }

        /// <summary>
        /// Same value as AppMessageBoxRequest.RequestVersion; CreateFrom rejects any other leading
        /// int.
        /// </summary>
        internal static readonly int RequestVersion = 2064899273;
    }
}
