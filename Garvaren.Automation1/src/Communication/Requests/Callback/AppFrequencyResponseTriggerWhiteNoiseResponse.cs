using Garvaren.Automation1.Communication.ClientServer;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Serialization and Deserialization code for AppFrequencyResponseTriggerWhiteNoiseResponse
    /// </summary>
    public sealed partial class AppFrequencyResponseTriggerWhiteNoiseResponse : IResponse
    {
        /// <summary>
        /// Serialization and Deserialization code for AppFrequencyResponseTriggerWhiteNoiseResponse
        /// </summary>
        public AppFrequencyResponseTriggerWhiteNoiseResponse()
        {
        }
    }

    public sealed partial class AppFrequencyResponseTriggerWhiteNoiseResponse : IResponse
    {
        #region Serializer

        /// <summary>
        /// An identifier that is used to help identifying serious incompatibilities in a request.
        /// This typically does not change.
        /// </summary>
        internal static readonly int RequestVersion = 585353229;

        /// <summary>
        /// Given a message, return an object that represents the full request.
        /// </summary>
        internal static AppFrequencyResponseTriggerWhiteNoiseResponse CreateFrom(Message message)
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

            if (message.RoutingKey.Subcode != 0x20)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var output = new AppFrequencyResponseTriggerWhiteNoiseResponse();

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
                // Only the version is written, four bytes in total.
                binWriter.Write(RequestVersion);

                if (binWriter.BaseStream.Position != dataSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Same opcode and subcode as the request, as CreateFrom expects.
            return new Message(new RoutingKey(0x06, 0x20, contextKey), data);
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
