/*
 * Serializes and parses an empty reply for the multiple-points exchange: its payload is only the
 * 4-byte version stamp, sent under opcode 3, subcode 35. AxisCalibration2DSetMultiplePointsRequest
 * decodes its replies through CreateFrom here. That method checks the routing codes, the version
 * and that nothing follows the stamp.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

// auto-generated
#pragma warning disable

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class AxisCalibration2DSetMultiplePointsResponse : IResponse
    {
        /// <summary>
        /// Must equal AxisCalibration2DSetMultiplePointsRequest.RequestVersion, or CreateFrom
        /// throws on the differing stamp.
        /// </summary>
        internal static readonly int RequestVersion = -1219240597;

        /// <summary>
        /// Public and parameterless since the reply holds no fields. CreateFrom builds its result
        /// with it.
        /// </summary>
        public AxisCalibration2DSetMultiplePointsResponse()
        {
        }

        // deserializer
        internal static AxisCalibration2DSetMultiplePointsResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 35)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new AxisCalibration2DSetMultiplePointsResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Only the stamp was read, so any payload other than 4 bytes fails: a shorter one
                // throws during ReadInt32, and a longer one fails here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            var storage = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(storage)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != storage.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // Uses the same opcode and subcode as the request, which CreateFrom checks.
            return new Message(new RoutingKey(3, 35, contextKey), storage);
        }

        private int getMessageDataSize()
        {
            // Only the 4-byte version stamp.
            var size = sizeof(int);
            return size;
        }
    }
}
