/*
 * Carries text back as the reply to AppMessageInputBoxRequest, converting it to and from a Message
 * on the Callback opcode with the AppMessageInputBox subcode. The text is held as UTF-8 bytes and
 * sent as the 4-byte RequestVersion, a 4-byte length and then the bytes. CreateFrom reads them
 * back in that order and rejects any leftover data.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    public sealed class AppMessageInputBoxResponse : IResponse
    {
        /// <summary>
        /// Private so that CreateFrom can start from an empty instance and assign InputText
        /// directly.
        /// </summary>
        private AppMessageInputBoxResponse()
        {
        }
        
        /// <summary>Creates an instance of AppMessageInputBoxResponse.</summary>
        public AppMessageInputBoxResponse(string inputText)
        {
            // Encodes to UTF-8 immediately; a null argument makes GetBytes throw
            // ArgumentNullException.
            InputText_String = inputText;
        }
        
        /// <summary>
        /// The empty default gives length 0 and an empty InputText_String until something is
        /// assigned.
        /// </summary>
        internal byte[] InputText { get; set; } = new byte[0];
        internal int InputText_Length => InputText.Length;
        /// <summary>Gets or sets the value of the InputText property, which is a C# string.</summary>
        public string InputText_String
        {
            get => System.Text.Encoding.UTF8.GetString(InputText);
            internal set => InputText = System.Text.Encoding.UTF8.GetBytes(value);
        }
        
        /// <summary>
        /// Checks null, opcode, subcode and version, then reads the length-prefixed text. A payload
        /// with bytes after the text fails the end-of-buffer check with InvalidDataException.
        /// </summary>
        internal static AppMessageInputBoxResponse CreateFrom(Message message)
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
            
            AppMessageInputBoxResponse response = new AppMessageInputBoxResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // The count read here is the prefix ToMessage wrote from InputText_Length, a UTF-8
                // byte count, so multi-byte characters are restored intact.
                response.InputText = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(response.InputText, () => reader.ReadByte());
                
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }
        
        Message IResponse.ToMessage(int contextKey)
        {
            // The buffer is exactly 8 bytes plus the text length, so an input of "42" gives 10.
            Byte[] data = new Byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(InputText_Length);
                SerializationHelper.SerializeArray(InputText, (serialize_value) => writer.Write(serialize_value));
                
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.AppMessageInputBox, contextKey), data);
        }
        
        private Int32 getMessageDataSize()
        {
            return 0
                + 4
                + 4 + InputText_Length
                ;
        }
        
        /// <summary>
        /// Equal to the request's RequestVersion, since replies reach CreateFrom through
        /// AppMessageInputBoxRequest.CreateResponse.
        /// </summary>
        internal static readonly Int32 RequestVersion = -1006883100;
    }
}
