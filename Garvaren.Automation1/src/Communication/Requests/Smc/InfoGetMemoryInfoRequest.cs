using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Request to retrieve the memory information from the controller.
    /// </summary>
    public sealed class InfoGetMemoryInfoRequest : IRequest<InfoGetMemoryInfoResponse>
    {
        // Version number must be updated anytime the request/message format is changed.
        internal static readonly int RequestVersion = -1909932892;

        /// <summary>Initializes an instance of the <see cref="InfoGetMemoryInfoRequest"/> class.</summary>
        private InfoGetMemoryInfoRequest()
        {
        }

        /// <summary>Initializes an instance of the <see cref="InfoGetMemoryInfoRequest"/> class.</summary>
        /// <param name="pollFreeMemory">Update the free memory space. </param>
        public InfoGetMemoryInfoRequest(bool pollFreeMemory)
        {
            // Only the constructor is public; CreateFrom goes through the private parameterless
            // constructor and fills PollFreeMemory through the internal setter.
            PollFreeMemory = pollFreeMemory;
        }

        /// <summary>Gets the poll free memory.</summary>
        public bool PollFreeMemory { get; internal set; }

        /// <summary>
        /// Creates a request from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a request.</param>
        /// <returns>Request object created from the specified message.</returns>
        /// <exception cref="ExceptionCommunication">Request and message field serialization version mismatch.</exception>
        /// <exception cref="InvalidDataException">Deserialization did not read the entire buffer.</exception>
        internal static InfoGetMemoryInfoRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                // The three checks run before any byte is read, so a null message or one routed to
                // another request fails without touching the data.
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // The opcode alone is shared by every request here, so the subcode is what tells this
            // request apart from the others.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.InfoGetMemoryInfo)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            InfoGetMemoryInfoRequest request = new InfoGetMemoryInfoRequest();

            // BinaryReader reads little-endian, which matches the order BinaryWriter uses in
            // ToMessage.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Read the request version.
                int requestVersion = reader.ReadInt32();
                // The version is the first four bytes, and both sides of this request and its
                // response share one value, so the layout has to change together with the
                // constant.
                if (requestVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any nonzero byte reads as true, although ToMessage only ever writes 0 or 255.
                if (reader.ReadByte() == 0)
                {
                    request.PollFreeMemory = false;
                }
                else
                {
                    request.PollFreeMemory = true;
                }

                // A message longer than five bytes still reads fine, so this check is what rejects
                // trailing data; a shorter one has already thrown EndOfStreamException from the
                // read.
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
        InfoGetMemoryInfoResponse IRequest<InfoGetMemoryInfoResponse>.CreateResponse(Message message)
        {
            return InfoGetMemoryInfoResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a response.</param>
        /// <returns>Response object created from the specified message.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return InfoGetMemoryInfoResponse.CreateFrom(message);
        }

        /// <summary>
        /// Converts the request to a ClientServer.Message containing the version and fields of the request.
        /// </summary>
        /// <param name="contextKey">The messages context key. Can be used to pair messages.</param>
        /// <returns>Message containing all fields in the request and the request version.</returns>
        /// <exception cref="InvalidDataException">Serialization did not fill up the expected buffer size.</exception>
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer has a fixed size, so a field written without a matching term in
            // getMessageDataSize overflows the MemoryStream and throws NotSupportedException
            // before the position check.
            byte[] serializedRequest = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serializedRequest)))
            {
                // Write the request version.
                writer.Write(RequestVersion);
                if (!PollFreeMemory)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    // True goes out as 255 rather than 1; the reader accepts any nonzero byte.
                    writer.Write((byte)255);
                }

                // This catches a size count larger than what was written, because the extra zero
                // bytes would otherwise be sent.
                if (writer.BaseStream.Position != serializedRequest.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.InfoGetMemoryInfo, contextKey), serializedRequest);
        }

        /// <summary>
        /// Gets the value that should be allocated to represent the request as a message for sending.
        /// </summary>
        /// <returns>Value that should be allocated to represent the request as a message for sending.</returns>
        private int getMessageDataSize()
        {
            unchecked
            {
                // 4 + 1 = 5 bytes in total; this has to change whenever a field is added or
                // removed in ToMessage.
                return 0
                  + 4 // Version.
                  + 1 // PollFreeMemory.
                ;
            }
        }
    }
}
