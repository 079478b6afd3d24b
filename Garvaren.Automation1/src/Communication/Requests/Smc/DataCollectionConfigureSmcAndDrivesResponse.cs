/*
 * Converts the reply to the data collection configure request to and from a message with opcode
 * 0x3 and subcode 0x37; its payload holds only a four-byte version stamp.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    
    public sealed class DataCollectionConfigureSmcAndDrivesResponse : IResponse
    {
        /// <summary>
        /// Must equal the request class's stamp; CreateFrom refuses a reply whose first four bytes
        /// hold any other value.
        /// </summary>
        internal static readonly int RequestVersion = 42105311;
        
        /// <summary>
        /// Initializes a new instance of the DataCollectionConfigureSmcAndDrivesResponse class
        /// </summary>
        public DataCollectionConfigureSmcAndDrivesResponse()
        {
        }
        
        /// <summary>
        /// Checks for null, the opcode, the subcode and the stamp in that order, and only then
        /// reads the payload.
        /// </summary>
        internal static DataCollectionConfigureSmcAndDrivesResponse CreateFrom(Message message)
        {
            if (message == null) { throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven(); }
            if (message.RoutingKey.Opcode != 0x3) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
            if (message.RoutingKey.Subcode != 0x37) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }
    
            DataCollectionConfigureSmcAndDrivesResponse @object = new DataCollectionConfigureSmcAndDrivesResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A payload shorter than four bytes makes ReadInt32 throw EndOfStreamException.
                int requestVersion = reader.ReadInt32();
                if (requestVersion != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }
                // The payload must end right after the stamp; any extra byte raises
                // InvalidDataException.
                if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
            }
            return @object;
        }
        
        #region IResponse Interface Methods
        /// <summary>
        /// Writes only the stamp into a four-byte buffer sized by getMessageDataSize, under the
        /// routing codes that CreateFrom expects.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] buffer = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != buffer.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
            }
            
            return new Message(new RoutingKey(0x3, 0x37, contextKey), buffer);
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
