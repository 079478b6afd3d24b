using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Request to set the communication logging level.
    /// </summary>
    public sealed class LoggingLevelSetRequest : IRequest<LoggingLevelSetResponse>
    {
        // Version number must be updated anytime the request/message format is changed.
        internal static readonly int RequestVersion = -1068612003;

        /// <summary>Initializes an instance of the <see cref="LoggingLevelSetRequest"/> class.</summary>
        private LoggingLevelSetRequest()
        {
        }

        /// <summary>Initializes an instance of the <see cref="LoggingLevelSetRequest"/> class.</summary>
        /// <param name="level">The logging level.</param>
        public LoggingLevelSetRequest(int level)
        {
            // The level is passed through as a signed int with no range check here.
            Level = level;
        }

        /// <summary>Gets the logging level.</summary>
        public int Level { get; internal set; }

        /// <summary>
        /// Creates a request from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a request.</param>
        /// <returns>Request object created from the specified message.</returns>
        /// <exception cref="ExceptionCommunication">Request and message field serialization version mismatch.</exception>
        /// <exception cref="InvalidDataException">Deserialization did not read the entire buffer.</exception>
        internal static LoggingLevelSetRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // This subcode has to match the one LoggingLevelSetResponse checks, or the reply
            // cannot be decoded.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.LoggingLevelSet)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            LoggingLevelSetRequest request = new LoggingLevelSetRequest();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Read the request version.
                int requestVersion = reader.ReadInt32();
                // The version is shared with the response class, so both constants must change
                // together.
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Negative values decode as they are; no range rule is applied here.
                request.Level = reader.ReadInt32();

                // Exactly eight bytes are accepted.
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
        LoggingLevelSetResponse IRequest<LoggingLevelSetResponse>.CreateResponse(Message message)
        {
            return LoggingLevelSetResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a response.</param>
        /// <returns>Response object created from the specified message.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return LoggingLevelSetResponse.CreateFrom(message);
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
                // The level is written as four little-endian bytes.
                writer.Write(Level);

                if (writer.BaseStream.Position != serializedRequest.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.LoggingLevelSet, contextKey), serializedRequest);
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
                  + 4 // Level.
                ;
            }
        }
    }
}
