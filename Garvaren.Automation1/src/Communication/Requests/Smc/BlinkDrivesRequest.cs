using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Request to blink the specified drives.
    /// </summary>
    public sealed class BlinkDrivesRequest : IRequest<BlinkDrivesResponse>
    {
        // Version number must be updated anytime the request/message format is changed.
        internal static readonly int RequestVersion = -135806456;

        /// <summary>Initializes an instance of the <see cref="BlinkDrivesRequest"/> class.</summary>
        private BlinkDrivesRequest()
        {
        }

        /// <summary>Initializes an instance of the <see cref="BlinkDrivesRequest"/> class.</summary>
        /// <param name="blinkMask">Blink drives bit mask.</param>
        public BlinkDrivesRequest(uint blinkMask)
        {
            // The mask is sent as given; nothing here limits which bits may be set, and zero is
            // allowed.
            BlinkMask = blinkMask;
        }

        /// <summary>Gets the blink drives bit mask.</summary>
        public uint BlinkMask { get; internal set; }

        /// <summary>
        /// Creates a request from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a request.</param>
        /// <returns>Request object created from the specified message.</returns>
        /// <exception cref="ExceptionCommunication">Request and message field serialization version mismatch.</exception>
        /// <exception cref="InvalidDataException">Deserialization did not read the entire buffer.</exception>
        internal static BlinkDrivesRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // The BlinkDrives subcode is shared with the response.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.BlinkDrives)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            BlinkDrivesRequest request = new BlinkDrivesRequest();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Read the request version.
                int requestVersion = reader.ReadInt32();
                // The version is shared with BlinkDrivesResponse, so both must change together.
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Read as uint, so all 32 bits of the mask come through.
                request.BlinkMask = reader.ReadUInt32();

                // Exactly eight bytes are expected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Creates a response from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a response.</param>
        /// <returns>Response object created from the specified message.</returns>
        BlinkDrivesResponse IRequest<BlinkDrivesResponse>.CreateResponse(Message message)
        {
            return BlinkDrivesResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a response.</param>
        /// <returns>Response object created from the specified message.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return BlinkDrivesResponse.CreateFrom(message);
        }

        /// <summary>
        /// Converts the request to a ClientServer.Message containing the version and fields of the request.
        /// </summary>
        /// <param name="contextKey">The messages context key. Can be used to pair messages.</param>
        /// <returns>Message containing all fields in the request and the request version.</returns>
        /// <exception cref="InvalidDataException">Serialization did not fill up the expected buffer size.</exception>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] serializedRequest = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serializedRequest)))
            {
                // Write the request version.
                writer.Write(RequestVersion);
                writer.Write(BlinkMask);

                if (writer.BaseStream.Position != serializedRequest.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.BlinkDrives, contextKey), serializedRequest);
        }

        /// <summary>
        /// Gets the value that should be allocated to represent the request as a message for sending.
        /// </summary>
        /// <returns>Value that should be allocated to represent the request as a message for sending.</returns>
        private int getMessageDataSize()
        {
            unchecked
            {
                // 4 + 4 = 8 bytes.
                return 0
                  + 4 // Version.
                  + 4 // BlinkMask.
                ;
            }
        }
    }
}
