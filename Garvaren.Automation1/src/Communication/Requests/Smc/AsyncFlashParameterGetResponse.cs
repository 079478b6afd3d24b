/*
 * Carries the value of a flash parameter back from the node as a payload of the version tag
 * followed by one eight-byte double, routed with opcode 3 and subcode 124. The tag and subcode
 * equal those of AsyncFlashParameterGetRequest, whose CreateResponse calls CreateFrom here.
 * ToMessage and CreateFrom write and read the same two fields in the same order. Each checks that
 * the twelve-byte buffer is filled or consumed exactly.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Represents a response for the request to get the value of a drive flash parameter ASYNCHRONOUSLY.
    /// </summary>
    public sealed class AsyncFlashParameterGetResponse : IResponse
    {
        internal static readonly int RequestVersion = 400722770;

        /// <summary>
        /// Reserved for CreateFrom, which sets FlashParameterValue after the routing and tag checks
        /// have passed.
        /// </summary>
        private AsyncFlashParameterGetResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncFlashParameterGetResponse"/> class.
        /// </summary>
        /// <param name="flashParameterValue">Flash parameter value.</param>
        public AsyncFlashParameterGetResponse(double flashParameterValue)
        {
            this.FlashParameterValue = flashParameterValue;
        }

        /// <summary>
        /// Gets the flash parameter value.
        /// </summary>
        public double FlashParameterValue { get; internal set; }

        internal static AsyncFlashParameterGetResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 124)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncFlashParameterGetResponse object_out = new AsyncFlashParameterGetResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // ReadDouble takes the eight bytes after the tag (offsets 4 to 11) as an IEEE 754
                // double. The value is passed through unchecked, including NaN or infinity.
                object_out.FlashParameterValue = reader.ReadDouble();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return object_out;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                // BinaryWriter writes the double in little-endian order, which is what ReadDouble
                // expects on the receiving side.
                writer.Write(this.FlashParameterValue);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 124, contextKey), messageData);
        }

        /// <summary>
        /// Four bytes of tag plus eight for the double. A four-byte acknowledgement without a value
        /// would fail in ReadDouble on decode.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4 + 8;
        }
    }
}
