/*
 * Serializes a request and deserializes it again, carrying a title, a message text, a default
 * text, a MessageSeverity and a focus flag, inside a Message on the Callback opcode with the
 * AppMessageInputBox subcode. The three texts are held as UTF-8 byte arrays, and each travels as a
 * 4-byte length followed by its bytes. After them come the severity as a 4-byte integer and the
 * flag as one byte. ToMessage, getMessageDataSize and CreateFrom follow this single field order
 * and must stay in step. The reply carrying text back is decoded by AppMessageInputBoxResponse.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    public sealed class AppMessageInputBoxRequest : IRequest<AppMessageInputBoxResponse>
    {
        /// <summary>
        /// Private so that only CreateFrom builds an empty instance and fills it through the
        /// internal setters.
        /// </summary>
        private AppMessageInputBoxRequest()
        {
        }
        
        /// <summary>Creates an instance of AppMessageInputBoxRequest.</summary>
        public AppMessageInputBoxRequest(string title, string message, string defaultText, MessageSeverity severity, bool takesFocus)
        {
            // Each string setter encodes to UTF-8 at once; a null argument makes GetBytes throw
            // ArgumentNullException, while an empty string gives a zero length prefix.
            Title_String = title;
            Message_String = message;
            DefaultText_String = defaultText;
            Severity = severity;
            TakesFocus = takesFocus;
        }
        
        /// <summary>
        /// The empty default lets an instance from the private constructor report length 0 and an
        /// empty Title_String.
        /// </summary>
        internal byte[] Title { get; set; } = new byte[0];
        /// <summary>
        /// Byte count, not character count: a title of "Ünit" is 5 bytes, since Ü takes two bytes
        /// in UTF-8.
        /// </summary>
        internal int Title_Length => Title.Length;
        /// <summary>Gets or sets the value of the Title property, which is a C# string.</summary>
        public string Title_String
        {
            get => System.Text.Encoding.UTF8.GetString(Title);
            internal set => Title = System.Text.Encoding.UTF8.GetBytes(value);
        }
        internal byte[] Message { get; set; } = new byte[0];
        internal int Message_Length => Message.Length;
        /// <summary>Gets or sets the value of the Message property, which is a C# string.</summary>
        public string Message_String
        {
            get => System.Text.Encoding.UTF8.GetString(Message);
            internal set => Message = System.Text.Encoding.UTF8.GetBytes(value);
        }
        internal byte[] DefaultText { get; set; } = new byte[0];
        internal int DefaultText_Length => DefaultText.Length;
        /// <summary>Gets or sets the value of the DefaultText property, which is a C# string.</summary>
        public string DefaultText_String
        {
            get => System.Text.Encoding.UTF8.GetString(DefaultText);
            internal set => DefaultText = System.Text.Encoding.UTF8.GetBytes(value);
        }
        /// <summary>Gets or sets the value of the Severity property.</summary>
        public MessageSeverity Severity { get; internal set; }
        /// <summary>Gets or sets the value of the TakesFocus property.</summary>
        public bool TakesFocus { get; internal set; }
        
        /// <summary>
        /// Rebuilds the request after checking null, opcode, subcode and version. It reads the
        /// texts in Title, Message, DefaultText order, then the severity and the flag, and finally
        /// requires that the whole payload was consumed.
        /// </summary>
        internal static AppMessageInputBoxRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            if (message.RoutingKey.Opcode != (int)Opcode.Callback)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            if (message.RoutingKey.Subcode != (int)CallbackSubcode.AppMessageInputBox)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            AppMessageInputBoxRequest request = new AppMessageInputBoxRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Each text is read as its 4-byte length prefix, an array of that many elements,
                // and then the bytes themselves. A text sent as an empty string arrives with
                // prefix 0.
                request.Title = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(request.Title, () => reader.ReadByte());
                
                request.Message = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(request.Message, () => reader.ReadByte());
                
                request.DefaultText = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(request.DefaultText, () => reader.ReadByte());
                
                // The 4-byte value is cast without being compared to the named MessageSeverity
                // members, so whatever integer the sender wrote comes through unchanged.
                request.Severity = (MessageSeverity)reader.ReadInt32();
                
                // Any nonzero byte counts as true, matching the 255 that ToMessage writes.
                if (reader.ReadByte() == 0)
                {
                    request.TakesFocus = false;
                }
                else
                {
                    request.TakesFocus = true;
                }
                
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }
        
        /// <summary>
        /// Both CreateResponse implementations pass the reply to
        /// AppMessageInputBoxResponse.CreateFrom, which checks the same opcode and subcode.
        /// </summary>
        AppMessageInputBoxResponse IRequest<AppMessageInputBoxResponse>.CreateResponse(Message message)
        {
            return AppMessageInputBoxResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return AppMessageInputBoxResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// Writes into a buffer of exactly getMessageDataSize bytes over a fixed-size MemoryStream.
        /// An overrun throws from the stream and an underrun trips the final position check, so a
        /// drift between the size sum and these writes fails here.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            Byte[] data = new Byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(Title_Length);
                SerializationHelper.SerializeArray(Title, (serialize_value) => writer.Write(serialize_value));
                writer.Write(Message_Length);
                SerializationHelper.SerializeArray(Message, (serialize_value) => writer.Write(serialize_value));
                writer.Write(DefaultText_Length);
                SerializationHelper.SerializeArray(DefaultText, (serialize_value) => writer.Write(serialize_value));
                // Written as its Int32 value to match the ReadInt32 cast in CreateFrom.
                writer.Write((Int32)Severity);
                if (TakesFocus == false)
                {
                    writer.Write((Byte)0);
                }
                else
                {
                    writer.Write(Byte.MaxValue);
                }
                
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.AppMessageInputBox, contextKey), data);
        }
        
        /// <summary>
        /// 21 fixed bytes plus the three text lengths: 4 for the version, three 4-byte prefixes, 4
        /// for the severity and 1 for the flag. A 5-byte title, a 3-byte message and an empty
        /// default text give 29.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 0
                + 4
                + 4 + Title_Length
                + 4 + Message_Length
                + 4 + DefaultText_Length
                // serialize Severity
                + 4
                // 1 byte for bool TakesFocus
                + 1
                ;
        }
        
        /// <summary>
        /// Shared with AppMessageInputBoxResponse, and checked as the first Int32 of every payload
        /// in both directions.
        /// </summary>
        internal static readonly Int32 RequestVersion = -1006883100;
    }
}
