/*
 * Converts a request that carries no fields between object form and a binary Message routed by
 * opcode 12 and subcode 8. ToMessage writes only the 4-byte version stamp into a buffer sized by
 * getMessageDataSize. CreateFrom reverses this: it checks the routing codes, then the version,
 * then that no bytes are left over. Both CreateResponse implementations hand the reply message to
 * AsyncIdentifyDrivesAndCardResponse.CreateFrom, so the request object also decodes its own
 * answer.
 */
using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate
{
    public sealed class AsyncIdentifyDrivesAndCardRequest : IRequest<AsyncIdentifyDrivesAndCardResponse>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public AsyncIdentifyDrivesAndCardRequest()
        {
        }
        /// <summary>
        /// Parses a message into a AsyncIdentifyDrivesAndCardRequest.
        /// </summary>
        /// <param name="message">Given message.</param>
        /// <returns>The parsed AsyncIdentifyDrivesAndCardRequest.</returns>
        internal static AsyncIdentifyDrivesAndCardRequest CreateFrom(Message message)
        {
            // A null message is rejected before RoutingKey is read, so the caller gets the
            // resolver's translation error and not a NullReferenceException.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Check opcode/subcode
            if (message.RoutingKey.Opcode != 12) // SoftwareAndFirmwareUpdate category
            {
                // The opcode is tested before the subcode, so a message wrong in both reports the
                // opcode mismatch.
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            else if (message.RoutingKey.Subcode != 8) // AsyncIdentifyDrivesAndCard subcode
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Begin deserializing.
            AsyncIdentifyDrivesAndCardRequest request = new AsyncIdentifyDrivesAndCardRequest();
            // The reader wraps message.Data directly. A payload shorter than 4 bytes makes
            // ReadInt32 throw EndOfStreamException before the version is compared.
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
                    // Trailing bytes are refused: an 8-byte payload stops at position 4 and lands
                    // here, so a larger message is never silently accepted.
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        // Returns the appropriately typed response.
        AsyncIdentifyDrivesAndCardResponse IRequest<AsyncIdentifyDrivesAndCardResponse>.CreateResponse(Message message)
        {
            // This explicit interface member is reachable only through an
            // IRequest<AsyncIdentifyDrivesAndCardResponse> reference, and it returns the typed
            // reply.
            return AsyncIdentifyDrivesAndCardResponse.CreateFrom(message);
        }

        // Creates a generic response  (for internal code re-use)
        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncIdentifyDrivesAndCardResponse.CreateFrom(message);
        }

        // Serializes this request to a message.
        Message IRequest.ToMessage(int contextKey)
        {
            // Serialize manually
            var messageData = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // contextKey goes into the routing key unchanged. CreateFrom checks only opcode and
            // subcode, never this key.
            return new Message(new RoutingKey(12, 8, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;

            // This must equal the bytes ToMessage writes. One Int32 makes the buffer exactly 4
            // long, so any extra write overflows the fixed stream.
            messageDataSize += 4; // RequestVersion

            return messageDataSize;
        }

        // Version of this request
        internal static readonly Int32 RequestVersion = 1667155210;
    }
}
