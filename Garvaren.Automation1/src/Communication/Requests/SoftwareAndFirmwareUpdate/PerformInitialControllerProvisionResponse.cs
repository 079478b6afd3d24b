/*
 * Represents an empty reply for the exchange routed by opcode 12 and subcode 5, whose payload is
 * only a 4-byte version stamp. The matching PerformInitialControllerProvisionRequest sends
 * firmware bytes and three uint fields, while this reply returns nothing but the stamp. ToMessage
 * writes into a buffer sized by getMessageDataSize. CreateFrom validates routing, version and that
 * the payload is exactly consumed.
 */
using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate
{
    public sealed class PerformInitialControllerProvisionResponse : IResponse
    {
        /// <summary>
        /// Converts a message to a specific request.
        /// </summary>
        /// <param name="message">Given message.</param>
        /// <returns>If the message is a specifically typed request, a specifically typed request object will be returned.</returns>
        internal static PerformInitialControllerProvisionResponse CreateFrom(Message message)
        {
            // A null message fails here before any field access.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Check opcode/subcode
            if (message.RoutingKey.Opcode != 12) // SoftwareAndFirmwareUpdate category
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            else if (message.RoutingKey.Subcode != 5) // PerformInitialControllerProvision subcode
            {
                // The subcode is checked only after the opcode matched.
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Begin deserializing.
            PerformInitialControllerProvisionResponse request = new PerformInitialControllerProvisionResponse();
            // The reader is bound to message.Data. Fewer than 4 bytes throws EndOfStreamException
            // on the version read.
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
                    // Extra bytes after the stamp, such as a 5-byte payload, are rejected here.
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
                // This single Int32 fills the 4-byte buffer completely.
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Subcode 5 matches both CreateFrom here and the provisioning request, so this reply
            // pairs with that request.
            return new Message(new RoutingKey(12, 5, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;

            // The payload is the stamp alone, 4 bytes. Any new field needs a term here, or the
            // fixed buffer overflows.
            messageDataSize += 4; // RequestVersion

            return messageDataSize;
        }

        // Version of this request
        internal static readonly Int32 RequestVersion = 238452187;
    }
}
