using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

#pragma warning disable SA1649 // File name match
#pragma warning disable SA1402 // File may only contain a single class

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Request asking the controller to stop every task whose bit is set in TaskMask. On the wire
    /// it is the request version followed by the mask, always 8 bytes.
    /// </summary>
    public sealed class TaskStopRequest : IRequest<TaskStopResponse> 
{
    /// <summary>
    /// Used only by CreateFrom, which fills TaskMask from the message data.
    /// </summary>
    private TaskStopRequest()
    {
    }

    /// <summary>
    /// Constructor for users to set fields.
    /// </summary>
    /// <param name="taskMask">The zero-based index of this bit represents the corresponding task.
    /// I.e. bit 0 represents task 0, bit 1 represents task 1, etc.
    /// Bits that are greater-than or equal to the task count are ignored.
    /// </param>
    public TaskStopRequest(uint taskMask)
    {
        TaskMask = taskMask;
    }

    /// <summary>
    /// The zero-based index of this bit represents the corresponding task.
    /// I.e. bit 0 represents task 0, bit 1 represents task 1, etc.
    /// Bits that are greater-than or equal to the task count are ignored.
    /// </summary>
    public uint TaskMask { get; internal set; }
    /// <summary>
    /// Written first in every payload and compared on read; the matching response carries the same
    /// value, so a request and its response are checked against one shared version.
    /// </summary>
    internal static readonly int RequestVersion = -1039027442;

    #region IRequest and IResponse Implementation

    /// <summary>
    /// Rebuilds a request from a received message. The routing key must be Smc/SmcTaskStop and the
    /// payload must be exactly the version plus the mask; a wrong version, a short buffer or
    /// trailing bytes all throw.
    /// </summary>
    internal static TaskStopRequest CreateFrom(Message message)
    {
        if (message == null)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
        }
        
        if (message.RoutingKey.Opcode != (Byte)Opcode.Smc)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
        }

        if (message.RoutingKey.Subcode != (int)SmcSubcode.TaskStop)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
        }

        TaskStopRequest request = new TaskStopRequest();
        using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
        {
            Int32 requestVersion = reader.ReadInt32();
            if (requestVersion != RequestVersion)
            {
                throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

            request.TaskMask = reader.ReadUInt32();

            // Trailing bytes mean the sender used a different layout, so they are rejected rather
            // than ignored.
            if (reader.BaseStream.Position != message.Data.Length)
            {
                throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }
        }

        return request;
    }

    /// <summary>
    /// Both CreateResponse overloads decode the reply with the same routing check, so a reply
    /// routed to another subcode throws instead of being misread.
    /// </summary>
    TaskStopResponse IRequest<TaskStopResponse>.CreateResponse(Message message)
    {
        return TaskStopResponse.CreateFrom(message);
    }

    IResponse IRequest.CreateResponse(Message message)
    {
        return TaskStopResponse.CreateFrom(message);
    }

    /// <summary>
    /// The buffer is sized up front and the position check afterwards catches any drift between
    /// getMessageDataSize and the fields actually written.
    /// </summary>
    Message IRequest.ToMessage(Int32 contextKey)
    {
        Byte[] messageBuffer = new Byte[getMessageDataSize()];
        using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageBuffer)))
        {
            writer.Write(RequestVersion);
            writer.Write(TaskMask);
            if (writer.BaseStream.Position != messageBuffer.Length)
            {
                throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
        }

        return new Message(new RoutingKey((Byte)Opcode.Smc, (int)SmcSubcode.TaskStop, contextKey), messageBuffer);
    }

    /// <summary>
    /// Version (4) plus TaskMask (4) gives 8 bytes; this must change together with ToMessage and
    /// CreateFrom.
    /// </summary>
    private Int32 getMessageDataSize()
    {
        return 0
            + 4
            + 4;
    }

    #endregion
}

/// <summary>
/// Acknowledgement for a task stop; its payload is only the version, 4 bytes, and any extra bytes
/// are rejected on read.
/// </summary>
public sealed class TaskStopResponse : IResponse 
{
    /// <summary>
    /// Constructor for users to set fields.
    /// </summary>
    public TaskStopResponse()
    {
    }
    internal static readonly int RequestVersion = -1039027442;

    #region IRequest and IResponse Implementation

    internal static TaskStopResponse CreateFrom(Message message)
    {
        if (message == null)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
        }
        
