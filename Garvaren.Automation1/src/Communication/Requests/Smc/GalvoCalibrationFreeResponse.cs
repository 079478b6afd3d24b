/*
 * Encodes and decodes the reply to the galvo calibration free command, routed by opcode 3 and
 * subcode 74. The reply holds no values: its whole payload is the 4-byte version stamp. CreateFrom
 * checks that stamp and then confirms nothing follows it. ToMessage writes the stamp into a buffer
 * of exactly that size.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// The response for <see cref="GalvoCalibrationFreeRequest"/>.
    /// </summary>
    public sealed class GalvoCalibrationFreeResponse : IResponse
    {
        /// <summary>
        /// The sender of this reply must write the same stamp; a different value makes CreateFrom
        /// throw a version mismatch.
        /// </summary>
        internal static readonly int RequestVersion = -1956900098;

        /// <summary>
        /// Create an empty response.
        /// </summary>
        public GalvoCalibrationFreeResponse()
        {
        }

        /// <summary>
        /// A null message, a wrong opcode or subcode, or a payload that is not exactly 4 bytes all
        /// throw. A shorter payload fails inside ReadInt32 with EndOfStreamException rather than at
        /// the length check.
        /// </summary>
        internal static GalvoCalibrationFreeResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 74)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new GalvoCalibrationFreeResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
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
        /// The contextKey is placed into the routing key unchanged, with subcode 74 so that
        /// CreateFrom on the other side accepts it.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 74, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return sizeof(int);
        }
    }
}
