/*
 * Converts a request that sets the configuration of one 2D axis-calibration table to and from its
 * Smc wire message. ToMessage sizes a buffer with getMessageDataSize and writes into it the
 * version tag, the table number and every configuration field in a fixed order. It then wraps the
 * bytes in a Message routed by the Smc opcode and this subcode. CreateFrom checks the routing key
 * and version, then reads the same fields in the same order. The order must stay identical across
 * ToMessage, CreateFrom and getMessageDataSize, because the payload carries no field names or
 * tags. Replies are decoded by AxisCalibration2DSetTableConfigurationResponse through the
 * CreateResponse methods.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>Describes an AxisCalibration2DSetTableConfiguration request.</summary>
    public sealed class AxisCalibration2DSetTableConfigurationRequest : IRequest<AxisCalibration2DSetTableConfigurationResponse>
    {
        /// <summary>
        /// Written first in every message of this request and compared on decode. The response
        /// class declares an equal value of its own, and a payload whose first four bytes differ is
        /// rejected by CreateFrom with a version-mismatch exception.
        /// </summary>
        internal static readonly int RequestVersion = -934115973;

        /// <summary>
        /// Only CreateFrom uses this constructor. It then fills TableNumber and the members of the
        /// default Configuration instance in place.
        /// </summary>
        private AxisCalibration2DSetTableConfigurationRequest()
        {
        }

        /// <summary>Constructs a new request.</summary>
        /// <param name="tableNumber">Table Number. Value's range: [1,16]</param>
        /// <param name="configuration">Configuration</param>
        public AxisCalibration2DSetTableConfigurationRequest(uint tableNumber, AxisCalibration2DTableConfiguration configuration)
        {
            // Values are stored as given and serialized unchanged by ToMessage.
            this.TableNumber = tableNumber;
            this.Configuration = configuration;
        }

        /// <summary>Table Number</summary>
        /// <remarks>Value's range: [1,16]</remarks>
        public uint TableNumber { get; internal set; }

        /// <summary>Configuration</summary>
        public AxisCalibration2DTableConfiguration Configuration { get; internal set; } = new AxisCalibration2DTableConfiguration();

        /// <summary>
        /// Rebuilds a request from a received message. The checks run in the order null, opcode,
        /// subcode, version, so a message for another Smc command fails on the subcode before any
        /// payload byte is read.
        /// </summary>
        internal static AxisCalibration2DSetTableConfigurationRequest CreateFrom(Message message)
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

            var request = new AxisCalibration2DSetTableConfigurationRequest();

            // BinaryReader reads little-endian values. If the payload is shorter than the 83 bytes
            // this layout needs, a read throws EndOfStreamException.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != AxisCalibration2DSetTableConfigurationRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Fields are read in exactly the order ToMessage writes them: table number, six
                // doubles, five axis ints, the position flag, then three enable bytes.
                request.TableNumber = reader.ReadUInt32();
                request.Configuration.RowSampleDistance = reader.ReadDouble();
                request.Configuration.ColumnSampleDistance = reader.ReadDouble();
                request.Configuration.RowOffset = reader.ReadDouble();
                request.Configuration.ColumnOffset = reader.ReadDouble();
                request.Configuration.RowRollover = reader.ReadDouble();
                request.Configuration.ColumnRollover = reader.ReadDouble();
                request.Configuration.RowAxis = reader.ReadInt32();
                request.Configuration.ColumnAxis = reader.ReadInt32();
                request.Configuration.OutputAxis1 = reader.ReadInt32();
                request.Configuration.OutputAxis2 = reader.ReadInt32();
                request.Configuration.OutputAxis3 = reader.ReadInt32();
                request.Configuration.CorrectionPositionFlag = reader.ReadUInt32();
                // Any nonzero byte decodes as true, so both the 0xFF written by ToMessage and a
                // 0x01 enable correction; only 0 gives false.
                if (reader.ReadByte() == (byte)0) {request.Configuration.CorrectionAxis1Enable = false; }else{request.Configuration.CorrectionAxis1Enable = true; };
                if (reader.ReadByte() == (byte)0) {request.Configuration.CorrectionAxis2Enable = false; }else{request.Configuration.CorrectionAxis2Enable = true; };
                if (reader.ReadByte() == (byte)0) {request.Configuration.CorrectionAxis3Enable = false; }else{request.Configuration.CorrectionAxis3Enable = true; };

                // Rejects trailing bytes. A payload of 84 bytes instead of 83 fails here even
                // though every field decoded.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        AxisCalibration2DSetTableConfigurationResponse IRequest<AxisCalibration2DSetTableConfigurationResponse>.CreateResponse(Message message)
        {
            return AxisCalibration2DSetTableConfigurationResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AxisCalibration2DSetTableConfigurationResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes into a buffer sized exactly by getMessageDataSize. A MemoryStream over a
        /// fixed array cannot grow, so writing more than was counted throws, and writing less is
        /// caught by the position check below.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var buffer = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                // BinaryWriter picks its overload from each value's static type, so the byte width
                // of every field follows its declared C# type. Changing a property type changes
                // the wire layout and must be mirrored in CreateFrom and getMessageDataSize.
                writer.Write(AxisCalibration2DSetTableConfigurationRequest.RequestVersion);
                writer.Write(this.TableNumber);
                writer.Write(this.Configuration.RowSampleDistance);
                writer.Write(this.Configuration.ColumnSampleDistance);
                writer.Write(this.Configuration.RowOffset);
                writer.Write(this.Configuration.ColumnOffset);
                writer.Write(this.Configuration.RowRollover);
                writer.Write(this.Configuration.ColumnRollover);
                writer.Write(this.Configuration.RowAxis);
                writer.Write(this.Configuration.ColumnAxis);
                writer.Write(this.Configuration.OutputAxis1);
                writer.Write(this.Configuration.OutputAxis2);
                writer.Write(this.Configuration.OutputAxis3);
                writer.Write(this.Configuration.CorrectionPositionFlag);
                // Each boolean goes out as one byte: 0 for false and 0xFF for true.
                if (this.Configuration.CorrectionAxis1Enable == false)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)0xFF);
                }
                if (this.Configuration.CorrectionAxis2Enable == false)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)0xFF);
                }
                if (this.Configuration.CorrectionAxis3Enable == false)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)0xFF);
                }

                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // contextKey is carried unchanged in the routing key; the opcode and subcode are the
            // same pair CreateFrom checks.
            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.AxisCalibration2DSetTableConfiguration, contextKey), buffer);
        }

        /// <summary>
        /// Sums the fixed width of every written field: 4 (version) + 4 (TableNumber) + 6×8
        /// (doubles) + 5×4 (axes) + 4 (flag) + 3×1 (enables) = 83 bytes, whatever the values.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;

            // version
            size += sizeof(int);

            // request
            size += sizeof(uint); // TableNumber
            size += sizeof(double); // RowSampleDistance
            size += sizeof(double); // ColumnSampleDistance
            size += sizeof(double); // RowOffset
            size += sizeof(double); // ColumnOffset
            size += sizeof(double); // RowRollover
            size += sizeof(double); // ColumnRollover
            size += sizeof(int); // RowAxis
            size += sizeof(int); // ColumnAxis
            size += sizeof(int); // OutputAxis1
            size += sizeof(int); // OutputAxis2
            size += sizeof(int); // OutputAxis3
            size += sizeof(uint); // CorrectionPositionFlag
            size += sizeof(byte); // CorrectionAxis1Enable
            size += sizeof(byte); // CorrectionAxis2Enable
            size += sizeof(byte); // CorrectionAxis3Enable

            return size;
        }
    }
}
