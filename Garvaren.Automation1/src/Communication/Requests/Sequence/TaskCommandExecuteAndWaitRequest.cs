namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    using System;
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Request that runs a command on one controller task and waits for it to finish. The wire
    /// layout is version, task index, command length, command bytes, timeout. The reader and writer
    /// in this class must keep that order and stay in step with getMessageDataSize.
    /// </summary>
    public sealed class TaskCommandExecuteAndWaitRequest : IRequest<TaskCommandExecuteAndWaitResponse>, IRequest
    {
        /// <summary>
        /// The version of this request.
        /// </summary>
        /// <remarks>
        /// This number should be at least the timestamp of last modification for this request.
        /// </remarks>
        internal static readonly int RequestVersion = 685034722;

        /// <summary>Prevents a default instance of the <see cref="TaskCommandExecuteAndWaitRequest"/> class from being created.</summary>
        /// <remarks>Threads using this default constructor are exclusively responsible for populating all fields before accessing other members.</remarks>
        private TaskCommandExecuteAndWaitRequest()
        {
        }
        
        /// <summary>Initializes a new instance of the <see cref="TaskCommandExecuteAndWaitRequest"/> class.</summary>
        /// <param name="taskIndex">The task me. The index of the task to run this command.</param>
        /// <param name="commandData">The command. The command to run in the task.</param>
        /// <param name="timeout">The timeout. The amount of time in milliseconds to wait for finish the command, -1 is indefinitely.</param>
        public TaskCommandExecuteAndWaitRequest(UInt32 taskIndex, byte[] commandData, Int32 timeout)
        {
            // Null command data is not rejected here. CommandData_Length, and so ToMessage, would
            // then throw a NullReferenceException.
            this.TaskIndex = taskIndex;
            this.CommandData = commandData;
            this.Timeout = timeout;
        }

        /// <summary>Gets the task me. The index of the task to run this command.</summary>
        /// <value>The task me. The index of the task to run this command.</value>
        public UInt32 TaskIndex { get; internal set; }

        /// <summary>Gets or sets the command. The command to run in the task.</summary>
        /// <value>The command. The command to run in the task.</value>
        public byte[] CommandData { get; internal set; } = new byte[0];

        /// <summary>The length of Command</summary>
        internal Int32 CommandData_Length
        {
            get
            {
                // This value is written as the length prefix and also sizes the buffer. Both
                // places must see the same array.
                return this.CommandData.Length;
            }
        }

        /// <summary>Gets the timeout. The amount of time in milliseconds to wait for finish the command, -1 is indefinitely.</summary>
        /// <value>The timeout. The amount of time in milliseconds to wait for finish the command, -1 is indefinitely.</value>
        public Int32 Timeout { get; internal set; }

        /// <summary>Generates a new instance of this request given the raw data of a message.</summary>
        /// <param name="message">The raw data, coming from a <see cref="Message"/>, to parse.</param>
        /// <returns>A valid request of this type, filled in with the given data.</returns>
        internal static TaskCommandExecuteAndWaitRequest CreateFrom(Message message)
        {
            // Each check throws before any byte is read, so a message for another request type is
            // never partly parsed.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // The opcode and subcode together pick the request type. The same subcode is also used
            // for the matching response.
            if (message.RoutingKey.Opcode != (Int32)Opcode.Sequence) 
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)SequenceSubcode.TaskCommandExecuteAndWait)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnValue = new TaskCommandExecuteAndWaitRequest();
            
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version stamp is the first four bytes. If it does not match, the message is
                // refused before any field is read.
                if (reader.ReadInt32() != TaskCommandExecuteAndWaitRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                returnValue.TaskIndex = reader.ReadUInt32();
                
                // The length prefix comes from the wire as a signed Int32. A negative value or one
                // larger than the remaining data is refused by SerializationHelper.ReadArrayLength.
                returnValue.CommandData = SerializationHelper.CreateArray<byte>(
                    SerializationHelper.ReadArrayLength(reader, 1), 
                    () => default(byte));
                // This fills the array that was just created, one byte per element, in index
                // order.
                SerializationHelper.DeserializeArray(returnValue.CommandData, () => reader.ReadByte());
                returnValue.Timeout = reader.ReadInt32();
                
                // Bytes left over after the last field mean the sender used a different layout, so
                // the message is refused rather than partly accepted.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            
            return returnValue;
        }

        /// <summary>The create response strongly typed.</summary>
        /// <param name="message">The response recieved from the equipment.</param>
        /// <returns>The <see cref="TaskCommandExecuteAndWaitResponse"/>.</returns>
        TaskCommandExecuteAndWaitResponse IRequest<TaskCommandExecuteAndWaitResponse>.CreateResponse(Message message)
        {
            return TaskCommandExecuteAndWaitResponse.CreateFrom(message);
        }

        /// <summary>Creates an interface response from a message.</summary>
        /// <param name="message">The response recieved from teh equipment</param>
        /// <returns>An interface implementation.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return TaskCommandExecuteAndWaitResponse.CreateFrom(message);
        }

        /// <summary>Generates a new message with all the data from this request serialized into a raw message.</summary>
        /// <param name="contextKey">The context key to store inside the message routing key.</param>
        /// <returns>A valid <see cref="Message"/> with the data from this request inside.</returns>
        Message IRequest.ToMessage(Int32 contextKey)
        {
            // The buffer has the exact size. With 5 command bytes it is 4 + 4 + 4 + 5 + 4 = 21
            // bytes.
            var reqData = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(reqData)))
            {
                // BinaryWriter writes little-endian. The reader expects the same byte order.
                writer.Write(TaskCommandExecuteAndWaitRequest.RequestVersion);
                writer.Write(this.TaskIndex);
                
                writer.Write(this.CommandData_Length);
                SerializationHelper.SerializeArray(this.CommandData, (serialize_value) => writer.Write(serialize_value));
                writer.Write(this.Timeout);
                
                // If the fields written do not add up to the size that was computed, this throws.
                // It catches a size formula that has drifted from the write order.
                if (writer.BaseStream.Position != reqData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(
                new RoutingKey(
                    opcode: (Int32)Opcode.Sequence,
                    subcode: (int)SequenceSubcode.TaskCommandExecuteAndWait,
                    contextKey: contextKey),
                reqData);
        }

        /// <summary>The get message data size.</summary>
        /// <returns>The <see cref="int"/>.</returns>
        private Int32 getMessageDataSize()
        {
            // Each term must match one write in ToMessage, in the same order. The command bytes
            // add one byte each.
            return /*Version: */sizeof(Int32)
                 + /*TaskIndex: */sizeof(UInt32)
                 + /*CommandData Length*/sizeof(Int32)
                 + CommandData_Length
                 + /*Timeout: */sizeof(Int32);
        }
    }
}
