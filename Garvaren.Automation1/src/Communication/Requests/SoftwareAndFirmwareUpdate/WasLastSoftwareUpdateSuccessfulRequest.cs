/*
 * Encodes and decodes a query with no fields, routed by opcode 12 and subcode 4, whose payload is
 * only a 4-byte version stamp. ToMessage sizes a fixed buffer with getMessageDataSize, writes the
 * stamp and checks that the buffer is full. CreateFrom validates the routing codes, the stamp and
 * that nothing trails it. Replies go to WasLastSoftwareUpdateSuccessfulResponse.CreateFrom, whose
 * payload is 5 bytes: the same stamp plus one byte read as a bool, nonzero meaning true.
 */
using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate
{
    public sealed class WasLastSoftwareUpdateSuccessfulRequest : IRequest<WasLastSoftwareUpdateSuccessfulResponse>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public WasLastSoftwareUpdateSuccessfulRequest()
        {
        }
        /// <summary>
        /// Parses a message into a WasLastSoftwareUpdateSuccessfulRequest.
        /// </summary>
        /// <param name="message">Given message.</param>
        /// <returns>The parsed WasLastSoftwareUpdateSuccessfulRequest.</returns>
        internal static WasLastSoftwareUpdateSuccessfulRequest CreateFrom(Message message)
        {
            // Null is rejected before RoutingKey is read, which would otherwise throw a
            // NullReferenceException.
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
                // The subcode is reached only when the opcode already equals 12.
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Begin deserializing.
            WasLastSoftwareUpdateSuccessfulRequest request = new WasLastSoftwareUpdateSuccessfulRequest();
            // The reader covers message.Data directly. A payload under 4 bytes throws
            // EndOfStreamException on the version read.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check version first.
                if (reader.ReadInt32() != RequestVersion)
                {
                    // Any stamp other than RequestVersion is refused outright.
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // End deserializing.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    // A payload longer than the 4-byte stamp leaves the position short of the
                    // length and is rejected.
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        // Returns the appropriately typed response.
        WasLastSoftwareUpdateSuccessfulResponse IRequest<WasLastSoftwareUpdateSuccessfulResponse>.CreateResponse(Message message)
        {
            // This is the typed path for callers holding
            // IRequest<WasLastSoftwareUpdateSuccessfulResponse>.
            return WasLastSoftwareUpdateSuccessfulResponse.CreateFrom(message);
        }

        // Creates a generic response  (for internal code re-use)
        IResponse IRequest.CreateResponse(Message message)
        {
            // This is the untyped path: the same parse, returned as IResponse.
            return WasLastSoftwareUpdateSuccessfulResponse.CreateFrom(message);
        }

        // Serializes this request to a message.
        Message IRequest.ToMessage(int contextKey)
        {
            // Serialize manually
            var messageData = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                // The stamp alone fills the 4-byte buffer.
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // These routing codes must match CreateFrom here and in the reply class for the
            // exchange to pair up.
            return new Message(new RoutingKey(12, 4, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;

            // This total sizes the non-growable buffer, so every write in ToMessage needs a term
            // here.
            messageDataSize += 4; // RequestVersion

            return messageDataSize;
        }

        // Version of this request
        internal static readonly Int32 RequestVersion = 1482582232;
    }
}
