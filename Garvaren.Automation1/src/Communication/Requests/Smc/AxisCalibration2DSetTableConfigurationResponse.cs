/*
 * Converts the reply to a set-table-configuration request to and from its Smc message. The reply
 * carries nothing beyond its version tag, so ToMessage writes a 4-byte payload. CreateFrom accepts
 * only a payload of exactly those 4 bytes carrying the matching tag. The routing key uses the same
 * opcode and subcode as the request.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>Describes an AxisCalibration2DSetTableConfiguration response.</summary>
    public sealed class AxisCalibration2DSetTableConfigurationResponse : IResponse
    {
        /// <summary>
        /// Equal to the request's tag value. CreateFrom rejects a reply whose first four bytes
        /// differ.
        /// </summary>
        internal static readonly int RequestVersion = -934115973;

        /// <summary>Constructs a new response.</summary>
        public AxisCalibration2DSetTableConfigurationResponse()
        {
        }

        /// <summary>
        /// Called from the request's CreateResponse methods. A payload shorter than 4 bytes makes
        /// the reader throw EndOfStreamException, and a longer one fails the position check.
        /// </summary>
        internal static AxisCalibration2DSetTableConfigurationResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)SmcSubcode.AxisCalibration2DSetTableConfiguration)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new AxisCalibration2DSetTableConfigurationResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != AxisCalibration2DSetTableConfigurationResponse.RequestVersion)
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
                writer.Write(AxisCalibration2DSetTableConfigurationResponse.RequestVersion);

                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.AxisCalibration2DSetTableConfiguration, contextKey), buffer);
        }

        /// <summary>
        /// Always 4, because the version int is the only content.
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