        if (message.RoutingKey.Opcode != (Byte)Opcode.Smc)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
        }

        if (message.RoutingKey.Subcode != (int)SmcSubcode.TaskStop)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
        }

        TaskStopResponse response = new TaskStopResponse();
        using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
        {
            Int32 requestVersion = reader.ReadInt32();
            if (requestVersion != RequestVersion)
            {
                throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

            if (reader.BaseStream.Position != message.Data.Length)
            {
                throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }
        }

        return response;
    }

    Message IResponse.ToMessage(Int32 contextKey)
    {
        Byte[] messageBuffer = new Byte[getMessageDataSize()];
        using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageBuffer)))
        {
            writer.Write(RequestVersion);
            if (writer.BaseStream.Position != messageBuffer.Length)
            {
                throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
        }

        return new Message(new RoutingKey((Byte)Opcode.Smc, (int)SmcSubcode.TaskStop, contextKey), messageBuffer);
    }

    private Int32 getMessageDataSize()
    {
        return 0
            + 4;
    }

    #endregion
}

    /// <summary>
    /// Runs a serialized command on one task. The layout is the version, TaskIndex, a 4-byte
    /// length, then that many command bytes.
    /// </summary>
    public sealed class TaskCommandExecuteRequest : IRequest<TaskCommandExecuteResponse> 
{
    /// <summary>
    /// Serialized command to be executed.
    /// </summary>
    public Byte[] CommandData { get; internal set; } = new Byte[0];

    /// <summary>
    /// Used only by CreateFrom; CommandData starts as an empty array so the length is 0 until it is
    /// read.
    /// </summary>
    private TaskCommandExecuteRequest()
    {
    }

    /// <summary>
    /// Constructor for users to set fields.
    /// </summary>
    /// <param name="taskIndex">0-based task index.</param>
    /// <param name="commandData">Serialized command to be executed.</param>
    public TaskCommandExecuteRequest(uint taskIndex, byte[] commandData)
    {
        TaskIndex = taskIndex;
        // The array is stored as given, not copied, and a null array makes CommandData_Length, and
        // so ToMessage, throw.
        CommandData = commandData;
    }

    /// <summary>
    /// 0-based task index.
    /// </summary>
    public uint TaskIndex { get; internal set; }
    internal Int32 CommandData_Length
    {
        get
        {
            return CommandData.Length;
        }
    }
    /// <summary>
    /// Shared with TaskCommandExecuteResponse, so both directions of this exchange check the same
    /// version.
    /// </summary>
    internal static readonly int RequestVersion = -1332813179;

    #region IRequest and IResponse Implementation

    internal static TaskCommandExecuteRequest CreateFrom(Message message)
    {
        if (message == null)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
        }
        
        if (message.RoutingKey.Opcode != (Byte)Opcode.Smc)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
        }

        if (message.RoutingKey.Subcode != (int)SmcSubcode.TaskCommandExecute)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
        }

        TaskCommandExecuteRequest request = new TaskCommandExecuteRequest();
        using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
        {
            Int32 requestVersion = reader.ReadInt32();
            if (requestVersion != RequestVersion)
            {
                throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

            request.TaskIndex = reader.ReadUInt32();
            // The length prefix is read first and sizes the array; its bytes are then filled one
            // by one in the next step.
            request.CommandData = SerializationHelper.CreateArray<Byte>(
                						SerializationHelper.ReadArrayLength(reader, 1),
										() => 0);
			SerializationHelper.DeserializeArray(
                						request.CommandData,
        								() => reader.ReadByte());

            // A length prefix that is larger than the remaining data fails inside ReadByte; a
            // smaller one leaves bytes behind and fails here.
            if (reader.BaseStream.Position != message.Data.Length)
            {
                throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }
        }

        return request;
    }

    TaskCommandExecuteResponse IRequest<TaskCommandExecuteResponse>.CreateResponse(Message message)
    {
        return TaskCommandExecuteResponse.CreateFrom(message);
    }

    IResponse IRequest.CreateResponse(Message message)
    {
        return TaskCommandExecuteResponse.CreateFrom(message);
    }

    Message IRequest.ToMessage(Int32 contextKey)
    {
        Byte[] messageBuffer = new Byte[getMessageDataSize()];
        using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageBuffer)))
        {
            writer.Write(RequestVersion);
            writer.Write(TaskIndex);
            writer.Write(CommandData_Length);
            SerializationHelper.SerializeArray(
                						CommandData,
        								serialize_value => { writer.Write(serialize_value); });
            if (writer.BaseStream.Position != messageBuffer.Length)
            {
                throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
        }

        return new Message(new RoutingKey((Byte)Opcode.Smc, (int)SmcSubcode.TaskCommandExecute, contextKey), messageBuffer);
    }

    /// <summary>
    /// Three 4-byte fields (version, TaskIndex, length prefix) plus the command bytes; a 10-byte
    /// command gives 12 + 10 = 22.
    /// </summary>
    private Int32 getMessageDataSize()
    {
        Int32 sizeBytes = 0
            + 4
            + 4
            + 4;

        // .CommandData
        sizeBytes += CommandData_Length;

        return sizeBytes;
    }

    #endregion
}

