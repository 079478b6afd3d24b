using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Request to run an async program.
    /// </summary>
    public sealed class AsyncCardSfpCommandRequest : IRequest<AsyncCardSfpCommandResponse>
    {
        // Version number must be updated anytime the request/message format is changed.
        internal static readonly int RequestVersion = 837127104;

        /// <summary>Initializes an instance of the <see cref="AsyncCardSfpCommandRequest"/> class.</summary>
        private AsyncCardSfpCommandRequest()
        {
        }

        /// <summary>Initializes an instance of the <see cref="AsyncCardSfpCommandRequest"/> class.</summary>
        /// <param name="operation">Operation to perform.</param>
        public AsyncCardSfpCommandRequest(uint operation)
        {
            // The operation number goes out unchanged; nothing here checks its range.
            Operation = operation;
        }

        /// <summary>Gets the operation to perform.</summary>
        public uint Operation { get; internal set; }

        /// <summary>
        /// Creates a request from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a request.</param>
        /// <returns>Request object created from the specified message.</returns>
        /// <exception cref="ExceptionCommunication">Request and message field serialization version mismatch.</exception>
        /// <exception cref="InvalidDataException">Deserialization did not read the entire buffer.</exception>
        internal static AsyncCardSfpCommandRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // CardSfpCommand is the subcode the response also checks, so the request and the reply
            // are routed as one pair.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.AsyncCardSfpCommand)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncCardSfpCommandRequest request = new AsyncCardSfpCommandRequest();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Read the request version.
                int requestVersion = reader.ReadInt32();
                // This request and AsyncCardSfpCommandResponse use the same version value, so a
                // change to either layout has to be made to both constants.
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Read as unsigned to match the uint that ToMessage writes; the four bytes are the
                // same either way.
                request.Operation = reader.ReadUInt32();

                // Exactly eight bytes are expected: the version and the operation.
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
        AsyncCardSfpCommandResponse IRequest<AsyncCardSfpCommandResponse>.CreateResponse(Message message)
        {
            return AsyncCardSfpCommandResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a response.</param>
        /// <returns>Response object created from the specified message.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncCardSfpCommandResponse.CreateFrom(message);
        }

        /// <summary>
        /// Converts the request to a ClientServer.Message containing the version and fields of the request.
        /// </summary>
        /// <param name="contextKey">The messages context key. Can be used to pair messages.</param>
        /// <returns>Message containing all fields in the request and the request version.</returns>
        /// <exception cref="InvalidDataException">Serialization did not fill up the expected buffer size.</exception>
        Message IRequest.ToMessage(int contextKey)
        {
            // The size comes from getMessageDataSize, so adding a field means updating that sum as
            // well.
            byte[] serializedRequest = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serializedRequest)))
            {
                // Write the request version.
                writer.Write(RequestVersion);
                writer.Write(Operation);

                if (writer.BaseStream.Position != serializedRequest.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.AsyncCardSfpCommand, contextKey), serializedRequest);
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
                  + 4 // Operation.
                ;
            }
        }
    }
}
