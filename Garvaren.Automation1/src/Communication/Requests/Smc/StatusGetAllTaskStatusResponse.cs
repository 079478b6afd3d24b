/*
 * Converts the reply holding an array of AllTaskData records to and from its Smc message. The
 * payload is the version tag and an int element count, followed by each record in turn. A record
 * is a fixed run of integer and double fields, then error and warning entries and four program
 * byte arrays, each byte array preceded by its length. getMessageDataSize walks the array so that
 * ToMessage can allocate an exact buffer, and CreateFrom reads fields in the same order ToMessage
 * writes them. All three members must list the fields identically, because the layout has no tags
 * and any shift misreads every later byte.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>Describes an StatusGetAllTaskStatus response.</summary>
    public sealed class StatusGetAllTaskStatusResponse : IResponse
    {
        internal static readonly int RequestVersion = 1745482729;

        /// <summary>
        /// Only CreateFrom uses this constructor. AllStatus starts as an empty array and is
        /// replaced once the count is read.
        /// </summary>
        private StatusGetAllTaskStatusResponse()
        {
        }

        /// <summary>Constructs a new response.</summary>
        /// <param name="allStatus">All Status</param>
        public StatusGetAllTaskStatusResponse(AllTaskData[] allStatus)
        {
            // The array is stored as given, so ToMessage and getMessageDataSize see its current
            // contents through AllStatus_Length.
            this.AllStatus = allStatus;
        }

        /// <summary>All Status</summary>
        public AllTaskData[] AllStatus { get; internal set; } = new AllTaskData[]{};

        /// <summary>
        /// This is the element count written before the records. It is also the loop bound in
        /// ToMessage, CreateFrom and getMessageDataSize.
        /// </summary>
        internal int AllStatus_Length
        {
            get
            {
                return this.AllStatus.Length;
            }
        }

        /// <summary>
        /// Decodes a reply. After the routing and version checks it reads the count, builds the
        /// array and fills each record field by field. Running out of bytes mid-record throws
        /// EndOfStreamException from the reader, and leftover bytes fail the final position check.
        /// </summary>
        internal static StatusGetAllTaskStatusResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)SmcSubcode.StatusGetAllTaskStatus)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new StatusGetAllTaskStatusResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != StatusGetAllTaskStatusResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // SerializationHelper.ReadArrayLength reads the count that ToMessage wrote from
                // AllStatus_Length. The factory passed to CreateArray supplies the AllTaskData
                // elements whose fields the loop then fills.
                response.AllStatus = SerializationHelper.CreateArray<AllTaskData>(SerializationHelper.ReadArrayLength(reader, 1), () => new AllTaskData());
                for (int i_AllStatus = 0; i_AllStatus < response.AllStatus_Length; ++i_AllStatus)
                {
                    // Record fields are read in the order ToMessage writes them. ExecutionMode is
                    // the only signed int among the leading status words, and Mfo is the only
                    // double.
                    response.AllStatus[i_AllStatus].TaskState = reader.ReadUInt32();
                    response.AllStatus[i_AllStatus].TaskStateInternal = reader.ReadUInt32();
                    response.AllStatus[i_AllStatus].TaskMode = reader.ReadUInt32();
                    response.AllStatus[i_AllStatus].TaskStatus0 = reader.ReadUInt32();
                    response.AllStatus[i_AllStatus].TaskStatus1 = reader.ReadUInt32();
                    response.AllStatus[i_AllStatus].TaskStatus2 = reader.ReadUInt32();
                    response.AllStatus[i_AllStatus].QueueStatus = reader.ReadUInt32();
                    response.AllStatus[i_AllStatus].ExecutionMode = reader.ReadInt32();
                    response.AllStatus[i_AllStatus].ProgramLineNumber = reader.ReadUInt32();
                    response.AllStatus[i_AllStatus].MotionLineNumber = reader.ReadUInt32();
                    response.AllStatus[i_AllStatus].Mfo = reader.ReadDouble();
                    response.AllStatus[i_AllStatus].TaskError.ErrorId = reader.ReadInt32();
                    response.AllStatus[i_AllStatus].TaskError.IntegerToken0 = reader.ReadInt32();
                    // Each byte array is a length read through ReadArrayLength, then bytes read
                    // one at a time by the lambda. The array is created first, then
                    // DeserializeArray fills it from the reader.
                    response.AllStatus[i_AllStatus].TaskError.StringToken0 = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => new byte());
                    SerializationHelper.DeserializeArray<byte>(response.AllStatus[i_AllStatus].TaskError.StringToken0, () => reader.ReadByte());
                    response.AllStatus[i_AllStatus].TaskWarning.ErrorId = reader.ReadInt32();
                    response.AllStatus[i_AllStatus].TaskWarning.IntegerToken0 = reader.ReadInt32();
                    response.AllStatus[i_AllStatus].TaskWarning.StringToken0 = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => new byte());
                    SerializationHelper.DeserializeArray<byte>(response.AllStatus[i_AllStatus].TaskWarning.StringToken0, () => reader.ReadByte());
                    // TaskStarvations sits between the warning entry and the four program byte
                    // arrays, so moving it changes the layout on both the write and read sides.
                    response.AllStatus[i_AllStatus].TaskStarvations = reader.ReadUInt32();
                    response.AllStatus[i_AllStatus].CurrentPgmPathProgram = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => new byte());
                    SerializationHelper.DeserializeArray<byte>(response.AllStatus[i_AllStatus].CurrentPgmPathProgram, () => reader.ReadByte());
                    response.AllStatus[i_AllStatus].CurrentPgmPathMotion = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => new byte());
                    SerializationHelper.DeserializeArray<byte>(response.AllStatus[i_AllStatus].CurrentPgmPathMotion, () => reader.ReadByte());
                    response.AllStatus[i_AllStatus].CurrentPgmHandleProgram = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => new byte());
                    SerializationHelper.DeserializeArray<byte>(response.AllStatus[i_AllStatus].CurrentPgmHandleProgram, () => reader.ReadByte());
                    response.AllStatus[i_AllStatus].CurrentPgmHandleMotion = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => new byte());
                    SerializationHelper.DeserializeArray<byte>(response.AllStatus[i_AllStatus].CurrentPgmHandleMotion, () => reader.ReadByte());
                }

                // The end is checked only after all records are read. A buffer whose count says 1
                // but which holds a second record's bytes fails here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Writes into an exact-size buffer from getMessageDataSize. The MemoryStream over a fixed
        /// array cannot grow, so an undercount throws during writing and an overcount fails the
        /// position check.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var buffer = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(StatusGetAllTaskStatusResponse.RequestVersion);

                // The count goes out as a 4-byte little-endian int, matching the sizeof(int) that
                // getMessageDataSize adds ahead of the loop.
                writer.Write(this.AllStatus_Length);
                for(int i_AllStatus = 0; i_AllStatus < this.AllStatus_Length; ++i_AllStatus)
                {
                    writer.Write(this.AllStatus[i_AllStatus].TaskState);
                    writer.Write(this.AllStatus[i_AllStatus].TaskStateInternal);
                    writer.Write(this.AllStatus[i_AllStatus].TaskMode);
                    writer.Write(this.AllStatus[i_AllStatus].TaskStatus0);
                    writer.Write(this.AllStatus[i_AllStatus].TaskStatus1);
                    writer.Write(this.AllStatus[i_AllStatus].TaskStatus2);
                    writer.Write(this.AllStatus[i_AllStatus].QueueStatus);
                    writer.Write(this.AllStatus[i_AllStatus].ExecutionMode);
                    writer.Write(this.AllStatus[i_AllStatus].ProgramLineNumber);
                    writer.Write(this.AllStatus[i_AllStatus].MotionLineNumber);
                    writer.Write(this.AllStatus[i_AllStatus].Mfo);
                    writer.Write(this.AllStatus[i_AllStatus].TaskError.ErrorId);
                    writer.Write(this.AllStatus[i_AllStatus].TaskError.IntegerToken0);
                    // Each byte array is written as its _Length int followed by its bytes, with
                    // one Write(byte) per element via SerializeArray.
                    writer.Write(this.AllStatus[i_AllStatus].TaskError.StringToken0_Length);
                    SerializationHelper.SerializeArray<byte>(this.AllStatus[i_AllStatus].TaskError.StringToken0, (serialize_value) => { writer.Write(serialize_value); });
                    writer.Write(this.AllStatus[i_AllStatus].TaskWarning.ErrorId);
                    writer.Write(this.AllStatus[i_AllStatus].TaskWarning.IntegerToken0);
                    writer.Write(this.AllStatus[i_AllStatus].TaskWarning.StringToken0_Length);
                    SerializationHelper.SerializeArray<byte>(this.AllStatus[i_AllStatus].TaskWarning.StringToken0, (serialize_value) => { writer.Write(serialize_value); });
                    writer.Write(this.AllStatus[i_AllStatus].TaskStarvations);
                    writer.Write(this.AllStatus[i_AllStatus].CurrentPgmPathProgram_Length);
                    SerializationHelper.SerializeArray<byte>(this.AllStatus[i_AllStatus].CurrentPgmPathProgram, (serialize_value) => { writer.Write(serialize_value); });
                    writer.Write(this.AllStatus[i_AllStatus].CurrentPgmPathMotion_Length);
                    SerializationHelper.SerializeArray<byte>(this.AllStatus[i_AllStatus].CurrentPgmPathMotion, (serialize_value) => { writer.Write(serialize_value); });
                    writer.Write(this.AllStatus[i_AllStatus].CurrentPgmHandleProgram_Length);
                    SerializationHelper.SerializeArray<byte>(this.AllStatus[i_AllStatus].CurrentPgmHandleProgram, (serialize_value) => { writer.Write(serialize_value); });
                    writer.Write(this.AllStatus[i_AllStatus].CurrentPgmHandleMotion_Length);
                    SerializationHelper.SerializeArray<byte>(this.AllStatus[i_AllStatus].CurrentPgmHandleMotion, (serialize_value) => { writer.Write(serialize_value); });
                }

                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Same opcode and subcode as the request, with the caller's contextKey.
            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.StatusGetAllTaskStatus, contextKey), buffer);
        }

        /// <summary>
        /// The size is 8 header bytes (version and count) plus, per record, 92 fixed bytes and the
        /// lengths of its six byte arrays. One record whose error token is 5 bytes and whose other
        /// arrays are empty gives 8 + 92 + 5 = 105 bytes, and an empty AllStatus gives 8.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;

            // version
            size += sizeof(int);

            // response

            size += sizeof(int);
            for(int i_AllStatus = 0; i_AllStatus < this.AllStatus_Length; ++i_AllStatus)
            {
                size += sizeof(uint); // TaskState
                size += sizeof(uint); // TaskStateInternal
                size += sizeof(uint); // TaskMode
                size += sizeof(uint); // TaskStatus0
                size += sizeof(uint); // TaskStatus1
                size += sizeof(uint); // TaskStatus2
                size += sizeof(uint); // QueueStatus
                size += sizeof(int); // ExecutionMode
                size += sizeof(uint); // ProgramLineNumber
                size += sizeof(uint); // MotionLineNumber
                size += sizeof(double); // Mfo
                size += sizeof(int); // TaskError.ErrorId
                size += sizeof(int); // TaskError.IntegerToken0
                size += sizeof(int); // TaskError.StringToken0_Length
                // Byte-array lengths are added directly as byte counts, since each element is one
                // byte.
                size += this.AllStatus[i_AllStatus].TaskError.StringToken0_Length; // TaskError.StringToken0
                size += sizeof(int); // TaskWarning.ErrorId
                size += sizeof(int); // TaskWarning.IntegerToken0
                size += sizeof(int); // TaskWarning.StringToken0_Length
                size += this.AllStatus[i_AllStatus].TaskWarning.StringToken0_Length; // TaskWarning.StringToken0
                size += sizeof(uint); // TaskStarvations
                size += sizeof(int); // CurrentPgmPathProgram_Length
                size += this.AllStatus[i_AllStatus].CurrentPgmPathProgram_Length; // CurrentPgmPathProgram
                size += sizeof(int); // CurrentPgmPathMotion_Length
                size += this.AllStatus[i_AllStatus].CurrentPgmPathMotion_Length; // CurrentPgmPathMotion
                size += sizeof(int); // CurrentPgmHandleProgram_Length
                size += this.AllStatus[i_AllStatus].CurrentPgmHandleProgram_Length; // CurrentPgmHandleProgram
                size += sizeof(int); // CurrentPgmHandleMotion_Length
                size += this.AllStatus[i_AllStatus].CurrentPgmHandleMotion_Length; // CurrentPgmHandleMotion
            }

            return size;
        }
    }
}
