/*
 * Builds and parses the event sent when the controller's state changes. It carries the new state,
 * the previous state and an error record. The body is the version value, two 32-bit state values,
 * the error's id and integer token, and a length-prefixed byte string. CreateFrom reads them in
 * that order, and ToMessage writes them in the same order into a buffer sized by
 * getMessageDataSize. It implements IEvent, so unlike the request classes it has no paired
 * response or CreateResponse.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class OnControllerStateChangedEvent : IEvent
    {
        internal static readonly int RequestVersion = 156812495;

        public ControllerState CurrentState { get; internal set; }
        public ControllerState PreviousState { get; internal set; }
        /// <summary>
        /// CreateFrom fills this default instance field by field rather than replacing it, so
        /// parsing depends on this initializer having run in the private constructor.
        /// </summary>
        public RequestException Error { get; internal set; } = new RequestException();

        private OnControllerStateChangedEvent() { }

        public OnControllerStateChangedEvent(ControllerState currentState, ControllerState previousState, RequestException error)
        {
            this.CurrentState = currentState;
            this.PreviousState = previousState;
            this.Error = error;
        }

        internal static OnControllerStateChangedEvent CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 26)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            var result = new OnControllerStateChangedEvent();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
				// Both states are cast from raw integers without checking that they are defined
				// ControllerState members.
				result.CurrentState = (ControllerState)reader.ReadInt32();
				result.PreviousState = (ControllerState)reader.ReadInt32();
				result.Error.ErrorId = reader.ReadInt32();
				result.Error.IntegerToken0 = reader.ReadInt32();
				// The string token's length is checked against the remaining bytes first, so a
				// prefix larger than what is left throws InvalidDataException.
				result.Error.StringToken0 = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(byte)), () => default(byte));
				SerializationHelper.DeserializeArray(result.Error.StringToken0, () => reader.ReadByte());
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        Message IEvent.ToMessage(int contextKey)
        {
            var bytes = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(bytes)))
            {
                writer.Write(RequestVersion);
	            writer.Write((int)CurrentState);
	            writer.Write((int)PreviousState);
	            writer.Write(Error.ErrorId);
	            writer.Write(Error.IntegerToken0);
	            // The prefix written is StringToken0_Length, while SerializeArray writes
	            // StringToken0 itself. The two must agree, or the buffer overflows or the position
	            // check below throws.
	            writer.Write(Error.StringToken0_Length);
				SerializationHelper.SerializeArray(Error.StringToken0, (serialize_value) => writer.Write(serialize_value));
                if (writer.BaseStream.Position != bytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 26, contextKey), bytes);
        }
        /// <summary>
        /// Six 4-byte fields (version, both states, id, integer token, string length) plus the
        /// token bytes. With a 5-byte token the total is 6 × 4 + 5 = 29.
        /// </summary>
        private int getMessageDataSize()
        {            
            return sizeof(int)+
                sizeof(int)+
                sizeof(int)+
                sizeof(int)+
                sizeof(int)+
                sizeof(int)+
                Error.StringToken0_Length;
        }
        /// <summary>
        /// Rejects a count larger than the remaining bytes divided by minimumElementSize. Here it
        /// is used only for the byte string, where the size is 1.
        /// </summary>
        private static int readArrayLength(BinaryReader reader, int minimumElementSize)
        {
            var length = reader.ReadInt32();
            var remaining = reader.BaseStream.Length - reader.BaseStream.Position;
            if (length > remaining / minimumElementSize)
            {
                throw new InvalidDataException("Array length exceeds the remaining message data.");
            }
            return length;
        }
    }
}
