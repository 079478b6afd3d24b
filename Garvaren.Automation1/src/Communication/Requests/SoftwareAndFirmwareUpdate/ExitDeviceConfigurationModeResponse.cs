/*
 * Represents an empty reply to the exchange routed by opcode 12 and subcode 7, whose payload is
 * only the 4-byte version stamp. ToMessage writes the stamp into a buffer sized by
 * getMessageDataSize. CreateFrom checks the routing codes, then the stamp, then that no extra
 * bytes follow.
 */
using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate
{
    /// <summary>
    /// Because no constructor is declared, the public parameterless default serves both CreateFrom
    /// and callers.
    /// </summary>
    public sealed class ExitDeviceConfigurationModeResponse : IResponse
    {
        /// <summary>
        /// Converts a message to a specific request.
        /// </summary>
        /// <param name="message">Given message.</param>
        /// <returns>If the message is a specifically typed request, a specifically typed request object will be returned.</returns>
        internal static ExitDeviceConfigurationModeResponse CreateFrom(Message message)
        {
            // Null is checked first, because the routing checks dereference the message.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Check opcode/subcode
            if (message.RoutingKey.Opcode != 12) // SoftwareAndFirmwareUpdate category
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            else if (message.RoutingKey.Subcode != 7) // ExitDeviceConfigurationMode subcode
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Begin deserializing.
            ExitDeviceConfigurationModeResponse request = new ExitDeviceConfigurationModeResponse();
            // A payload under 4 bytes makes ReadInt32 throw EndOfStreamException.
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
                    // A reply with any data after the stamp is refused, so fields added by a
                    // sender are not ignored.
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        // Serializes this request to a message.
        Message IResponse.ToMessage(int contextKey)
        {
            // Serialize manually
            var messageData = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                // The stamp is the whole payload, 4 bytes.
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // These routing codes equal the ones CreateFrom checks and those of
            // ExitDeviceConfigurationModeRequest.
            return new Message(new RoutingKey(12, 7, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;

            // The fixed buffer is sized from this sum, so it must track every write in ToMessage.
            messageDataSize += 4; // RequestVersion

            return messageDataSize;
        }

        // Version of this request
        internal static readonly Int32 RequestVersion = -1310719302;
    }
}
