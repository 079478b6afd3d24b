using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Server
{
    /// <summary>
    /// Request for the Register method.
    /// This class is used internally. Users should interact with the corresponding high-level API calls instead.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("CommandFileCodeGenerator", "")]
    public sealed class RegisterRequest : IRequest<RegisterResponse>, IRequest
    {
        internal static readonly int RequestVersion = -1151973312;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterRequest" /> class.
        /// </summary>
        private RegisterRequest()
        {
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterRequest" /> class.
        /// </summary>
        public RegisterRequest(int opcode, int subcode, int contextKey, int expectedRequestVersion)
        {
            this.Opcode = opcode;
            this.Subcode = subcode;
            this.ContextKey = contextKey;
            this.ExpectedRequestVersion = expectedRequestVersion;
            return;
        }

        /// <summary>
        /// Gets the opcode property.
        /// </summary>
        public int Opcode { get; internal set; }

        /// <summary>
        /// Gets the subcode property.
        /// </summary>
        public int Subcode { get; internal set; }

        /// <summary>
        /// Gets the context key property.
        /// </summary>
        public int ContextKey { get; internal set; }

        /// <summary>
        /// Gets the expected request version property.
        /// </summary>
        public int ExpectedRequestVersion { get; internal set; }

        /// <summary>
        /// Creates a request from a given message.
        /// </summary>
        /// <param name="message">The message to build from.</param>
        /// <returns>The request built from the message.</returns>
        internal static RegisterRequest CreateFrom(Message message)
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

            RegisterRequest requestInstance = new RegisterRequest();
            using (BinaryReader deserialize_reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Verify the request version matches
                if (deserialize_reader.ReadInt32() != RegisterRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                requestInstance.Opcode = deserialize_reader.ReadInt32();
                requestInstance.Subcode = deserialize_reader.ReadInt32();
                requestInstance.ContextKey = deserialize_reader.ReadInt32();
                requestInstance.ExpectedRequestVersion = deserialize_reader.ReadInt32();

                // If we did not read the entire buffer, serialization must have diverged.
                if (deserialize_reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return requestInstance;
        }

        /// <summary>
        /// Creates a response to this request from a given message.
        /// </summary>
        /// <param name="message">The message to build from.</param>
        /// <returns>The response built from the message.</returns>
        Garvaren.Automation1.Communication.Requests.Server.RegisterResponse IRequest<Garvaren.Automation1.Communication.Requests.Server.RegisterResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return Garvaren.Automation1.Communication.Requests.Server.RegisterResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response to this request from a given message.
        /// </summary>
        /// <param name="message">The message to build from.</param>
        /// <returns>The response built from the message.</returns>
        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return Garvaren.Automation1.Communication.Requests.Server.RegisterResponse.CreateFrom(message);
        }

        #region IMessageProvider

        /// <summary>
        /// Converts this to a message that can be sent as a request.
        /// </summary>
        /// <param name="contextKey">Context key of the expected request.</param>
        /// <returns>This converted to a message.</returns>
        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            int requestMessageSize = this.getMessageDataSize();
            byte[] requestMessageData = new byte[requestMessageSize];
            using (BinaryWriter serialize_writer = new BinaryWriter(new MemoryStream(requestMessageData)))
            {
                serialize_writer.Write(RegisterRequest.RequestVersion);
                serialize_writer.Write(this.Opcode);
                serialize_writer.Write(this.Subcode);
                serialize_writer.Write(this.ContextKey);
                serialize_writer.Write(this.ExpectedRequestVersion);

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
            msgSize += 4;
            msgSize += 4;
            msgSize += 4;
            msgSize += 4;
            return msgSize;
        }

        #endregion
    }
}
