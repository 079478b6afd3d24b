/*
 * Carries a message-box request (title, message, button labels, severity and focus flag) to and
 * from the binary payload of a Message routed with opcode 6, subcode 22. Text is held as UTF-8
 * byte arrays and exposed as strings through the _String properties. ToMessage sizes a buffer with
 * getMessageDataSize, writes the fields in a fixed order and wraps them with the caller's context
 * key. CreateFrom reads them back in that same order, so the writer, the reader and the size count
 * must change together. The reply is decoded by AppMessageBoxResponse through CreateResponse.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    using Garvaren.Automation1.Communication.ClientServer;

    public sealed class AppMessageBoxRequest : IRequest<AppMessageBoxResponse>
    {
        /// <summary>
        /// Raw UTF-8 bytes behind Title_String; it starts empty so a new instance never holds a
        /// null array.
        /// </summary>
        internal byte[] Title { get; set; } = new byte[0];
        internal byte[] Message { get; set; } = new byte[0];
        /// <summary>
        /// Each entry's Value holds one button label's bytes; the payload carries the count, then
        /// each label's length and bytes.
        /// </summary>
        public StringValue[] ButtonNames { get; internal set; } = new StringValue[0];
        
        /// <summary>
        /// Used by CreateFrom, which then fills every field from the payload.
        /// </summary>
        private AppMessageBoxRequest()
        {
        }

        /// <summary>
        /// The strings are encoded at once, so a null title or message makes Encoding.UTF8.GetBytes
        /// throw; buttonNames is stored as given, and ToMessage reads its Length.
        /// </summary>
        public AppMessageBoxRequest(string title, string message, StringValue[] buttonNames, MessageSeverity severity, bool takesFocus)
        {
            Title_String = title;
            Message_String = message;
            ButtonNames = buttonNames;
            Severity = severity;
            TakesFocus = takesFocus;
        }
        
        /// <summary>
        /// Accessor for number of elements in Title.
        /// </summary>
        internal int Title_Length
        {
            get
            {
                return Title.Length;
            }
        }
        
        /// <summary>
        /// Accessor for a string containing the characters stored as bytes in Title.
        /// </summary>
        public string Title_String
        {
            get
            {
                // Decoded on every read, so a new string is built each time; invalid byte
                // sequences from a received payload decode to replacement characters.
                return System.Text.Encoding.UTF8.GetString(Title);
            }
            internal set
            {
                Title = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        /// <summary>
        /// Accessor for number of elements in Message.
        /// </summary>
        internal int Message_Length
        {
            get
            {
                return Message.Length;
            }
        }
        
        /// <summary>
        /// Accessor for a string containing the characters stored as bytes in Message.
        /// </summary>
        public string Message_String
        {
            get
            {
                return System.Text.Encoding.UTF8.GetString(Message);
            }
            internal set
            {
                Message = System.Text.Encoding.UTF8.GetBytes(value);
            }
        }
        
        internal int ButtonNames_Length
        {
            get
            {
                return ButtonNames.Length;
            }
        }
        
        public MessageSeverity Severity { get; internal set; }
        public bool TakesFocus { get; internal set; }

        internal static AppMessageBoxRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            // Opcode 6 and subcode 22 must both match, the same routing key that ToMessage writes.
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            if (message.RoutingKey.Subcode != 22)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            AppMessageBoxRequest result = new AppMessageBoxRequest();
            
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The first four bytes are the version stamp; any value other than RequestVersion
                // is rejected before field parsing starts.
                int tmpVersion = reader.ReadInt32();
                
                if (tmpVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Each byte array is read as a length prefix followed by that many bytes, in the
                // order ToMessage writes them.
                result.Title = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(result.Title, () => reader.ReadByte());
                result.Message = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(result.Message, () => reader.ReadByte());
                // The factory gives each slot its own StringValue, and the loop below then fills
                // each one with a length-prefixed label.
                result.ButtonNames = SerializationHelper.CreateArray<StringValue>(SerializationHelper.ReadArrayLength(reader, 1), () => new StringValue());
                for (int i = 0; i < result.ButtonNames_Length; i++)
                {
                    result.ButtonNames[i].Value = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                    SerializationHelper.DeserializeArray(result.ButtonNames[i].Value, () => reader.ReadByte());
                }
                // Severity travels as a 4-byte int and is cast directly, so any number received
                // becomes a MessageSeverity value, even one with no named member.
                result.Severity = (MessageSeverity)reader.ReadInt32();
                // Any nonzero byte reads as true, though ToMessage writes 255 for true.
                if (reader.ReadByte() == 0)
                {
                    result.TakesFocus = false;
                }
                else
                {
                    result.TakesFocus = true;
                }

                // Leftover bytes mean the payload holds more than this layout; a short payload
                // fails earlier when BinaryReader reaches the end of the stream.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        
        /// <summary>
        /// Both CreateResponse forms decode the reply with AppMessageBoxResponse, which checks the
        /// same routing key.
        /// </summary>
        AppMessageBoxResponse IRequest<AppMessageBoxResponse>.CreateResponse(Message message)
        {
            return AppMessageBoxResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return AppMessageBoxResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// The MemoryStream wraps a fixed array, so writing past its end throws; the position check
        /// below catches the opposite case, where the size count exceeds what was written.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] resultData = new byte[getMessageDataSize()];
            
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(resultData)))
            {
                writer.Write(RequestVersion);
                // Each array is written as its 4-byte length, then its bytes; lengths are UTF-8
                // byte counts, not character counts.
                writer.Write(Title_Length);
                SerializationHelper.SerializeArray(Title, serialize_value => writer.Write(serialize_value));
                writer.Write(Message_Length);
                SerializationHelper.SerializeArray(Message, serialize_value => writer.Write(serialize_value));
                writer.Write(ButtonNames_Length);
                for (int i = 0; i < ButtonNames_Length; i++)
                {
                    writer.Write(ButtonNames[i].Value_Length);
                    SerializationHelper.SerializeArray(ButtonNames[i].Value, serialize_value => writer.Write(serialize_value));
                }
                writer.Write((int)Severity);
                // False goes out as byte 0 and true as 255.
                if (!TakesFocus)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                
                if (writer.BaseStream.Position != resultData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            // The contextKey passed in goes into the routing key beside opcode 6 and subcode 22.
            return new Message(new RoutingKey(6, 22, contextKey), resultData);
        }
        
        /// <summary>
        /// Mirrors ToMessage field by field: 4 for the version, 4 plus the bytes for each array, 4
        /// for the label count plus 4 and the bytes per label, 4 for severity and 1 for the focus
        /// flag. Title "Hi", an empty message and one label "OK" give 4+4+2+4+0+4+(4+2)+4+1 = 29
        /// bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += 4;
            size += 4;
            size += Title_Length;
            size += 4;
            size += Message_Length;
            size += 4;
            for (int i = 0; i < ButtonNames_Length; i++)
            {
                size += 4;
                size += ButtonNames[i].Value_Length;
            }
            size += 4;
            size += 1;
            return size;
        }

        /// <summary>
        /// Written first in every payload and compared on read; AppMessageBoxResponse carries the
        /// same value.
        /// </summary>
        internal static readonly int RequestVersion = 2064899273;
    }
}
