using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Server
{
    /// <summary>
    /// Response for the Register method.
    /// This class is used internally. Users should interact with the corresponding high-level API calls instead.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("CommandFileCodeGenerator", "")]
    public sealed class RegisterResponse : IResponse
    {
        internal static readonly int RequestVersion = -1151973312;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterResponse" /> class.
        /// </summary>
        public RegisterResponse()
        {
            return;
        }

        /// <summary>
        /// Creates a request from a given message.
        /// </summary>
        /// <param name="message">The message to build from.</param>
        /// <returns>The request built from the message.</returns>
        internal static RegisterResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            else if (message.RoutingKey.Opcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            else if (message.RoutingKey.Subcode != 1)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            RegisterResponse requestInstance = new RegisterResponse();
            using (BinaryReader deserialize_reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Verify the request version matches
                if (deserialize_reader.ReadInt32() != RegisterResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // If we did not read the entire buffer, serialization must have diverged.
                if (deserialize_reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return requestInstance;
        }

        #region IMessageProvider

        /// <summary>
        /// Converts this to a message that can be sent as a request.
        /// </summary>
        /// <param name="contextKey">Context key of the expected request.</param>
        /// <returns>This converted to a message.</returns>
        Garvaren.Automation1.Communication.ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            int requestMessageSize = this.getMessageDataSize();
            byte[] requestMessageData = new byte[requestMessageSize];
            using (BinaryWriter serialize_writer = new BinaryWriter(new MemoryStream(requestMessageData)))
            {
                serialize_writer.Write(RegisterResponse.RequestVersion);

                // Make sure we filled up the entire expected buffer size
                if (serialize_writer.BaseStream.Position != requestMessageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(2, 1, contextKey), requestMessageData);
        }

        /// <summary>
        /// Gets the size needed for the serialized message.
        /// Used internally.
        /// </summary>
        /// <returns>The size in bytes that is needed for this message.</returns>
        private int getMessageDataSize()
        {
            int msgSize = 0;
            msgSize += 4;
            return msgSize;
        }

        #endregion
    }
}
