namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    using System;
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>The request check if in device configuration mode.</summary>
    public sealed class IsInDeviceConfigurationModeRequest : IRequest<IsInDeviceConfigurationModeResponse>, IRequest
    {
        /// <summary>
        /// The version of this request.
        /// </summary>
        /// <remarks>
        /// This number should be at least the timestamp of last modification for this request.
        /// </remarks>
        internal static readonly int RequestVersion = 1323056746;

        /// <summary>Initializes a new instance of the <see cref="IsInDeviceConfigurationModeRequest"/> class.</summary>
        public IsInDeviceConfigurationModeRequest()
        {
        }

        /// <summary>Generates a new instance of this request given the raw data of a message.</summary>
        /// <param name="message">The raw data, coming from a <see cref="Message"/>, to parse.</param>
        /// <returns>A valid request of this type, filled in with the given data.</returns>
        internal static IsInDeviceConfigurationModeRequest CreateFrom(Message message)
        {
            // This request carries no parameters, only the routing key and the version.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (Int32)Opcode.Sequence) 
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            // The subcode decides the type. A mismatch throws before the data is opened.
            if (message.RoutingKey.Subcode != (int)SequenceSubcode.IsInDeviceConfigurationMode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The public constructor is used because there are no fields to fill.
            var returnValue = new IsInDeviceConfigurationModeRequest();
            
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A version mismatch is refused before the length check.
                if (reader.ReadInt32() != IsInDeviceConfigurationModeRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // The payload must be exactly the four version bytes.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            
            return returnValue;
        }

        /// <summary>The create response strongly typed.</summary>
        /// <param name="message">The response recieved from the equipment.</param>
        /// <returns>The <see cref="IsInDeviceConfigurationModeResponse"/>.</returns>
        IsInDeviceConfigurationModeResponse IRequest<IsInDeviceConfigurationModeResponse>.CreateResponse(Message message)
        {
            return IsInDeviceConfigurationModeResponse.CreateFrom(message);
        }

        /// <summary>Creates an interface response from a message.</summary>
        /// <param name="message">The response recieved from teh equipment</param>
        /// <returns>An interface implementation.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return IsInDeviceConfigurationModeResponse.CreateFrom(message);
        }

        /// <summary>Generates a new message with all the data from this request serialized into a raw message.</summary>
        /// <param name="contextKey">The context key to store inside the message routing key.</param>
        /// <returns>A valid <see cref="Message"/> with the data from this request inside.</returns>
        Message IRequest.ToMessage(Int32 contextKey)
        {
            // The buffer is always four bytes.
            var reqData = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(reqData)))
            {
                writer.Write(IsInDeviceConfigurationModeRequest.RequestVersion);
                
                // This fails only if the size and the writes drift apart.
                if (writer.BaseStream.Position != reqData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The response is routed under this same subcode.
            return new Message(
                new RoutingKey(
                    opcode: (Int32)Opcode.Sequence,
                    subcode: (int)SequenceSubcode.IsInDeviceConfigurationMode,
                    contextKey: contextKey),
                reqData);
        }

        /// <summary>The get message data size.</summary>
        /// <returns>The <see cref="int"/>.</returns>
        private Int32 getMessageDataSize()
        {
            // The payload is the version only.
            return /*Version: */sizeof(Int32);
        }
    }
}
