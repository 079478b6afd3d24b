using Garvaren.Automation1.Communication.ClientServer;
using System.IO;
using System.Linq;

namespace Garvaren.Automation1.Communication.Requests.CTransformation
{
    /// <summary>
    /// Serialization and Deserialization code for StopProcessRequest
    /// </summary>
    public sealed class StopProcessRequest : IRequest<StopProcessResponse>
    {
        /// <summary>
        /// Serialization and Deserialization code for StopProcessRequest
        /// </summary>
        public StopProcessRequest()
        {
        }

        #region Serializer

        /// <summary>
        /// An identifier that is used to help identifying serious incompatibilities in a request.
        /// This typically does not change.
        /// </summary>
        internal static readonly int RequestVersion = -1721194143;

        /// <summary>
        /// Given a message, return an object that represents the full request.
        /// </summary>
        internal static StopProcessRequest CreateFrom(Message message)
        {
            // Null is rejected before the routing key is read.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Opcode 0x05 with subcode 0x02 identifies the stop request; subcode 0x01 belongs to
            // start.
            if (message.RoutingKey.Opcode != 0x05)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 0x02)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var output = new StopProcessRequest();

            using (var binReader = new BinaryReader((Stream)new MemoryStream(message.Data)))
            {
                // Its version value differs from the start request's, so the two cannot be
                // confused even if misrouted.
                if (binReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Exactly four bytes are accepted.
                if (binReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return output;
        }

        /// <summary>
        /// Creates a response from the given message.
        /// </summary>
        StopProcessResponse IRequest<StopProcessResponse>.CreateResponse(Message message)
        {
            // The response uses the same routing pair and version value.
            return StopProcessResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from the given message.
        /// </summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return StopProcessResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes the request and returns a new message.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // Fixed four-byte buffer.
            var dataSize = getMessageDataSize();
            var data = new byte[dataSize];

            using (var binWriter = new BinaryWriter((Stream)new MemoryStream(data)))
            {
                binWriter.Write(RequestVersion);

                // Fails if the writes and the computed size diverge.
                if (binWriter.BaseStream.Position != dataSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Must match the pair checked in CreateFrom.
            return new Message(new RoutingKey(0x05, 0x02, contextKey), data);
        }

        /// <summary>
        /// Returns the total number of bytes required to serialize this object and all parent objects.
        /// </summary>
        private int getMessageDataSize()
        {
            // Four bytes for the version.
            var size = RequestVersion.SizeOf();

            return size;
        }

        #endregion
    }
}
