/*
 * Encodes and decodes a request with no fields, routed by opcode 12 and subcode 7, whose only
 * payload is a 4-byte version stamp. ToMessage sizes a fixed buffer with getMessageDataSize,
 * writes the stamp and verifies that the buffer is full. CreateFrom validates routing, then
 * version, then that the payload is fully consumed. Replies are decoded by
 * ExitDeviceConfigurationModeResponse.CreateFrom, which checks the same routing codes and version
 * value.
 */
using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate
{
    public sealed class ExitDeviceConfigurationModeRequest : IRequest<ExitDeviceConfigurationModeResponse>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ExitDeviceConfigurationModeRequest()
        {
        }
        /// <summary>
        /// Parses a message into a ExitDeviceConfigurationModeRequest.
        /// </summary>
        /// <param name="message">Given message.</param>
        /// <returns>The parsed ExitDeviceConfigurationModeRequest.</returns>
        internal static ExitDeviceConfigurationModeRequest CreateFrom(Message message)
        {
            // Null is rejected first, before RoutingKey is read.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Check opcode/subcode
            if (message.RoutingKey.Opcode != 12) // SoftwareAndFirmwareUpdate category
            {
                // The opcode check runs first, so a message from another category never reaches
                // the subcode test.
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            else if (message.RoutingKey.Subcode != 7) // ExitDeviceConfigurationMode subcode
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Begin deserializing.
            ExitDeviceConfigurationModeRequest request = new ExitDeviceConfigurationModeRequest();
            // ReadInt32 throws EndOfStreamException when fewer than 4 bytes are present, before
            // the version comparison.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check version first.
                if (reader.ReadInt32() != RequestVersion)
                {
                    // The stamp must equal RequestVersion exactly. There is no range or fallback
                    // for other values.
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // End deserializing.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    // Anything beyond the 4-byte stamp makes the position fall short of the
                    // length, so the request is refused.
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        // Returns the appropriately typed response.
        ExitDeviceConfigurationModeResponse IRequest<ExitDeviceConfigurationModeResponse>.CreateResponse(Message message)
        {
            // This returns the typed reply to callers using the generic interface.
            return ExitDeviceConfigurationModeResponse.CreateFrom(message);
        }

        // Creates a generic response  (for internal code re-use)
        IResponse IRequest.CreateResponse(Message message)
        {
            // This serves callers that hold only IRequest and receive the reply as an IResponse.
            return ExitDeviceConfigurationModeResponse.CreateFrom(message);
        }

        // Serializes this request to a message.
        Message IRequest.ToMessage(int contextKey)
        {
            // Serialize manually
            var messageData = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                // The version is the only content, so the finished buffer is exactly these 4
                // bytes.
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Subcode 7 here must match the check in CreateFrom, or a round trip through Message
            // would fail.
            return new Message(new RoutingKey(12, 7, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;

            // A field added to ToMessage needs a matching term here, because the buffer cannot
            // grow.
            messageDataSize += 4; // RequestVersion

            return messageDataSize;
        }

        // Version of this request
        internal static readonly Int32 RequestVersion = -1310719302;
    }
}
