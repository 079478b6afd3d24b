//
// This file was automatically generated.
//
namespace Garvaren.Automation1.Communication.Requests.Sequence {
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    using Garvaren.Automation1.Communication;
    
    /// <summary>
    /// Request with the same task index, command bytes and timeout layout as the opcode 8 requests
    /// under subcodes 39 and 40. It uses subcode 38, and its reply carries a long.
    /// </summary>
    public sealed class TaskCommandExecuteAndWaitForIntegerRequest : IRequest<TaskCommandExecuteAndWaitForIntegerResponse> {
        
        /// <summary>
        /// The request version.
        /// </summary>
        internal static readonly int RequestVersion = 1409677548;
        
        /// <summary>
        /// Used by CreateFrom, which sets each property through its internal setter.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private TaskCommandExecuteAndWaitForIntegerRequest() {
        }
        
        public TaskCommandExecuteAndWaitForIntegerRequest(
                uint taskIndex, 
                byte[] commandData, 
                int timeout) {
            this.TaskIndex = taskIndex;
            // The array is kept by reference and must not be null, because CommandData_Length
            // reads its Length during ToMessage.
            this.CommandData = commandData;
            this.Timeout = timeout;
        }
        
        /// <summary>
        /// The zero-based task index to execute on.
        /// </summary>
        public uint TaskIndex { get; internal set; }
        
        /// <summary>
        /// The data received from the task command queue (task request id, arg count, value).
        /// </summary>
        public byte[] CommandData { get; internal set; } = new byte[0];
        
        /// <summary>
        /// The length of The data received from the task command queue (task request id, arg count, value).
        /// </summary>
        internal int CommandData_Length {
            get {
                // This value is written as the count prefix and added, one byte per element, by
                // getMessageDataSize.
                return this.CommandData.Length;
            }
        }
        
        /// <summary>
        /// Timeout (in milliseconds) used when sending commands to the container. Sending commands should finish by the timeout, otherwise the request will timeout.
        /// </summary>
        public int Timeout { get; internal set; }
        
        /// <summary>
        /// Rebuilds the request by checking the routing key and version, then reading the task
        /// index, the length-prefixed bytes and the timeout in the order ToMessage writes them.
        /// </summary>
        internal static TaskCommandExecuteAndWaitForIntegerRequest CreateFrom(Message message) {
            if ((message == null)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if ((message.RoutingKey.Opcode != 8)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            // A message under any subcode other than 38, including the sibling subcodes 39 and 40,
            // is rejected here.
            if ((message.RoutingKey.Subcode != 38)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            TaskCommandExecuteAndWaitForIntegerRequest request = new TaskCommandExecuteAndWaitForIntegerRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
                if ((reader.ReadInt32() != TaskCommandExecuteAndWaitForIntegerRequest.RequestVersion)) {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // The task index takes the 4 bytes right after the version.
                request.TaskIndex = reader.ReadUInt32();
                // The length prefix is read through ReadArrayLength with an element size of 1,
                // because each entry is a single byte. A zeroed array of that length is then
                // allocated.
                request.CommandData = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), (() => 0));
                SerializationHelper.DeserializeArray(request.CommandData, () => {return reader.ReadByte();});
                // The timeout follows the last command byte, so its position depends on the array
                // length read above.
                request.Timeout = reader.ReadInt32();
                // The buffer must end exactly after the timeout. Any trailing byte throws
                // InvalidDataException.
                if ((reader.BaseStream.Position != message.Data.Length)) {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }
        
        TaskCommandExecuteAndWaitForIntegerResponse IRequest<TaskCommandExecuteAndWaitForIntegerResponse>.CreateResponse(Message message) {
            // The generic and non-generic CreateResponse both decode the reply through
            // TaskCommandExecuteAndWaitForIntegerResponse.CreateFrom.
            return TaskCommandExecuteAndWaitForIntegerResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message) {
            return TaskCommandExecuteAndWaitForIntegerResponse.CreateFrom(message);
        }
        
        Message IRequest.ToMessage(int contextKey) {
            // The fixed-size buffer comes from getMessageDataSize, so that method and the writes
            // below must count the same fields.
            byte[] data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) {
                writer.Write(TaskCommandExecuteAndWaitForIntegerRequest.RequestVersion);
                writer.Write(this.TaskIndex);
                // The int length goes out before the bytes, so the reader knows where the timeout
                // begins.
                writer.Write(this.CommandData_Length);
                SerializationHelper.SerializeArray(this.CommandData, (byte serialize_value) => {writer.Write(serialize_value);});
                // The timeout comes last in both the writer and the reader. Moving it before the
                // array would require the same change in CreateFrom.
                writer.Write(this.Timeout);
                // This fails when fewer bytes were written than getMessageDataSize allowed for.
                if ((writer.BaseStream.Position != data.Length)) {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 38, contextKey), data);
        }

        /// <summary>
        /// 4 bytes for the version, 4 for the task index, 4 for the length prefix plus one per
        /// command byte, and 4 for the timeout. For example, 5 command bytes give 4 + 4 + (4 + 5) +
        /// 4 = 21 bytes.
        /// </summary>
        private int getMessageDataSize() {
            return (
                    +(4 
                    +(4 
                    +(4 + this.CommandData_Length))) 
                    +(4));
        }
    }

    /// <summary>
    /// Response message for TaskCommandExecuteAndWaitForInteger.
    /// </summary>
    public sealed class TaskCommandExecuteAndWaitForIntegerResponse : IResponse {
        
        /// <summary>
        /// The request version.
        /// </summary>
        internal static readonly int RequestVersion = 1409677548;
        
        /// <summary>
        /// Used by CreateFrom, which assigns ReturnValue after reading it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private TaskCommandExecuteAndWaitForIntegerResponse() {
        }
        
        public TaskCommandExecuteAndWaitForIntegerResponse(long returnValue) {
            this.ReturnValue = returnValue;
        }
        
        /// <summary>
        /// Signed 64-bit result, written as 8 bytes after the version.
        /// </summary>
        public long ReturnValue { get; internal set; }
        
        /// <summary>
        /// Decodes the reply under opcode 8 and subcode 38 with the same version value as the
        /// request.
        /// </summary>
        internal static TaskCommandExecuteAndWaitForIntegerResponse CreateFrom(Message message) {
            if ((message == null)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if ((message.RoutingKey.Opcode != 8)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if ((message.RoutingKey.Subcode != 38)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            TaskCommandExecuteAndWaitForIntegerResponse response = new TaskCommandExecuteAndWaitForIntegerResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
                if ((reader.ReadInt32() != TaskCommandExecuteAndWaitForIntegerResponse.RequestVersion)) {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // ReadInt64 matches the long that ToMessage writes, so the reply must be exactly
                // 12 bytes.
                response.ReturnValue = reader.ReadInt64();
                if ((reader.BaseStream.Position != message.Data.Length)) {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }
        
        Message IResponse.ToMessage(int contextKey) {
            byte[] data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) {
                writer.Write(TaskCommandExecuteAndWaitForIntegerResponse.RequestVersion);
                // Written through the long overload, which produces 8 bytes.
                writer.Write(this.ReturnValue);
                if ((writer.BaseStream.Position != data.Length)) {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 38, contextKey), data);
        }
        
        /// <summary>
        /// 4 bytes for the version plus 8 for the long ReturnValue, 12 bytes in total.
        /// </summary>
        private int getMessageDataSize() {
            return 
                +(4 
                +(8));
        }
    }
}
