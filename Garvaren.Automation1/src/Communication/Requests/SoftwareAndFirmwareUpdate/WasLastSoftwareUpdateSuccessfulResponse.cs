using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate
{
    /// <summary>
    /// Response carrying one flag. Its wire layout is the 4-byte version followed by 1 byte, 5
    /// bytes in all.
    /// </summary>
    public sealed class WasLastSoftwareUpdateSuccessfulResponse : IResponse
    {
        /// <summary>
        /// Private constructor for deserialization.
        /// </summary>
        private WasLastSoftwareUpdateSuccessfulResponse()
        {
        }

        /// <summary>
        /// Constructor to populate all data.
        /// </summary>
        /// <param name="wasSuccessful">True if the update was reported as successful.</param>
        public WasLastSoftwareUpdateSuccessfulResponse(bool wasSuccessful)
        {
            WasSuccessful = wasSuccessful;
        }

        // Data members
        public bool WasSuccessful { get; internal set; }

        /// <summary>
        /// Converts a message to a specific request.
        /// </summary>
        /// <param name="message">Given message.</param>
        /// <returns>If the message is a specifically typed request, a specifically typed request object will be returned.</returns>
        internal static WasLastSoftwareUpdateSuccessfulResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Check opcode/subcode
            if (message.RoutingKey.Opcode != 12) // SoftwareAndFirmwareUpdate category
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            else if (message.RoutingKey.Subcode != 4) // WasLastSoftwareUpdateSuccessful subcode
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Begin deserializing.
            WasLastSoftwareUpdateSuccessfulResponse request = new WasLastSoftwareUpdateSuccessfulResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check version first.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Deserialize bool members
                byte scratchByte = reader.ReadByte(); // Scratch variable.
                // Any nonzero byte reads as true, so 1 and 255 both decode to success, while only
                // 0 decodes to false.
                if (scratchByte == 0)
                {
                    request.WasSuccessful = false;
                }
                else
                {
                    request.WasSuccessful = true;
                }

                // End deserializing.
                if (reader.BaseStream.Position != message.Data.Length)
                {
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
                writer.Write(RequestVersion);

                if (!this.WasSuccessful)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    // True is written as 255. Readers only test for zero, so any nonzero value
                    // would decode the same way.
                    writer.Write((byte)255);
                }

                // This check catches a mismatch between getMessageDataSize and what was actually
                // written, for example a field added to one and not the other.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(12, 4, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;

            messageDataSize += 4; // RequestVersion
            // A bool takes one byte on the wire, written explicitly rather than through
            // BinaryWriter.Write(bool).
            messageDataSize += 1; // WasSuccessful

            return messageDataSize;
        }

        // Version of this request
        internal static readonly Int32 RequestVersion = 1482582232;
    }
}
