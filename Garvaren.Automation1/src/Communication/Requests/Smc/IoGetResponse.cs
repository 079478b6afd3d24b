using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Response to the <see cref="IoGetRequest "/> request.
    /// </summary>
    public sealed class IoGetResponse : IResponse
    {
        // Version number must be updated anytime the request/message format is changed.
        internal static readonly int RequestVersion = 1989317899;

        /// <summary>Initializes an instance of the <see cref="IoGetResponse"/> class.</summary>
        private IoGetResponse()
        {
        }

        /// <summary>Initializes an instance of the <see cref="IoGetResponse"/> class.</summary>
        /// <param name="value">Value of specified IO.</param>
        public IoGetResponse(double value)
        {
            // The value is a double whatever the IO type, so digital IO arrives as a
            // floating-point number too.
            Value = value;
        }

        /// <summary>Gets the value of specified IO.</summary>
        public double Value { get; internal set; }

        /// <summary>
        /// Creates a response from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a response.</param>
        /// <returns>Response object created from the specified message.</returns>
        /// <exception cref="ExceptionCommunication">Response and message field serialization version mismatch.</exception>
        /// <exception cref="InvalidDataException">Deserialization did not read the entire buffer.</exception>
        internal static IoGetResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.IoGet)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            IoGetResponse response = new IoGetResponse();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Read the response version.
                int responseVersion = reader.ReadInt32();
                // The version is shared with IoGetRequest.
                if (responseVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // An eight-byte IEEE double follows the version; NaN and infinities pass through
                // unchanged.
                response.Value = reader.ReadDouble();

                // The reply must be exactly twelve bytes.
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

                if (writer.BaseStream.Position != serializedResponse.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.IoGet, contextKey), serializedResponse);
        }

        /// <summary>
        /// Gets the value that should be allocated to represent the response as a message for sending.
        /// </summary>
        /// <returns>Value that should be allocated to represent the response as a message for sending.</returns>
        private int getMessageDataSize()
        {
            unchecked
            {
                // 4 + 8 = 12 bytes.
                return 0
                  + 4 // Version.
                  + 8 // Value.
                ;
            }
        }
    }
}
