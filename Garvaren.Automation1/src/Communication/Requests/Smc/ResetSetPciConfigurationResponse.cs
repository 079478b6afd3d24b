/*
 * Represents the reply to the PCI configuration request: a four-byte version stamp alone, in a
 * message with opcode 0x3 and subcode 0x3B.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    
    public sealed class ResetSetPciConfigurationResponse : IResponse
    {
        /// <summary>
        /// Must equal ResetSetPciConfigurationRequest's stamp, or CreateFrom refuses the reply.
        /// </summary>
        internal static readonly int RequestVersion = 1600991197;
        
        /// <summary>
        /// Initializes a new instance of the ResetSetPciConfigurationResponse class
        /// </summary>
        public ResetSetPciConfigurationResponse()
        {
        }
        
        /// <summary>
        /// Performs the null, opcode, subcode and stamp checks in that order before accepting a
        /// reply.
        /// </summary>
        internal static ResetSetPciConfigurationResponse CreateFrom(Message message)
        {
            if (message == null) { throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven(); }
            if (message.RoutingKey.Opcode != 0x3) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
            if (message.RoutingKey.Subcode != 0x3B) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }
    
            ResetSetPciConfigurationResponse @object = new ResetSetPciConfigurationResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A payload shorter than four bytes makes ReadInt32 throw EndOfStreamException.
                int requestVersion = reader.ReadInt32();
                if (requestVersion != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }
                // Anything after the stamp raises InvalidDataException.
                if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
            }
            return @object;
        }
        
        #region IResponse Interface Methods
        /// <summary>
        /// Writes only the stamp into a four-byte buffer, under the routing codes that CreateFrom
        /// expects.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] buffer = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != buffer.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
            }
            
            return new Message(new RoutingKey(0x3, 0x3B, contextKey), buffer);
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
