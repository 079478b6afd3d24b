using Garvaren.Automation1.Communication.ClientServer;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.CTransformation
{
    /// <summary>
    /// Serialization and Deserialization code for StopProcessResponse
    /// </summary>
    public sealed partial class StopProcessResponse : IResponse
    {
        /// <summary>
        /// Serialization and Deserialization code for StopProcessResponse
        /// </summary>
        public StopProcessResponse()
        {
        }
    }

    public sealed partial class StopProcessResponse : IResponse
    {
        #region Serializer

        /// <summary>
        /// An identifier that is used to help identifying serious incompatibilities in a request.
        /// This typically does not change.
        /// </summary>
        internal static readonly int RequestVersion = -1721194143;

        /// <summary>
        /// Given a message, return an object that represents the full request.
        /// </summary>
        internal static StopProcessResponse CreateFrom(Message message)
        {
            // Null is rejected before the routing key is read.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Routed on opcode 0x05, subcode 0x02, like the stop request.
            if (message.RoutingKey.Opcode != 0x05)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 0x02)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var output = new StopProcessResponse();

            using (var binReader = new BinaryReader((Stream)new MemoryStream(message.Data)))
            {
                // The version is the whole payload.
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
        /// Serializes the response and returns a new message.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var dataSize = getMessageDataSize();
            var data = new byte[dataSize];

            using (var binWriter = new BinaryWriter((Stream)new MemoryStream(data)))
            {
                // Only the version is written.
                binWriter.Write(RequestVersion);

                // Guards the agreement with getMessageDataSize.
                if (binWriter.BaseStream.Position != dataSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Same pair that CreateFrom checks.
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
