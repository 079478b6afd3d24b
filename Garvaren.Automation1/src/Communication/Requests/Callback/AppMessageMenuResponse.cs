/*
 * Carries a single 64-bit option index as the reply to AppMessageMenuRequest, converting it to and
 * from a Message on the Callback opcode with the AppMessageMenu subcode. The payload is the 4-byte
 * RequestVersion followed by the 8-byte index, 12 bytes in all. CreateFrom accepts it only when
 * the routing, the version and the length all match.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    public sealed class AppMessageMenuResponse : IResponse
    {
        /// <summary>
        /// Private so that CreateFrom can create an empty instance and then set OptionIndex.
        /// </summary>
        private AppMessageMenuResponse()
        {
        }
        
        /// <summary>Creates an instance of AppMessageMenuResponse.</summary>
        public AppMessageMenuResponse(long optionIndex)
        {
            OptionIndex = optionIndex;
        }
        
        /// <summary>Gets or sets the value of the OptionIndex property.</summary>
        public long OptionIndex { get; internal set; }
        
        /// <summary>
        /// Checks null, opcode, subcode and version, then reads the index. A payload of exactly 12
        /// bytes passes; 16 bytes fails the end-of-buffer check with InvalidDataException, and 8
        /// bytes fails while reading the index.
        /// </summary>
        internal static AppMessageMenuResponse CreateFrom(Message message)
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
            
            AppMessageMenuResponse response = new AppMessageMenuResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Read as a signed Int64, matching the long that ToMessage writes.
                response.OptionIndex = reader.ReadInt64();
                
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }
        
        Message IResponse.ToMessage(int contextKey)
        {
            // getMessageDataSize gives a fixed 12, so the position check passes only after both
            // the version and the index are written.
            Byte[] data = new Byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(OptionIndex);
                
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.AppMessageMenu, contextKey), data);
        }
        
        private Int32 getMessageDataSize()
        {
            return 0
                + 4
                // serialize OptionIndex
                + 8
                ;
        }
        
        /// <summary>
        /// Must equal AppMessageMenuRequest's value, because replies reach CreateFrom through that
        /// request's CreateResponse.
        /// </summary>
        internal static readonly Int32 RequestVersion = -620220544;
    }
}
