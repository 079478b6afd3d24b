/*
 * Sends an axis number, a byte count and a GalvoCalibrationType under opcode 3, subcode 73, and
 * rebuilds them on the receiving side. ToMessage writes a fixed 16-byte body: the version, Axis
 * and NumberOfBytes as UInt32, and CalibrationType as an Int32. CreateFrom reads the four values
 * back in the same order and rejects a body of any other length.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class GalvoCalibrationAllocateRequest : IRequest<GalvoCalibrationAllocateResponse>, IRequest
    {
        /// <summary>
        /// Lets CreateFrom create an empty instance and set the properties as it reads them.
        /// </summary>
        private GalvoCalibrationAllocateRequest()
        {
        }
        
        /// <param name="axis">Axis</param><param name="numberOfBytes">Number of bytes</param><param name="calibrationType">Type of the calibration</param>
        public GalvoCalibrationAllocateRequest(
            UInt32 axis, 
            UInt32 numberOfBytes, 
            GalvoCalibrationType calibrationType)
        {
            Axis = axis;
            NumberOfBytes = numberOfBytes;
            CalibrationType = calibrationType;
        }

        /// <summary>
        /// Axis
        /// </summary>
        public UInt32 Axis { get; internal set; }
        
        /// <summary>
        /// Number of bytes
        /// </summary>
        public UInt32 NumberOfBytes { get; internal set; }
        
        /// <summary>
        /// Type of the calibration
        /// </summary>
        public GalvoCalibrationType CalibrationType { get; internal set; }

        internal static readonly Int32 RequestVersion = -388309667;

        /// <summary>
        /// Routing is checked before reading, then the fields are read in the order ToMessage
        /// writes them.
        /// </summary>
        internal static GalvoCalibrationAllocateRequest CreateFrom(Message message)
        {
            if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 3) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 73) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            GalvoCalibrationAllocateRequest request = new GalvoCalibrationAllocateRequest();

            BinaryReader reader;
            using(reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A body shorter than the expected fields throws EndOfStreamException during one
                // of these reads.
                if (reader.ReadInt32() != RequestVersion) throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                request.Axis = reader.ReadUInt32();
                request.NumberOfBytes = reader.ReadUInt32();
                // The cast accepts any Int32, including values with no named GalvoCalibrationType
                // member.
                request.CalibrationType = (GalvoCalibrationType)reader.ReadInt32();
                
                // A body longer than 16 bytes is rejected here after all fields are read.
                if (reader.BaseStream.Position != message.Data.Length) throw new InvalidDataException ("Deserialization did not read the entire buffer.");
            }

            return request;
        }

        GalvoCalibrationAllocateResponse IRequest<GalvoCalibrationAllocateResponse>.CreateResponse(Message message)
        {
            return GalvoCalibrationAllocateResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GalvoCalibrationAllocateResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(Int32 contextKey)
        {
            byte[] data = new Byte[getMessageDataSize()];

            BinaryWriter writer;
            using(writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                writer.Write(Axis);
                writer.Write(NumberOfBytes);
                // The enum is written as its Int32 value, which CreateFrom reads back with
                // ReadInt32.
                writer.Write((Int32)CalibrationType);
                // Fails if the 16 bytes written differ from getMessageDataSize.
                if (writer.BaseStream.Position != data.Length)  throw new InvalidDataException ("Serialization did not fill up the expected buffer size.");
            }

            return new Message(new RoutingKey(3, 73, contextKey), data);
        }

        /// <summary>
        /// 4 bytes each for version, Axis, NumberOfBytes and CalibrationType: 16 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 4 +
                   4 +
                   4 +
                   4;
        }
    }
}
