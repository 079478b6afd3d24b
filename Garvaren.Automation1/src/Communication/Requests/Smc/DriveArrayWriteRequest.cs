/*
 * Carries a write of double values to a drive array, addressed by axis and starting address, and
 * converts it to and from the body of a Smc/DriveArrayWrite message. ToMessage sizes a buffer with
 * getMessageDataSize, then writes the version stamp, axis, starting address, data type, a length
 * prefix and each value. CreateFrom checks the routing key and reads the same fields back in the
 * same order, so a change to one field has to be made in all three methods together. The reply is
 * decoded by DriveArrayWriteResponse.CreateFrom through either CreateResponse.
 */
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class DriveArrayWriteRequest : IRequest<DriveArrayWriteResponse>
    {
        public DriveArrayWriteRequest(uint axis, uint startingAddress, DriveArrayDataType dataType, double[] values)
        {
            Axis = axis;
            StartingAddress = startingAddress;
            DataType = dataType;
            Values = values;
        }
        
        public uint Axis { get; internal set; }
        public uint StartingAddress { get; internal set; }
        public DriveArrayDataType DataType { get; internal set;}
        /// <summary>
        /// Starts as an empty array, which is what the private constructor used by CreateFrom
        /// leaves in place until the values are read; the public constructor stores the caller's
        /// array reference as given.
        /// </summary>
        public double[] Values { get; internal set; } = new double[0];
        
        // Used to write array lengths
        internal int Values_Length { get{ return Values.Length; } }
        
        /// <summary>
        /// Rejects a null message, or one routed to another opcode or subcode, before reading any
        /// data, so a body laid out for a different request is never parsed with this layout.
        /// </summary>
        internal static DriveArrayWriteRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.DriveArrayWrite)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            var result = new DriveArrayWriteRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                result.Axis = reader.ReadUInt32();
                result.StartingAddress = reader.ReadUInt32();
                result.DataType = (DriveArrayDataType)reader.ReadInt32();
                
                // The length prefix written by ToMessage sizes the array, and DeserializeArray
                // then fills it with one 8-byte double per element.
                result.Values = SerializationHelper.CreateArray<double>(SerializationHelper.ReadArrayLength(reader, 8), () => { return default(double); });
                SerializationHelper.DeserializeArray(result.Values, () =>
                {
                    return reader.ReadDouble();
                });

                // Leftover bytes mean the body does not match this layout and are rejected. A body
                // that is too short fails earlier, when BinaryReader reaches the end of the
                // stream.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        private DriveArrayWriteRequest()
        {
        }
        
        internal static readonly int RequestVersion = -448543327;
        
        DriveArrayWriteResponse IRequest<DriveArrayWriteResponse>.CreateResponse(Message message)
        {
            return DriveArrayWriteResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return DriveArrayWriteResponse.CreateFrom(message);
        }
        
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer has exactly the computed size, and a MemoryStream over a fixed array
            // cannot grow. Writing more than getMessageDataSize predicts throws, and writing less
            // is caught by the position check below.
            var messageDataSize = getMessageDataSize();
            var result = new byte[messageDataSize];
            using (var writer = new BinaryWriter(new MemoryStream(result)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.Axis);
                writer.Write(this.StartingAddress);
                writer.Write((int)this.DataType);
                // Length prefix that CreateFrom reads back to size the array.
                writer.Write(this.Values_Length);
                SerializationHelper.SerializeArray(this.Values, serialize_value =>
                {
                    writer.Write(serialize_value);
                });

                if(writer.BaseStream.Position != result.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.DriveArrayWrite, contextKey), result);
        }
        
        private int getMessageDataSize()
        {
            // Five 4-byte header fields plus 8 bytes per value. For example, three values give 20
            // + 24 = 44 bytes.
            return unchecked((int)(4 // version
                             + 4 // axis
                             + 4 // startingAddress
                             + 4 // dataType
                             + 4 // values_length
                             )) + (sizeof(double)*(Values_Length));
        }
    }
}
