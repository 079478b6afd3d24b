using Garvaren.Automation1.Communication.ClientServer;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.CTransformation
{
    /// <summary>
    /// Serialization and Deserialization code for StartProcessResponse
    /// </summary>
    public sealed partial class StartProcessResponse : IResponse
    {
        /// <summary>
        /// Serialization and Deserialization code for StartProcessResponse
        /// </summary>
        public StartProcessResponse()
        {
        }
    }

    public sealed partial class StartProcessResponse : IResponse
    {
        #region Serializer

        /// <summary>
        /// An identifier that is used to help identifying serious incompatibilities in a request.
        /// This typically does not change.
        /// </summary>
        internal static readonly int RequestVersion = -1981065682;

        /// <summary>
        /// Given a message, return an object that represents the full request.
        /// </summary>
        internal static StartProcessResponse CreateFrom(Message message)
        {
            // Null is rejected before the routing key is read.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Routed on opcode 0x05, subcode 0x01, the same pair as the start request.
            if (message.RoutingKey.Opcode != 0x05)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 0x01)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var output = new StartProcessResponse();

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
            return new Message(new RoutingKey(0x05, 0x01, contextKey), data);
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
