//
// This file was automatically generated.
//
namespace Garvaren.Automation1.Communication.Requests.Sequence {
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    using Garvaren.Automation1.Communication;
    
    /// <summary>
    /// Request that carries a task index, a block of command bytes and a timeout. ToMessage writes
    /// the version, the task index, the length-prefixed bytes and the timeout, and CreateFrom reads
    /// them back in the same order under opcode 8 and subcode 40.
    /// </summary>
    public sealed class TaskCommandExecuteAndWaitForAxisRequest : IRequest<TaskCommandExecuteAndWaitForAxisResponse> {
        
        /// <summary>
        /// The request version.
        /// </summary>
        internal static readonly int RequestVersion = -72797667;
        
        /// <summary>
        /// This parameterless path exists only for CreateFrom. Public callers must supply all three
        /// values through the other constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private TaskCommandExecuteAndWaitForAxisRequest() {
        }
        
        public TaskCommandExecuteAndWaitForAxisRequest(
                uint taskIndex, 
                byte[] commandData, 
                int timeout) {
            this.TaskIndex = taskIndex;
            // The array is stored by reference. A null array here makes CommandData_Length throw
            // once ToMessage runs.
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
                // This counts bytes, so getMessageDataSize adds one byte per element with no
                // multiplier.
                return this.CommandData.Length;
            }
        }
        
        /// <summary>
        /// Timeout (in milliseconds) used when sending commands to the container. Sending commands should finish by the timeout, otherwise the request will timeout.
        /// </summary>
        public int Timeout { get; internal set; }
        
        /// <summary>
        /// Rebuilds the request. Unlike the decoders that call ReadArrayLength, this one checks the
        /// byte count itself against the bytes still left in the buffer.
        /// </summary>
        internal static TaskCommandExecuteAndWaitForAxisRequest CreateFrom(Message message) {
            if ((message == null)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if ((message.RoutingKey.Opcode != 8)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            // Subcode 40 must match the RoutingKey built in ToMessage. Subcodes 38 and 39 carry
            // the same fields but belong to different request types.
            if ((message.RoutingKey.Subcode != 40)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            TaskCommandExecuteAndWaitForAxisRequest request = new TaskCommandExecuteAndWaitForAxisRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
                if ((reader.ReadInt32() != TaskCommandExecuteAndWaitForAxisRequest.RequestVersion)) {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Follows the version, occupying bytes 4 to 7 of the buffer.
                request.TaskIndex = reader.ReadUInt32();
                // The length is read as a signed int, so a corrupted prefix can be negative, and
                // the next check rejects it before any allocation.
                int commandDataLength = reader.ReadInt32();
                // The bytes remaining are Data.Length minus the current position. In a 30-byte
                // buffer the position is 12 after the version, task index and length, so lengths
                // up to 18 pass. The 4 Timeout bytes are not counted here, so if the length leaves
                // fewer than 4 bytes, the Timeout read below throws EndOfStreamException.
                if (((commandDataLength < 0) 
                            || (commandDataLength > (message.Data.Length - reader.BaseStream.Position)))) {
                    throw new InvalidDataException("Command data length does not fit the remaining buffer.");
                }
                request.CommandData = SerializationHelper.CreateArray<byte>(commandDataLength, (() => 0));
                // The bytes are filled one at a time, in order, into the zeroed array allocated
                // above.
                SerializationHelper.DeserializeArray(request.CommandData, () => {return reader.ReadByte();});
                // Timeout comes after the array, so it is read only once exactly commandDataLength
                // bytes have been consumed.
                request.Timeout = reader.ReadInt32();
                // Extra bytes after the timeout are rejected rather than ignored.
                if ((reader.BaseStream.Position != message.Data.Length)) {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }
        
        /// <summary>
        /// Both CreateResponse forms decode the reply through
        /// TaskCommandExecuteAndWaitForAxisResponse.CreateFrom.
        /// </summary>
        TaskCommandExecuteAndWaitForAxisResponse IRequest<TaskCommandExecuteAndWaitForAxisResponse>.CreateResponse(Message message) {
            return TaskCommandExecuteAndWaitForAxisResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message) {
            return TaskCommandExecuteAndWaitForAxisResponse.CreateFrom(message);
        }
        
        Message IRequest.ToMessage(int contextKey) {
            // The buffer has a fixed size from getMessageDataSize, so writing past it throws
            // instead of growing it.
            byte[] data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) {
                writer.Write(TaskCommandExecuteAndWaitForAxisRequest.RequestVersion);
                writer.Write(this.TaskIndex);
                writer.Write(this.CommandData_Length);
                // The command bytes are written one per element, directly after their int length,
                // and the timeout follows.
                SerializationHelper.SerializeArray(this.CommandData, (byte serialize_value) => {writer.Write(serialize_value);});
                writer.Write(this.Timeout);
                // This detects a size calculation that is larger than the bytes actually written.
                if ((writer.BaseStream.Position != data.Length)) {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 40, contextKey), data);
        }

        /// <summary>
        /// The version, task index and length prefix take 4 bytes each, the command data takes one
        /// byte per element, and the timeout takes 4 more. For example, 10 command bytes give 12 +
        /// 10 + 4 = 26 bytes.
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
    /// Response message for TaskCommandExecuteAndWaitForAxis.
    /// </summary>
    public sealed class TaskCommandExecuteAndWaitForAxisResponse : IResponse {
        
        /// <summary>
        /// The request version.
        /// </summary>
        internal static readonly int RequestVersion = -72797667;
        
        /// <summary>
        /// Used by CreateFrom, which sets ReturnValue from the reply.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private TaskCommandExecuteAndWaitForAxisResponse() {
        }
        
        public TaskCommandExecuteAndWaitForAxisResponse(uint returnValue) {
            this.ReturnValue = returnValue;
        }
        
        /// <summary>
        /// Unsigned 32-bit result, written as 4 bytes after the version.
        /// </summary>
        public uint ReturnValue { get; internal set; }
        
        /// <summary>
        /// Decodes the reply by checking routing key 8/40, then the version, then reading one uint.
        /// Only a buffer of exactly 8 bytes is accepted.
        /// </summary>
        internal static TaskCommandExecuteAndWaitForAxisResponse CreateFrom(Message message) {
            if ((message == null)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if ((message.RoutingKey.Opcode != 8)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if ((message.RoutingKey.Subcode != 40)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            TaskCommandExecuteAndWaitForAxisResponse response = new TaskCommandExecuteAndWaitForAxisResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
                if ((reader.ReadInt32() != TaskCommandExecuteAndWaitForAxisResponse.RequestVersion)) {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                response.ReturnValue = reader.ReadUInt32();
                if ((reader.BaseStream.Position != message.Data.Length)) {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }
        
        Message IResponse.ToMessage(int contextKey) {
            byte[] data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) {
                writer.Write(TaskCommandExecuteAndWaitForAxisResponse.RequestVersion);
                // Written with the uint overload, which matches the ReadUInt32 in CreateFrom.
                writer.Write(this.ReturnValue);
                if ((writer.BaseStream.Position != data.Length)) {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 40, contextKey), data);
        }
        
        /// <summary>
        /// 4 bytes for the version and 4 for the uint ReturnValue, 8 bytes in total.
        /// </summary>
        private int getMessageDataSize() {
            return 
                +(4 
                +(4));
        }
    }
}
