/*
 * Represents a reply whose payload is only a four-byte version stamp, in a message with opcode 0x3
 * and subcode 0x30. CreateFrom and ToMessage are mirror images.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    
    public sealed class ResetResponse : IResponse
    {
        /// <summary>
        /// Compared with the first four bytes of each received payload; any other value is refused.
        /// </summary>
        internal static readonly int RequestVersion = -1590862258;
        
        /// <summary>
        /// Initializes a new instance of the ResetResponse class
        /// </summary>
        public ResetResponse()
        {
        }
        
        /// <summary>
        /// Checks null, then the opcode, then the subcode, then the stamp. The first failure
        /// throws.
        /// </summary>
        internal static ResetResponse CreateFrom(Message message)
        {
            if (message == null) { throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven(); }
            if (message.RoutingKey.Opcode != 0x3) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
            if (message.RoutingKey.Subcode != 0x30) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }
    
            ResetResponse @object = new ResetResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A payload under four bytes makes ReadInt32 throw EndOfStreamException.
                int requestVersion = reader.ReadInt32();
                if (requestVersion != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }
                // The stamp must be the entire payload, so any extra byte raises
                // InvalidDataException.
                if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
            }
            return @object;
        }
        
        #region IResponse Interface Methods
        Message IResponse.ToMessage(int contextKey)
        {
            // The buffer is exactly four bytes and cannot grow, so only the stamp fits.
            byte[] buffer = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != buffer.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
            }
            
            // Carries the same codes that CreateFrom expects, with contextKey placed in the
            // routing key unchanged.
            return new Message(new RoutingKey(0x3, 0x30, contextKey), buffer);
        }
        #endregion
        
        #region Malloc Helper Methods
        private int getMessageDataSize()
        {
            int messageSize = 4; //RequestVersion
            return messageSize;
        }
        #endregion
    }
}
