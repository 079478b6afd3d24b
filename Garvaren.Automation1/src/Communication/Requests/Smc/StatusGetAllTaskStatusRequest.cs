/*
 * Converts a parameterless request for the status of all tasks to and from its Smc message. Its
 * payload is only the 4-byte version tag, written by ToMessage and checked by CreateFrom, which
 * also rejects extra bytes. The reply, which holds the array of AllTaskData records, is decoded by
 * StatusGetAllTaskStatusResponse.CreateFrom via the CreateResponse methods.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>Describes an StatusGetAllTaskStatus request.</summary>
    public sealed class StatusGetAllTaskStatusRequest : IRequest<StatusGetAllTaskStatusResponse>
    {
        /// <summary>
        /// Compared against the first four payload bytes on decode; the response class declares the
        /// same value.
        /// </summary>
        internal static readonly int RequestVersion = 1745482729;

        /// <summary>Constructs a new request.</summary>
        public StatusGetAllTaskStatusRequest()
        {
        }

        /// <summary>
        /// A payload shorter than 4 bytes throws EndOfStreamException, and one longer than 4 fails
        /// the position check.
        /// </summary>
        internal static StatusGetAllTaskStatusRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)SmcSubcode.StatusGetAllTaskStatus)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Public parameterless construction serves both callers and decoding, since the
            // request has no fields to fill.
            var request = new StatusGetAllTaskStatusRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != StatusGetAllTaskStatusRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        StatusGetAllTaskStatusResponse IRequest<StatusGetAllTaskStatusResponse>.CreateResponse(Message message)
        {
            return StatusGetAllTaskStatusResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return StatusGetAllTaskStatusResponse.CreateFrom(message);
        }

        /// <summary>
        /// The message is routed with the Smc opcode, the StatusGetAllTaskStatus subcode and the
        /// caller's contextKey.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var buffer = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(StatusGetAllTaskStatusRequest.RequestVersion);

                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.StatusGetAllTaskStatus, contextKey), buffer);
        }

        /// <summary>
        /// Always 4 bytes, because only the version is written.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;

            // version
            size += sizeof(int);

            return size;
        }
    }
}
