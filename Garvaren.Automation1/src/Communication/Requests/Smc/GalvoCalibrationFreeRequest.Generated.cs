/*
 * Sends a single axis number under opcode 3, subcode 74 and rebuilds it on the receiving side.
 * ToMessage writes an 8-byte body, the version followed by Axis as UInt32, into a buffer sized by
 * getMessageDataSize, and CreateFrom reads them back in that order. CreateFrom also requires the
 * body to be exactly those 8 bytes.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class GalvoCalibrationFreeRequest : IRequest<GalvoCalibrationFreeResponse>, IRequest
    {
        /// <summary>
        /// Used by CreateFrom, which sets Axis as it reads the body.
        /// </summary>
        private GalvoCalibrationFreeRequest()
        {
        }
        
        /// <param name="axis">Axis</param>
        public GalvoCalibrationFreeRequest(
            UInt32 axis)
        {
            Axis = axis;
        }

        /// <summary>
        /// Axis
        /// </summary>
        public UInt32 Axis { get; internal set; }

        internal static readonly Int32 RequestVersion = -1956900098;

        /// <summary>
        /// Null and routing checks run first, then the version and Axis are read in the order
        /// ToMessage writes them.
        /// </summary>
        internal static GalvoCalibrationFreeRequest CreateFrom(Message message)
        {
            if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 3) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 74) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            GalvoCalibrationFreeRequest request = new GalvoCalibrationFreeRequest();

            BinaryReader reader;
            using(reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A body shorter than 4 bytes throws EndOfStreamException here, and one shorter
                // than 8 throws at the Axis read.
                if (reader.ReadInt32() != RequestVersion) throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                request.Axis = reader.ReadUInt32();
                
                // Bytes after Axis cause the message to be rejected.
                if (reader.BaseStream.Position != message.Data.Length) throw new InvalidDataException ("Deserialization did not read the entire buffer.");
            }

            return request;
        }

        GalvoCalibrationFreeResponse IRequest<GalvoCalibrationFreeResponse>.CreateResponse(Message message)
        {
            return GalvoCalibrationFreeResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GalvoCalibrationFreeResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(Int32 contextKey)
        {
            byte[] data = new Byte[getMessageDataSize()];

            BinaryWriter writer;
            using(writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(Axis);
                // Fails if the bytes written differ from the 8 computed by getMessageDataSize.
                if (writer.BaseStream.Position != data.Length)  throw new InvalidDataException ("Serialization did not fill up the expected buffer size.");
            }

            return new Message(new RoutingKey(3, 74, contextKey), data);
        }

        /// <summary>
        /// 4 bytes of version plus 4 bytes of Axis.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 4 +
                   4;
        }
    }
}
