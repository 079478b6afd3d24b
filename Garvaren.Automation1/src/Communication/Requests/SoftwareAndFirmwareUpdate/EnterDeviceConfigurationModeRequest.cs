/*
 * Encodes and decodes a request that carries no fields, routed by opcode 12 and subcode 6, whose
 * only payload is a 4-byte version stamp. ToMessage sizes the buffer with getMessageDataSize,
 * writes the stamp and checks that the buffer is full. CreateFrom validates the routing codes,
 * then the stamp, then that the payload was consumed exactly. The reply is decoded by
 * EnterDeviceConfigurationModeResponse.CreateFrom, which uses the same routing codes and version
 * value.
 */
using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate
{
    public sealed class EnterDeviceConfigurationModeRequest : IRequest<EnterDeviceConfigurationModeResponse>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public EnterDeviceConfigurationModeRequest()
        {
        }
        /// <summary>
        /// Parses a message into a EnterDeviceConfigurationModeRequest.
        /// </summary>
        /// <param name="message">Given message.</param>
        /// <returns>The parsed EnterDeviceConfigurationModeRequest.</returns>
        internal static EnterDeviceConfigurationModeRequest CreateFrom(Message message)
        {
            // Null is checked first because every later step dereferences the message.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Check opcode/subcode
            if (message.RoutingKey.Opcode != 12) // SoftwareAndFirmwareUpdate category
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            else if (message.RoutingKey.Subcode != 6) // EnterDeviceConfigurationMode subcode
            {
                // The subcode is reached only when the opcode already matched.
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Begin deserializing.
            EnterDeviceConfigurationModeRequest request = new EnterDeviceConfigurationModeRequest();
            // The stream is non-expandable and reads straight from message.Data. Fewer than 4
            // bytes makes ReadInt32 throw EndOfStreamException.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check version first.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // End deserializing.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    // The read stops after 4 bytes, so any longer payload, for example 6 bytes,
                    // fails here and is not partly accepted.
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        // Returns the appropriately typed response.
        EnterDeviceConfigurationModeResponse IRequest<EnterDeviceConfigurationModeResponse>.CreateResponse(Message message)
        {
            // Both CreateResponse members return the same parse; this one serves callers holding
            // the typed interface.
            return EnterDeviceConfigurationModeResponse.CreateFrom(message);
        }

        // Creates a generic response  (for internal code re-use)
        IResponse IRequest.CreateResponse(Message message)
        {
            // The non-generic form lets code that knows only IRequest build the reply as an
            // IResponse.
            return EnterDeviceConfigurationModeResponse.CreateFrom(message);
        }

        // Serializes this request to a message.
        Message IRequest.ToMessage(int contextKey)
        {
            // Serialize manually
            var messageData = new byte[this.getMessageDataSize()];

            // The writer targets the pre-sized array, so writing past its 4 bytes throws instead
            // of growing it.
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing codes match those checked in CreateFrom, so a message produced here
            // parses back into this class.
            return new Message(new RoutingKey(12, 6, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;

            // This sum is the whole payload size. If a field is added to ToMessage without a
            // matching term here, the fixed buffer overflows.
            messageDataSize += 4; // RequestVersion

            return messageDataSize;
        }

        // Version of this request
        internal static readonly Int32 RequestVersion = -1397323954;
    }
}
