using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Response to the <see cref="AsyncCardSfpCommandRequest "/> request.
    /// </summary>
    public sealed class AsyncCardSfpCommandResponse : IResponse
    {
        // Version number must be updated anytime the request/message format is changed.
        internal static readonly int RequestVersion = 837127104;

        /// <summary>Initializes an instance of the <see cref="AsyncCardSfpCommandResponse"/> class.</summary>
        private AsyncCardSfpCommandResponse()
        {
        }

        /// <summary>Initializes an instance of the <see cref="AsyncCardSfpCommandResponse"/> class.</summary>
        /// <param name="value">Async program status.</param>
        public AsyncCardSfpCommandResponse(uint value)
        {
            // The public constructor serves the side that builds the reply; CreateFrom uses the
            // private one.
            Value = value;
        }

        /// <summary>Gets the async program status.</summary>
        public uint Value { get; internal set; }

        /// <summary>
        /// Creates a response from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a response.</param>
        /// <returns>Response object created from the specified message.</returns>
        /// <exception cref="ExceptionCommunication">Response and message field serialization version mismatch.</exception>
        /// <exception cref="InvalidDataException">Deserialization did not read the entire buffer.</exception>
        internal static AsyncCardSfpCommandResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.AsyncCardSfpCommand)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncCardSfpCommandResponse response = new AsyncCardSfpCommandResponse();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Read the response version.
                int responseVersion = reader.ReadInt32();
                // This checks the shared constant, so a reply laid out for a different request
                // version is rejected before the value is read.
                if (responseVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // This is the only payload field, a four-byte unsigned value that follows the
                // version.
                response.Value = reader.ReadUInt32();

                // With a fixed eight-byte layout, any longer message fails here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Converts the response to a ClientServer.Message containing the version and fields of the response.
        /// </summary>
        /// <param name="contextKey">The messages context key. Can be used to pair messages.</param>
        /// <returns>Message containing all fields in the response and the response version.</returns>
        /// <exception cref="InvalidDataException">Serialization did not fill up the expected buffer size.</exception>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] serializedResponse = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serializedResponse)))
            {
                // Write the response version.
                writer.Write(RequestVersion);
                writer.Write(Value);

                // This guards against getMessageDataSize and the writes drifting apart.
                if (writer.BaseStream.Position != serializedResponse.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.AsyncCardSfpCommand, contextKey), serializedResponse);
        }

        /// <summary>
        /// Gets the value that should be allocated to represent the response as a message for sending.
        /// </summary>
        /// <returns>Value that should be allocated to represent the response as a message for sending.</returns>
        private int getMessageDataSize()
        {
            unchecked
            {
                // 4 + 4 = 8 bytes.
                return 0
                  + 4 // Version.
                  + 4 // Value.
                ;
            }
        }
    }
}