/// <summary>
/// Reply to a command run: the version, one flag byte for IsImmediate, then ImmediateUID, 9 bytes
/// in all.
/// </summary>
public sealed class TaskCommandExecuteResponse : IResponse 
{
    private TaskCommandExecuteResponse()
    {
    }

    /// <summary>
    /// Constructor for users to set fields.
    /// </summary>
    /// <param name="isImmediate">Whether the command is completed immediately or in the background.
    /// True if the command was executed immediately, false if the command will complete in the background.
    /// A background command can be returned from calling the `Wait` function.</param>
    /// <param name="immediateUID">Unique identifier for an immediate command.
    /// This field is set to the identifier of an immediate commend if the command is immediate (see `IsImmediate` field).
    /// An immediate command can be returned from calling the `Wait` function.</param>
    public TaskCommandExecuteResponse(bool isImmediate, uint immediateUID)
    {
        IsImmediate = isImmediate;
        ImmediateUID = immediateUID;
    }

    /// <summary>
    /// Whether the command is completed immediately or in the background.
    /// True if the command was executed immediately, false if the command will complete in the background.
    /// A background command can be returned from calling the `Wait` function.
    /// </summary>
    public bool IsImmediate { get; internal set; }

    /// <summary>
    /// Unique identifier for an immediate command.
    /// This field is set to the identifier of an immediate commend if the command is immediate (see `IsImmediate` field).
    /// An immediate command can be returned from calling the `Wait` function.
    /// </summary>
    public uint ImmediateUID { get; internal set; }
    internal static readonly int RequestVersion = -1332813179;

    #region IRequest and IResponse Implementation

    internal static TaskCommandExecuteResponse CreateFrom(Message message)
    {
        if (message == null)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
        }
        
        if (message.RoutingKey.Opcode != (Byte)Opcode.Smc)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
        }

        if (message.RoutingKey.Subcode != (int)SmcSubcode.TaskCommandExecute)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
        }

        TaskCommandExecuteResponse response = new TaskCommandExecuteResponse();
        using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
        {
            Int32 requestVersion = reader.ReadInt32();
            if (requestVersion != RequestVersion)
            {
                throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

            // Any non-zero byte reads as true, while ToMessage always writes 255 for true, so both
            // 1 and 255 decode the same.
            if (reader.ReadByte() == 0)
            {
               response.IsImmediate = false;
            }
            else
            {
               response.IsImmediate = true;
            }

            response.ImmediateUID = reader.ReadUInt32();

            if (reader.BaseStream.Position != message.Data.Length)
            {
                throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }
        }

        return response;
    }

    Message IResponse.ToMessage(Int32 contextKey)
    {
        Byte[] messageBuffer = new Byte[getMessageDataSize()];
        using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageBuffer)))
        {
            writer.Write(RequestVersion);
            if (!IsImmediate)
            {
                writer.Write((Byte)0);
            }
            else
            {
                writer.Write((Byte)255);
            }

            writer.Write(ImmediateUID);
            if (writer.BaseStream.Position != messageBuffer.Length)
            {
                throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
        }

        return new Message(new RoutingKey((Byte)Opcode.Smc, (int)SmcSubcode.TaskCommandExecute, contextKey), messageBuffer);
    }

    /// <summary>
    /// Version (4) plus the flag byte (1) plus ImmediateUID (4) gives 9 bytes.
    /// </summary>
    private Int32 getMessageDataSize()
    {
        return 0
            + 4
            + 1
            + 4;
    }

    #endregion
}
}
