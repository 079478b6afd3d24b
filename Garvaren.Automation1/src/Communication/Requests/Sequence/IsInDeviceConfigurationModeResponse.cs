namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    using System;
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>The response if in device configuration mode or not.</summary>
    public sealed class IsInDeviceConfigurationModeResponse : IResponse
    {
        /// <summary>
        /// The version of this request.
        /// </summary>
        /// <remarks>
        /// This number should be at least the timestamp of last modification for this request.
        /// </remarks>
        internal static readonly int RequestVersion = 1323056746;

        /// <summary>Prevents a default instance of the <see cref="IsInDeviceConfigurationModeResponse"/> class from being created.</summary>
        /// <remarks>Threads using this default constructor are exclusively responsible for populating all fields before accessing other members.</remarks>
        private IsInDeviceConfigurationModeResponse()
        {
        }
        
        /// <summary>Initializes a new instance of the <see cref="IsInDeviceConfigurationModeResponse"/> class.</summary>
        /// <param name="isInDeviceConfigurationMode">The is in device configuration mode. Whether the controller is in device configuration mode.</param>
        public IsInDeviceConfigurationModeResponse(Boolean isInDeviceConfigurationMode)
        {
            // The value is stored as given. It is encoded as one byte when serialized.
            this.IsInDeviceConfigurationMode = isInDeviceConfigurationMode;
        }

        /// <summary>Gets the is in device configuration mode. Whether the controller is in device configuration mode.</summary>
        /// <value>The is in device configuration mode. Whether the controller is in device configuration mode.</value>
        public Boolean IsInDeviceConfigurationMode { get; internal set; }

        /// <summary>Generates a new instance of this response given the raw data of a message.</summary>
        /// <param name="message">The raw data, coming from a <see cref="Message"/>, to parse.</param>
        /// <returns>A valid response of this type, filled in with the given data.</returns>
        internal static IsInDeviceConfigurationModeResponse CreateFrom(Message message)
        {
            // The same routing checks as the request. Replies share its subcode.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (Int32)Opcode.Sequence) 
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)SequenceSubcode.IsInDeviceConfigurationMode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnValue = new IsInDeviceConfigurationModeResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version is checked before the flag byte is read.
                if (reader.ReadInt32() != IsInDeviceConfigurationModeResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Any nonzero byte reads as true. The writer below emits only 0x00 or 0xFF.
                if (reader.ReadByte() == 0)
                {
                    returnValue.IsInDeviceConfigurationMode = false;
                }
                else 
                {
                    returnValue.IsInDeviceConfigurationMode = true;
                }
                
                // The total must be exactly 5 bytes.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            
            return returnValue;
        }

        /// <summary>Generates a new message with all the data from this response serialized into a raw message.</summary>
        /// <param name="contextKey">The context key to store inside the message routing key.</param>
        /// <returns>A valid <see cref="Message"/> with the data from this response inside.</returns>
        Message IResponse.ToMessage(Int32 contextKey)
        {
            // The buffer is always 5 bytes: version plus the flag.
            var resData = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(resData)))
            {
                writer.Write(IsInDeviceConfigurationModeResponse.RequestVersion);
                
                // False is encoded as 0x00 and true as 0xFF. CreateFrom accepts any nonzero value
                // as true.
                if (!this.IsInDeviceConfigurationMode)
                {
                    writer.Write((byte)0x00);
                }
                else 
                {
                    writer.Write((byte)0xFF);
                }
                
                // This confirms that 5 bytes were written.
                if (writer.BaseStream.Position != resData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(
                new RoutingKey(
                    opcode: (Int32)Opcode.Sequence,
                    subcode: (int)SequenceSubcode.IsInDeviceConfigurationMode,
                    contextKey: contextKey),
                resData);
        }

        /// <summary>The get message data size.</summary>
        /// <returns>The <see cref="int"/>.</returns>
        private Int32 getMessageDataSize()
        {
            // The total is 4 + 1 = 5. It matches the two writes in order.
            return /*Version: */sizeof(Int32)
                 + /*IsInDeviceConfigurationMode: */sizeof(byte);
        }
    }
}
