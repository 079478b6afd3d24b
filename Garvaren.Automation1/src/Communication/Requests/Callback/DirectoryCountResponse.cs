/*
 * Carries the reply to DirectoryCountRequest, a single int DirectoryCount, in a Message routed
 * with opcode 6, subcode 20. ToMessage writes the version stamp and then the count into an 8-byte
 * buffer. CreateFrom is reached through the request's CreateResponse; it reads both values back
 * and rejects a payload of any other size.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using Garvaren.Automation1.Communication.ClientServer;

    public sealed class DirectoryCountResponse : IResponse
    {
        /// <summary>
        /// Used by CreateFrom, which sets DirectoryCount from the payload.
        /// </summary>
        private DirectoryCountResponse()
        {
        }

        public DirectoryCountResponse(int directoryCount)
        {
            DirectoryCount = directoryCount;
        }
        
        public int DirectoryCount { get; internal set; }

        internal static DirectoryCountResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            if (message.RoutingKey.Subcode != 20)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            DirectoryCountResponse result = new DirectoryCountResponse();
            
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int tmpVersion = reader.ReadInt32();
                
                if (tmpVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // The count is a signed 4-byte int and is taken as received, negative values
                // included.
                result.DirectoryCount = reader.ReadInt32();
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
                writer.Write(DirectoryCount);
                if (writer.BaseStream.Position != resultData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(new RoutingKey(6, 20, contextKey), resultData);
        }
        
        /// <summary>
        /// 4 for the version plus 4 for the count, which is always 8.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += 4;
            size += 4;
            return size;
        }

        /// <summary>
        /// Matches DirectoryCountRequest.RequestVersion; CreateFrom rejects any other leading int.
        /// </summary>
        internal static readonly int RequestVersion = -490137691;
    }
}
