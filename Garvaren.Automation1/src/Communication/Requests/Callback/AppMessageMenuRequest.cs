/*
 * Serializes a request and deserializes it again, holding a title, a message text, a list of
 * option strings, a default option index, a MessageSeverity and a focus flag, inside a Message on
 * the Callback opcode with the AppMessageMenu subcode. Title and message are UTF-8 byte arrays
 * with 4-byte length prefixes. The options travel as a 4-byte count followed, for each
 * StringValue, by its own length prefix and bytes. Because each option adds its own size,
 * getMessageDataSize loops over them the same way ToMessage does, and CreateFrom reads everything
 * back in that order. The selected index comes back through AppMessageMenuResponse.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    public sealed class AppMessageMenuRequest : IRequest<AppMessageMenuResponse>
    {
        /// <summary>
        /// Private so that only CreateFrom starts from an empty instance.
        /// </summary>
        private AppMessageMenuRequest()
        {
        }
        
        /// <summary>Creates an instance of AppMessageMenuRequest.</summary>
        public AppMessageMenuRequest(string title, string message, StringValue[] options, long defaultOption, MessageSeverity severity, bool takesFocus)
        {
            Title_String = title;
            Message_String = message;
            // The array reference is stored as given, so this request and the caller share the
            // same array.
            Options = options;
            DefaultOption = defaultOption;
            Severity = severity;
            TakesFocus = takesFocus;
        }
        
        /// <summary>
        /// The empty default gives length 0 and an empty Title_String on an instance from the
        /// private constructor.
        /// </summary>
        internal byte[] Title { get; set; } = new byte[0];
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
        /// <summary>Gets or sets the value of the Options property.</summary>
        public StringValue[] Options { get; internal set; } = new StringValue[0];
        /// <summary>
        /// Number of options, written as the 4-byte count before the elements; with the empty
        /// default array it is 0 and no elements follow.
        /// </summary>
        internal int Options_Length => Options.Length;
        /// <summary>Gets or sets the value of the DefaultOption property.</summary>
        public long DefaultOption { get; internal set; }
        /// <summary>Gets or sets the value of the Severity property.</summary>
        public MessageSeverity Severity { get; internal set; }
        /// <summary>Gets or sets the value of the TakesFocus property.</summary>
        public bool TakesFocus { get; internal set; }
        
        /// <summary>
        /// Rebuilds the request after the null, opcode, subcode and version checks. It reads title,
        /// message, the option list, the default index, the severity and the flag in write order,
        /// and rejects a payload that is not consumed exactly.
        /// </summary>
        internal static AppMessageMenuRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            if (message.RoutingKey.Opcode != (int)Opcode.Callback)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            if (message.RoutingKey.Subcode != (int)CallbackSubcode.AppMessageMenu)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            AppMessageMenuRequest request = new AppMessageMenuRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                request.Title = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(request.Title, () => reader.ReadByte());
                
                request.Message = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(request.Message, () => reader.ReadByte());
                
                // Builds the options array from its 4-byte count, using a factory that makes a new
                // StringValue for each slot. The loop then fills each element's Value with its own
                // length-prefixed bytes, bounded by Options_Length of the array just built.
                request.Options = SerializationHelper.CreateArray<StringValue>(SerializationHelper.ReadArrayLength(reader, 1), () => new StringValue());
                for (int i = 0; i < request.Options_Length; ++i)
                {
                    request.Options[i].Value = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                    SerializationHelper.DeserializeArray(request.Options[i].Value, () => reader.ReadByte());
                }
                
                // Read as a signed 64-bit value; nothing here compares it with the number of
                // options.
                request.DefaultOption = reader.ReadInt64();
                
                // Cast straight from the Int32 without checking it against the named
                // MessageSeverity members.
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
        /// Both CreateResponse implementations delegate to AppMessageMenuResponse.CreateFrom, which
        /// checks the same opcode and subcode.
        /// </summary>
        AppMessageMenuResponse IRequest<AppMessageMenuResponse>.CreateResponse(Message message)
        {
            return AppMessageMenuResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return AppMessageMenuResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// Fills a buffer of exactly getMessageDataSize bytes through a non-growing MemoryStream;
        /// an overrun throws from the stream, and an underrun trips the final position check.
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
                // The count comes before the elements, and each element then writes its own
                // Value_Length and bytes, mirroring the read loop in CreateFrom.
                writer.Write(Options_Length);
                for (int i = 0; i < Options_Length; ++i)
                {
                    writer.Write(Options[i].Value_Length);
                    SerializationHelper.SerializeArray(Options[i].Value, (serialize_value) => writer.Write(serialize_value));
                }
                writer.Write(DefaultOption);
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
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.AppMessageMenu, contextKey), data);
        }
        
        /// <summary>
        /// Adds the fixed head, then 4 plus Value_Length for each option, then the tail. A 2-byte
        /// title, an empty message and the options "A" and "BC" give 18 for the head, 5 and 6 for
        /// the options and 13 for the tail, 42 bytes in all.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            Int32 size = 0
                + 4
                + 4 + Title_Length
                + 4 + Message_Length
                + 4;
            for (int i = 0; i < Options_Length; ++i)
            {
                size += 0
                    + 4 + Options[i].Value_Length;
            }
            size += 0
                // serialize DefaultOption
                + 8
                // serialize Severity
                + 4
                // 1 byte for bool TakesFocus
                + 1
                ;
            return size;
        }
        
        /// <summary>
        /// Shared with AppMessageMenuResponse and checked as the first Int32 of each payload.
        /// </summary>
        internal static readonly Int32 RequestVersion = -620220544;
    }
}
