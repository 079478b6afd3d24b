/*
 * Serializes a request and deserializes it again, holding a message text, a 64-bit lamp number and
 * three one-byte colour components, inside a Message on the Callback opcode with the
 * AppMessageLamp subcode. The text travels as a 4-byte length and its UTF-8 bytes, followed by the
 * 8-byte lamp number and the red, green and blue bytes. ToMessage, getMessageDataSize and
 * CreateFrom keep this one order. Replies are decoded by AppMessageLampResponse.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    public sealed class AppMessageLampRequest : IRequest<AppMessageLampResponse>
    {
        /// <summary>
        /// Private so that only CreateFrom creates an empty instance to fill.
        /// </summary>
        private AppMessageLampRequest()
        {
        }
        
        /// <summary>Creates an instance of AppMessageLampRequest.</summary>
        public AppMessageLampRequest(string message, ulong lampNumber, byte redValue, byte greenValue, byte blueValue)
        {
            // Encoded to UTF-8 by the setter; a null message makes GetBytes throw
            // ArgumentNullException.
            Message_String = message;
            LampNumber = lampNumber;
            RedValue = redValue;
            GreenValue = greenValue;
            BlueValue = blueValue;
        }
        
        /// <summary>
        /// The empty default gives length 0 and an empty Message_String on an instance from the
        /// private constructor.
        /// </summary>
        internal byte[] Message { get; set; } = new byte[0];
        /// <summary>
        /// UTF-8 byte count; it is written as the prefix and added in getMessageDataSize.
        /// </summary>
        internal int Message_Length => Message.Length;
        /// <summary>Gets or sets the value of the Message property, which is a C# string.</summary>
        public string Message_String
        {
            get => System.Text.Encoding.UTF8.GetString(Message);
            internal set => Message = System.Text.Encoding.UTF8.GetBytes(value);
        }
        /// <summary>Gets or sets the value of the LampNumber property.</summary>
        public ulong LampNumber { get; internal set; }
        /// <summary>Gets or sets the value of the RedValue property.</summary>
        public byte RedValue { get; internal set; }
        /// <summary>Gets or sets the value of the GreenValue property.</summary>
        public byte GreenValue { get; internal set; }
        /// <summary>Gets or sets the value of the BlueValue property.</summary>
        public byte BlueValue { get; internal set; }
        
        /// <summary>
        /// Rebuilds the request after the null, opcode, subcode and version checks, reads the
        /// fields in write order, and rejects a payload that is not consumed exactly.
        /// </summary>
        internal static AppMessageLampRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            if (message.RoutingKey.Opcode != (int)Opcode.Callback)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            if (message.RoutingKey.Subcode != (int)CallbackSubcode.AppMessageLamp)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            AppMessageLampRequest request = new AppMessageLampRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                request.Message = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(request.Message, () => reader.ReadByte());
                
                // Read right after the text, so its offset depends on the text length: with a
                // 3-byte text it starts at byte 11.
                request.LampNumber = reader.ReadUInt64();
                
                // Each colour component is one raw byte from 0 to 255, with no mapping in either
                // direction.
                request.RedValue = reader.ReadByte();
                
                request.GreenValue = reader.ReadByte();
                
                request.BlueValue = reader.ReadByte();
                
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }
        
        /// <summary>
        /// Both CreateResponse implementations delegate to AppMessageLampResponse.CreateFrom, which
        /// checks the same opcode and subcode.
        /// </summary>
        AppMessageLampResponse IRequest<AppMessageLampResponse>.CreateResponse(Message message)
        {
            return AppMessageLampResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return AppMessageLampResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// Fills a buffer of exactly getMessageDataSize bytes through a non-growing MemoryStream;
        /// too many writes throw from the stream, and too few trip the position check.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            Byte[] data = new Byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(Message_Length);
                SerializationHelper.SerializeArray(Message, (serialize_value) => writer.Write(serialize_value));
                writer.Write(LampNumber);
                writer.Write(RedValue);
                writer.Write(GreenValue);
                writer.Write(BlueValue);
                
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.AppMessageLamp, contextKey), data);
        }
        
        /// <summary>
        /// 19 fixed bytes plus the text: 4 for the version, 4 for the prefix, 8 for the lamp number
        /// and three colour bytes. A text of "Ready" gives 24.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 0
                + 4
                + 4 + Message_Length
                + 8
                + 1
                + 1
                + 1
                ;
        }
        
        /// <summary>
        /// Shared with AppMessageLampResponse and checked as the first Int32 of each payload.
        /// </summary>
        internal static readonly Int32 RequestVersion = 1395350511;
    }
}
