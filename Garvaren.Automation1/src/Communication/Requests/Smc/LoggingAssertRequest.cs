using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Request to turn on controller assert logging.
    /// </summary>
    public sealed class LoggingAssertRequest : IRequest<LoggingAssertResponse>
    {
        // Version number must be updated anytime the request/message format is changed.
        internal static readonly int RequestVersion = -2081822530;

        /// <summary>Initializes an instance of the <see cref="LoggingAssertRequest"/> class.</summary>
        private LoggingAssertRequest()
        {
        }

        /// <summary>Initializes an instance of the <see cref="LoggingAssertRequest"/> class.</summary>
        /// <param name="enable">Enable/disable assert logging.</param>
        public LoggingAssertRequest(bool enable)
        {
            // Enable covers both switching on and switching off, even though the class summary
            // mentions only turning logging on.
            Enable = enable;
        }

        /// <summary>Gets enable/disable assert logging.</summary>
        public bool Enable { get; internal set; }

        /// <summary>
        /// Creates a request from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a request.</param>
        /// <returns>Request object created from the specified message.</returns>
        /// <exception cref="ExceptionCommunication">Request and message field serialization version mismatch.</exception>
        /// <exception cref="InvalidDataException">Deserialization did not read the entire buffer.</exception>
        internal static LoggingAssertRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // LoggingAssert routes both the request and its response.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.LoggingAssert)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            LoggingAssertRequest request = new LoggingAssertRequest();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Read the request version.
                int requestVersion = reader.ReadInt32();
                // The version is shared with LoggingAssertResponse.
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any nonzero byte means true; only 0 disables.
                if (reader.ReadByte() == 0)
                {
                    request.Enable = false;
                }
                else
                {
                    request.Enable = true;
                }

                // The message must be exactly five bytes.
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
        LoggingAssertResponse IRequest<LoggingAssertResponse>.CreateResponse(Message message)
        {
            return LoggingAssertResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a response.</param>
        /// <returns>Response object created from the specified message.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return LoggingAssertResponse.CreateFrom(message);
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
                if (!Enable)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    // True is sent as 255, the same encoding the PollFreeMemory request uses.
                    writer.Write((byte)255);
                }

                if (writer.BaseStream.Position != serializedRequest.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.LoggingAssert, contextKey), serializedRequest);
        }

        /// <summary>
        /// Gets the value that should be allocated to represent the request as a message for sending.
        /// </summary>
        /// <returns>Value that should be allocated to represent the request as a message for sending.</returns>
        private int getMessageDataSize()
        {
            unchecked
            {
                // 4 + 1 = 5 bytes.
                return 0
                  + 4 // Version.
                  + 1 // Enable.
                ;
            }
        }
    }
}
