/*
 * Converts a request holding a single 32-bit task mask to and from a message with opcode 0x3 and
 * subcode 0x39. ToMessage writes a version stamp followed by the mask, eight bytes in all.
 * CreateFrom validates the routing codes and the stamp before reading the mask back, and rejects
 * leftover bytes. The reply type is ProgramStopInternalResponse, which shares the stamp.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    
    /// <summary>
    /// Stops program running on specific tasks immediately, without decelerating.
    /// </summary>
    public sealed class ProgramStopInternalRequest : IRequest<ProgramStopInternalResponse>
    {
        /// <summary>
        /// Written first and checked first; a different value on read raises the version mismatch
        /// exception from ExceptionResolver.
        /// </summary>
        internal static readonly int RequestVersion = -832981531;
        
        /// <summary>
        /// Gives CreateFrom an empty instance whose TaskMask it then sets from the payload.
        /// </summary>
        private ProgramStopInternalRequest()
        {
        }
		
        /// <summary>
        /// Creates an instance of ProgramStopInternalRequest
        /// </summary>
        /// <param name="taskMask">Mask of tasks where program execution will be halted.</param>
        public ProgramStopInternalRequest(uint taskMask)
        {
            this.TaskMask = taskMask;
        }
        
        /// <summary>
        /// Mask of tasks where program execution will be halted.
        /// </summary>
        public uint TaskMask { get; internal set; }
        
        /// <summary>
        /// Fails fast on a null message or mismatched codes, before opening a reader on the
        /// payload.
        /// </summary>
        internal static ProgramStopInternalRequest CreateFrom(Message message)
        {
            if (message == null) { throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven(); }
            if (message.RoutingKey.Opcode != 0x3) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
            if (message.RoutingKey.Subcode != 0x39) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }
    
            ProgramStopInternalRequest @object = new ProgramStopInternalRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int requestVersion = reader.ReadInt32();
                if (requestVersion != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }
                // The mask is copied as read; no bit pattern is rejected.
                @object.TaskMask = reader.ReadUInt32();
                // Exactly eight bytes are accepted. A longer payload raises InvalidDataException,
                // and a shorter one fails earlier with EndOfStreamException.
                if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
            }
            return @object;
        }
        
        #region IRequest Interface Methods
        /// <summary>
        /// Both CreateResponse overloads parse the reply with
        /// ProgramStopInternalResponse.CreateFrom.
        /// </summary>
        ProgramStopInternalResponse IRequest<ProgramStopInternalResponse>.CreateResponse(Message message)
        {
            return ProgramStopInternalResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message)
        {
            return ProgramStopInternalResponse.CreateFrom(message);
        }
        Message IRequest.ToMessage(int contextKey)
        {
            // The fixed-size buffer cannot grow, so a write past getMessageDataSize throws
            // NotSupportedException, and an under-filled buffer fails the position check.
            byte[] buffer = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.TaskMask);
                if (writer.BaseStream.Position != buffer.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
            }
            
            // Uses the same codes that CreateFrom checks, with contextKey placed in the routing
            // key unchanged.
            return new Message(new RoutingKey(0x3, 0x39, contextKey), buffer);
        }
        #endregion
        
        #region Malloc Helper Methods
        private int getMessageDataSize()
        {
            int messageSize = 4; //RequestVersion
            messageSize += 4; //TaskMask
            return messageSize;
        }
        #endregion
    }
}
