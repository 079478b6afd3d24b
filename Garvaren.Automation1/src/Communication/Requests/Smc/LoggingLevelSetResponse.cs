using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Response to the <see cref="LoggingLevelSetRequest "/> request.
    /// </summary>
    public sealed class LoggingLevelSetResponse : IResponse
    {
        // Version number must be updated anytime the request/message format is changed.
        internal static readonly int RequestVersion = -1068612003;

        /// <summary>
        /// Creates a response from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a response.</param>
        /// <returns>Response object created from the specified message.</returns>
        /// <exception cref="ExceptionCommunication">Response and message field serialization version mismatch.</exception>
        /// <exception cref="InvalidDataException">Deserialization did not read the entire buffer.</exception>
        internal static LoggingLevelSetResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.LoggingLevelSet)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The response carries no fields, so the private parameterless constructor is all
            // CreateFrom needs.
            LoggingLevelSetResponse response = new LoggingLevelSetResponse();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Read the response version.
                int responseVersion = reader.ReadInt32();
                // The version is the whole payload, so this check is the only content validation.
                if (responseVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Anything after the four version bytes is rejected.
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

                if (writer.BaseStream.Position != serializedResponse.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.LoggingLevelSet, contextKey), serializedResponse);
        }

        /// <summary>
        /// Gets the value that should be allocated to represent the response as a message for sending.
        /// </summary>
        /// <returns>Value that should be allocated to represent the response as a message for sending.</returns>
        private int getMessageDataSize()
        {
            unchecked
            {
                // 4 bytes, the version alone.
                return 0
                  + 4 // Version.
                ;
            }
        }
    }
}
