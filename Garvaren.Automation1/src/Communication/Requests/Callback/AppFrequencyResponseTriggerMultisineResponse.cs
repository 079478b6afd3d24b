using Garvaren.Automation1.Communication.ClientServer;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Serialization and Deserialization code for AppFrequencyResponseTriggerMultisineResponse
    /// </summary>
    public sealed partial class AppFrequencyResponseTriggerMultisineResponse : IResponse
    {
        /// <summary>
        /// Serialization and Deserialization code for AppFrequencyResponseTriggerMultisineResponse
        /// </summary>
        public AppFrequencyResponseTriggerMultisineResponse()
        {
        }
    }

    public sealed partial class AppFrequencyResponseTriggerMultisineResponse : IResponse
    {
        #region Serializer

        /// <summary>
        /// An identifier that is used to help identifying serious incompatibilities in a request.
        /// This typically does not change.
        /// </summary>
        internal static readonly int RequestVersion = 1288283781;

        /// <summary>
        /// Given a message, return an object that represents the full request.
        /// </summary>
        internal static AppFrequencyResponseTriggerMultisineResponse CreateFrom(Message message)
        {
            // The response has no fields; only the routing key and version are checked.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 0x06)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 0x1F)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var output = new AppFrequencyResponseTriggerMultisineResponse();

            using (var binReader = new BinaryReader((Stream)new MemoryStream(message.Data)))
            {
                // The payload is exactly the four-byte version.
                if (binReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any bytes after the version make the message invalid.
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
                // Only the version is written, so the message is four bytes.
                binWriter.Write(RequestVersion);

                if (binWriter.BaseStream.Position != dataSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Same opcode and subcode as the request, as CreateFrom expects.
            return new Message(new RoutingKey(0x06, 0x1F, contextKey), data);
        }

        /// <summary>
        /// Returns the total number of bytes required to serialize this object and all parent objects.
        /// </summary>
        private int getMessageDataSize()
        {
            // Four bytes for the version only.
            var size = RequestVersion.SizeOf();

            return size;
        }

        #endregion
    }
}
