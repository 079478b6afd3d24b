/*
 * Encodes a request that carries one 32-bit axis mask, with opcode 0x3 and subcode 0x3A, and
 * decodes it back. ToMessage writes the version stamp and the mask into an eight-byte buffer.
 * CreateFrom checks the routing codes and the stamp, reads the mask and requires that nothing
 * remains. Replies are parsed by MotionDisableAxesResponse.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    
    /// <summary>
    /// Disables motion on the selected axes.
    /// </summary>
    public sealed class MotionDisableAxesRequest : IRequest<MotionDisableAxesResponse>
    {
        /// <summary>
        /// Written first in every payload and matched on read; MotionDisableAxesResponse holds the
        /// same value.
        /// </summary>
        internal static readonly int RequestVersion = 113369598;
        
        /// <summary>
        /// Lets CreateFrom build an instance before the mask is read from the payload.
        /// </summary>
        private MotionDisableAxesRequest()
        {
        }
		
        /// <summary>
        /// Creates an instance of MotionDisableAxesRequest
        /// </summary>
        /// <param name="axisMask">Mask of axes to disable.</param>
        public MotionDisableAxesRequest(uint axisMask)
        {
            this.AxisMask = axisMask;
        }
        
        /// <summary>
        /// Mask of axes to disable.
        /// </summary>
        public uint AxisMask { get; internal set; }
        
        /// <summary>
        /// Any failed check throws before the mask is read. The mask is taken as-is, with no check
        /// on which bits are set.
        /// </summary>
        internal static MotionDisableAxesRequest CreateFrom(Message message)
        {
            if (message == null) { throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven(); }
            if (message.RoutingKey.Opcode != 0x3) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
            if (message.RoutingKey.Subcode != 0x3A) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }
    
            MotionDisableAxesRequest @object = new MotionDisableAxesRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int requestVersion = reader.ReadInt32();
                if (requestVersion != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }
                @object.AxisMask = reader.ReadUInt32();
                // A payload longer than eight bytes raises InvalidDataException; a shorter one
                // makes a read throw EndOfStreamException.
                if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
            }
            return @object;
        }
        
        #region IRequest Interface Methods
        /// <summary>
        /// Both CreateResponse overloads parse the reply with MotionDisableAxesResponse.CreateFrom.
        /// </summary>
        MotionDisableAxesResponse IRequest<MotionDisableAxesResponse>.CreateResponse(Message message)
        {
            return MotionDisableAxesResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message)
        {
            return MotionDisableAxesResponse.CreateFrom(message);
        }
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is exactly getMessageDataSize bytes, and a MemoryStream over a fixed
            // array cannot grow, so the writes and the size sum must agree.
            byte[] buffer = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.AxisMask);
                if (writer.BaseStream.Position != buffer.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
            }
            
            // Uses the same codes that CreateFrom checks; contextKey goes into the routing key
            // unchanged.
            return new Message(new RoutingKey(0x3, 0x3A, contextKey), buffer);
        }
        #endregion
        
        #region Malloc Helper Methods
        private int getMessageDataSize()
        {
            int messageSize = 4; //RequestVersion
            messageSize += 4; //AxisMask
            return messageSize;
        }
        #endregion
    }
}
