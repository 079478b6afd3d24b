using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Request to retrieve an IO value.
    /// </summary>
    public sealed class IoGetRequest : IRequest<IoGetResponse>
    {
        // Version number must be updated anytime the request/message format is changed.
        internal static readonly int RequestVersion = 1989317899;

        /// <summary>Initializes an instance of the <see cref="IoGetRequest"/> class.</summary>
        private IoGetRequest()
        {
        }

        /// <summary>Initializes an instance of the <see cref="IoGetRequest"/> class.</summary>
        /// <param name="type">IO type.</param>
        /// <param name="axis">Controller axis number.</param>
        /// <param name="index">IO index.</param>
        public IoGetRequest(IoType type, uint axis, uint index)
        {
            // No check is made that type is a defined IoType value or that axis and index are in
            // range.
            Type = type;
            Axis = axis;
            Index = index;
        }

        /// <summary>Gets the IO type.</summary>
        public IoType Type { get; internal set; }
        /// <summary>Gets the controller axis number.</summary>
        public uint Axis { get; internal set; }
        /// <summary>Gets the IO index.</summary>
        public uint Index { get; internal set; }

        /// <summary>
        /// Creates a request from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a request.</param>
        /// <returns>Request object created from the specified message.</returns>
        /// <exception cref="ExceptionCommunication">Request and message field serialization version mismatch.</exception>
        /// <exception cref="InvalidDataException">Deserialization did not read the entire buffer.</exception>
        internal static IoGetRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // IoGet is the subcode IoGetResponse checks as well.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.IoGet)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            IoGetRequest request = new IoGetRequest();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Read the request version.
                int requestVersion = reader.ReadInt32();
                // The version is shared with IoGetResponse.
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The enum goes over the wire as an Int32, and an undefined number casts without
                // error. The order is type, axis, index, the same as in ToMessage.
                request.Type = (IoType)reader.ReadInt32();
                request.Axis = reader.ReadUInt32();
                request.Index = reader.ReadUInt32();

                // Exactly sixteen bytes are accepted.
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
        IoGetResponse IRequest<IoGetResponse>.CreateResponse(Message message)
        {
            return IoGetResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a response.</param>
        /// <returns>Response object created from the specified message.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return IoGetResponse.CreateFrom(message);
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
                // The cast to int fixes four bytes for the enum whatever its declared type,
                // matching the ReadInt32 in CreateFrom.
                writer.Write((int)Type);
                writer.Write(Axis);
                writer.Write(Index);

                if (writer.BaseStream.Position != serializedRequest.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.IoGet, contextKey), serializedRequest);
        }

        /// <summary>
        /// Gets the value that should be allocated to represent the request as a message for sending.
        /// </summary>
        /// <returns>Value that should be allocated to represent the request as a message for sending.</returns>
        private int getMessageDataSize()
        {
            unchecked
            {
                // 4 + 4 + 4 + 4 = 16 bytes.
                return 0
                  + 4 // Version.
                  + 4 // Type.
                  + 4 // Axis.
                  + 4 // Index.
                ;
            }
        }
    }
}
