/*
 * Serializes and parses the reply to a table configuration request under opcode 3, subcode 38: row
 * and column counts followed by an AxisCalibration2DTableConfiguration. The configuration holds
 * six doubles, six 32-bit integers and three enable flags. CreateFrom fills the Configuration
 * instance made by the property initializer field by field, in the same order ToMessage writes
 * them. Booleans travel as single bytes, and getMessageDataSize adds up the same list so the
 * buffer comes out at exactly 87 bytes.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

// auto-generated
#pragma warning disable

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class AxisCalibration2DGetTableConfigurationResponse : IResponse
    {
        /// <summary>
        /// Equal to the request's RequestVersion, which the request's CreateResponse relies on to
        /// decode this reply.
        /// </summary>
        internal static readonly int RequestVersion = 1881697426;

        // only for deserialization
        private AxisCalibration2DGetTableConfigurationResponse()
        {
        }

        /// <summary>
        /// The counts are signed ints and are not checked against each other or against the
        /// configuration; each is copied as given.
        /// </summary>
        public AxisCalibration2DGetTableConfigurationResponse(int numberOfRows, int numberOfColumns, AxisCalibration2DTableConfiguration configuration)
        {
            NumberOfRows = numberOfRows;
            NumberOfColumns = numberOfColumns;
            Configuration = configuration;
        }

        // members
        public AxisCalibration2DTableConfiguration Configuration { get; internal set; } = new AxisCalibration2DTableConfiguration();

        public int NumberOfRows { get; internal set; }

        public int NumberOfColumns { get; internal set; }

        // deserializer
        internal static AxisCalibration2DGetTableConfigurationResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 38)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The private constructor keeps Configuration at its initializer's fresh instance, so
            // the reads below write into an existing object.
            var result = new AxisCalibration2DGetTableConfigurationResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // The counts come first. Then come six doubles (sample distances, offsets and
                // rollovers, with row before column in each pair), then five axis ints and the
                // flag.
                result.NumberOfRows = reader.ReadInt32();
                result.NumberOfColumns = reader.ReadInt32();
                result.Configuration.RowSampleDistance = reader.ReadDouble();
                result.Configuration.ColumnSampleDistance = reader.ReadDouble();
                result.Configuration.RowOffset = reader.ReadDouble();
                result.Configuration.ColumnOffset = reader.ReadDouble();
                result.Configuration.RowRollover = reader.ReadDouble();
                result.Configuration.ColumnRollover = reader.ReadDouble();
                result.Configuration.RowAxis = reader.ReadInt32();
                result.Configuration.ColumnAxis = reader.ReadInt32();
                result.Configuration.OutputAxis1 = reader.ReadInt32();
                result.Configuration.OutputAxis2 = reader.ReadInt32();
                result.Configuration.OutputAxis3 = reader.ReadInt32();
                // CorrectionPositionFlag is unsigned but takes the same 4 bytes as the int fields
                // around it.
                result.Configuration.CorrectionPositionFlag = reader.ReadUInt32();
                // Each enable flag is one byte. 0 reads as false, and any other value reads as
                // true, not just the 255 that ToMessage writes; for example, a byte of 1 decodes
                // as enabled.
                if (reader.ReadByte() == 0)
                {
                    result.Configuration.CorrectionAxis1Enable = false;
                }
                else
                {
                    result.Configuration.CorrectionAxis1Enable = true;
                }
                if (reader.ReadByte() == 0)
                {
                    result.Configuration.CorrectionAxis2Enable = false;
                }
                else
                {
                    result.Configuration.CorrectionAxis2Enable = true;
                }
                if (reader.ReadByte() == 0)
                {
                    result.Configuration.CorrectionAxis3Enable = false;
                }
                else
                {
                    result.Configuration.CorrectionAxis3Enable = true;
                }
                // After the third flag byte the position must be 87, so a payload with extra bytes
                // is rejected.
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
                // The write order must match CreateFrom's reads exactly, since nothing in the
                // payload labels the fields.
                writer.Write(RequestVersion);
                writer.Write(NumberOfRows);
                writer.Write(NumberOfColumns);
                writer.Write(Configuration.RowSampleDistance);
                writer.Write(Configuration.ColumnSampleDistance);
                writer.Write(Configuration.RowOffset);
                writer.Write(Configuration.ColumnOffset);
                writer.Write(Configuration.RowRollover);
                writer.Write(Configuration.ColumnRollover);
                writer.Write(Configuration.RowAxis);
                writer.Write(Configuration.ColumnAxis);
                writer.Write(Configuration.OutputAxis1);
                writer.Write(Configuration.OutputAxis2);
                writer.Write(Configuration.OutputAxis3);
                writer.Write(Configuration.CorrectionPositionFlag);
                // True is written as byte 255 and false as 0. The three flags are the last three
                // bytes of the payload.
                if (false == Configuration.CorrectionAxis1Enable)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                if (false == Configuration.CorrectionAxis2Enable)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                if (false == Configuration.CorrectionAxis3Enable)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                if (writer.BaseStream.Position != storage.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // Uses the same opcode and subcode as the request, which CreateFrom requires.
            return new Message(new RoutingKey(3, 38, contextKey), storage);
        }

        private int getMessageDataSize()
        {
            // 4 version + 4 rows + 4 columns = 12. Six doubles add 48 (60), six 4-byte fields add
            // 24 (84), and three flag bytes give 87.
            var size = sizeof(int);
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(double);
            size += sizeof(double);
            size += sizeof(double);
            size += sizeof(double);
            size += sizeof(double);
            size += sizeof(double);
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(byte);
            size += sizeof(byte);
            size += sizeof(byte);
            return size;
        }
    }
}
