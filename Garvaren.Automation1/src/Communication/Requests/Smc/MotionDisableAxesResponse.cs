/*
 * Represents the reply to the axis disable request. Its payload holds only a four-byte version
 * stamp, in a message with opcode 0x3 and subcode 0x3A.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    
    public sealed class MotionDisableAxesResponse : IResponse
    {
        /// <summary>
        /// Shared with MotionDisableAxesRequest; a reply whose first four bytes differ is refused.
        /// </summary>
        internal static readonly int RequestVersion = 113369598;
        
        /// <summary>
        /// Initializes a new instance of the MotionDisableAxesResponse class
        /// </summary>
        public MotionDisableAxesResponse()
        {
        }
        
        /// <summary>
        /// Checks null, opcode, subcode and stamp in turn, then demands that the payload end right
        /// after the stamp.
        /// </summary>
        internal static MotionDisableAxesResponse CreateFrom(Message message)
        {
            if (message == null) { throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven(); }
            if (message.RoutingKey.Opcode != 0x3) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
            if (message.RoutingKey.Subcode != 0x3A) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }
    
            MotionDisableAxesResponse @object = new MotionDisableAxesResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A payload under four bytes makes ReadInt32 throw EndOfStreamException.
                int requestVersion = reader.ReadInt32();
                if (requestVersion != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }
                // Any byte after the stamp raises InvalidDataException.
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
            
            return new Message(new RoutingKey(0x3, 0x3A, contextKey), buffer);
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
