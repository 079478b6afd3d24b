/*
 * Converts the reply to a CRC-validation request to and from its Smc message. The reply carries
 * only the version tag, so its payload is 4 bytes. CreateFrom checks the routing key and the tag
 * and rejects any extra bytes.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>Describes an AxisCalibration2DValidateCrc response.</summary>
    public sealed class AxisCalibration2DValidateCrcResponse : IResponse
    {
        /// <summary>
        /// Same value as the request's tag; a mismatch on decode raises a version-mismatch
        /// exception.
        /// </summary>
        internal static readonly int RequestVersion = -57411779;

        /// <summary>Constructs a new response.</summary>
        public AxisCalibration2DValidateCrcResponse()
        {
        }

        /// <summary>
        /// Reached through the request's CreateResponse methods. The checks run null, opcode,
        /// subcode, version, then length.
        /// </summary>
        internal static AxisCalibration2DValidateCrcResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)SmcSubcode.AxisCalibration2DValidateCrc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new AxisCalibration2DValidateCrcResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != AxisCalibration2DValidateCrcResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Writes the 4-byte tag and routes the message with the request's opcode and subcode plus
        /// the caller's contextKey.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var buffer = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(AxisCalibration2DValidateCrcResponse.RequestVersion);

                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.AxisCalibration2DValidateCrc, contextKey), buffer);
        }

        /// <summary>
        /// Always 4 bytes.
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
