/*
 * Carries breakpoint add and delete commands for a source file and task as length-checked binary
 * messages, each with a matching empty acknowledgement. A caller builds a request with the public
 * constructor and calls ToMessage. ToMessage sizes a buffer with getMessageDataSize, writes the
 * fields in a fixed order and routes the result under the Smc opcode and the command's subcode.
 * The receiving side rebuilds the request through CreateFrom, which validates the routing key and
 * version stamp and reads the same fields back in the same order. Replies travel the same way
 * through each response's ToMessage and CreateFrom, reached through the request's CreateResponse.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

#pragma warning disable SA1649 // File name match
#pragma warning disable SA1402 // File may only contain a single class

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Add-breakpoint request whose payload is the version stamp, an Int32 byte count, the UTF-8
    /// path bytes, then TaskIndex and LineNumber as 4-byte unsigned values.
    /// </summary>
    public sealed class ObjectFileAddBreakpointRequest : IRequest<ObjectFileAddBreakpointResponse> 
{
    /// <summary>
    /// UTF-8 bytes of the path as they travel on the wire; SourceFile_String reads and writes this
    /// array, so the two always agree.
    /// </summary>
    internal Byte[] SourceFile { get; set; } = new Byte[0];

    /// <summary>
    /// Used by CreateFrom, which fills every property from the message after construction.
    /// </summary>
    private ObjectFileAddBreakpointRequest()
    {
    }

    /// <summary>
    /// Constructor for users to set fields.
    /// </summary>
    /// <param name="sourceFile">Path of file to add breakpoint at.</param>
    /// <param name="taskIndex">The corresponding task the breakpoint should be added at.</param>
    /// <param name="lineNumber">The line number to add the breakpoint at.</param>
    public ObjectFileAddBreakpointRequest(string sourceFile, uint taskIndex, uint lineNumber)
    {
        // Goes through the setter so the path is stored as UTF-8 bytes; a null path makes
        // Encoding.GetBytes throw ArgumentNullException here.
        SourceFile_String = sourceFile;
        TaskIndex = taskIndex;
        LineNumber = lineNumber;
    }
    /// <summary>
    /// Counts encoded bytes, not characters: "é" is one character but two UTF-8 bytes, and this
    /// byte count is what both the length prefix and the size calculation use.
    /// </summary>
    internal Int32 SourceFile_Length
    {
        get
        {
            return SourceFile.Length;
        }
    }

    /// <summary>
    /// Path of file to add breakpoint at.
    /// </summary>
    public string SourceFile_String
    {
        get
        {
            // Decodes on every read, so each call builds a new string from the current bytes.
            return System.Text.Encoding.UTF8.GetString(SourceFile);
        }

        internal set
        {
            SourceFile = System.Text.Encoding.UTF8.GetBytes(value);
        }
    }

    /// <summary>
    /// The corresponding task the breakpoint should be added at.
    /// </summary>
    public uint TaskIndex { get; internal set; }

    /// <summary>
    /// The line number to add the breakpoint at.
    /// </summary>
    public uint LineNumber { get; internal set; }
    /// <summary>
    /// Written first in every payload and equal to ObjectFileAddBreakpointResponse's value;
    /// CreateFrom on either side rejects a message whose first Int32 differs.
    /// </summary>
    internal static readonly int RequestVersion = -1086797522;

    #region IRequest and IResponse Implementation

    /// <summary>
    /// Rebuilds a request from a received message, throwing before any field is read if the message
    /// is null or routed to another opcode or subcode.
    /// </summary>
    internal static ObjectFileAddBreakpointRequest CreateFrom(Message message)
    {
        if (message == null)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
        }
        
        if (message.RoutingKey.Opcode != (Byte)Opcode.Smc)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
        }

        if (message.RoutingKey.Subcode != (int)SmcSubcode.ObjectFileAddBreakpoint)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
        }

        ObjectFileAddBreakpointRequest request = new ObjectFileAddBreakpointRequest();
        // message.Data is read as is, so the reader sees exactly the bytes the sender's ToMessage
        // produced.
        using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
        {
            Int32 requestVersion = reader.ReadInt32();
            if (requestVersion != RequestVersion)
            {
                throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

            // Allocates the path array from the length prefix, then the next call fills it byte by
            // byte from the stream.
            request.SourceFile = SerializationHelper.CreateArray<Byte>(
                						SerializationHelper.ReadArrayLength(reader, 1),
										() => 0);
			SerializationHelper.DeserializeArray(
                						request.SourceFile,
        								() => reader.ReadByte());

            // Must follow the path bytes, matching the write order in ToMessage; swapping these
            // two reads would silently exchange task and line.
            request.TaskIndex = reader.ReadUInt32();
            request.LineNumber = reader.ReadUInt32();

            // Rejects trailing bytes, so a payload longer than the fields it declares is treated
            // as invalid rather than ignored.
            if (reader.BaseStream.Position != message.Data.Length)
            {
                throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }
        }

        return request;
    }

    /// <summary>
    /// Both CreateResponse overloads parse the reply with the response type's CreateFrom, so a
    /// reply routed under a different subcode is rejected.
    /// </summary>
    ObjectFileAddBreakpointResponse IRequest<ObjectFileAddBreakpointResponse>.CreateResponse(Message message)
    {
        return ObjectFileAddBreakpointResponse.CreateFrom(message);
    }

    IResponse IRequest.CreateResponse(Message message)
    {
        return ObjectFileAddBreakpointResponse.CreateFrom(message);
    }

    /// <summary>
    /// Serializes into a buffer sized exactly by getMessageDataSize; contextKey is passed through
    /// into the routing key unchanged.
    /// </summary>
    Message IRequest.ToMessage(Int32 contextKey)
    {
        Byte[] messageBuffer = new Byte[getMessageDataSize()];
        using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageBuffer)))
        {
            writer.Write(RequestVersion);
            // The length prefix tells the reader how many path bytes come before TaskIndex.
            writer.Write(SourceFile_Length);
            SerializationHelper.SerializeArray(
                						SourceFile,
        								serialize_value => { writer.Write(serialize_value); });
            writer.Write(TaskIndex);
            writer.Write(LineNumber);
            // Catches any drift between the fields written here and the sizes summed in
            // getMessageDataSize.
            if (writer.BaseStream.Position != messageBuffer.Length)
            {
                throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
        }

        return new Message(new RoutingKey((Byte)Opcode.Smc, (int)SmcSubcode.ObjectFileAddBreakpoint, contextKey), messageBuffer);
    }

    private Int32 getMessageDataSize()
    {
        // Worked example: a 10-byte path gives 4 (version) + 4 (length prefix) + 10 + 4
        // (TaskIndex) + 4 (LineNumber) = 26 bytes; an empty path gives 16.
        Int32 sizeBytes = 0
            + 4
            + 4;

        // .SourceFile
        sizeBytes += SourceFile_Length;

        // .TaskIndex
        sizeBytes += 4;

        // .LineNumber
        sizeBytes += 4;

        return sizeBytes;
    }

    #endregion
}

/// <summary>
/// Acknowledgement for the add request; it carries no fields, so its payload is only the 4-byte
/// version stamp.
/// </summary>
public sealed class ObjectFileAddBreakpointResponse : IResponse 
{
    /// <summary>
    /// Constructor for users to set fields.
    /// </summary>
    public ObjectFileAddBreakpointResponse()
    {
    }
    /// <summary>
    /// Same value as the request's RequestVersion, so both halves of the exchange are stamped
    /// alike.
    /// </summary>
    internal static readonly int RequestVersion = -1086797522;

    #region IRequest and IResponse Implementation

    /// <summary>
    /// Applies the same routing-key and version checks as the request, then requires the stamp to
    /// be the only content.
    /// </summary>
    internal static ObjectFileAddBreakpointResponse CreateFrom(Message message)
    {
        if (message == null)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
        }
        
        if (message.RoutingKey.Opcode != (Byte)Opcode.Smc)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
        }

        if (message.RoutingKey.Subcode != (int)SmcSubcode.ObjectFileAddBreakpoint)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
        }

        ObjectFileAddBreakpointResponse response = new ObjectFileAddBreakpointResponse();
        using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
        {
            Int32 requestVersion = reader.ReadInt32();
            if (requestVersion != RequestVersion)
            {
                throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

            // Any byte after the stamp makes the reply invalid.
            if (reader.BaseStream.Position != message.Data.Length)
            {
                throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }
        }

        return response;
    }

    /// <summary>
    /// Produces a 4-byte payload routed under the same subcode as the add request.
    /// </summary>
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

        return new Message(new RoutingKey((Byte)Opcode.Smc, (int)SmcSubcode.ObjectFileAddBreakpoint, contextKey), messageBuffer);
    }

    private Int32 getMessageDataSize()
    {
        return 0
            + 4;
    }

    #endregion
}

    /// <summary>
    /// Delete-breakpoint request whose layout, sizing and checks match the add request field for
    /// field, differing only in subcode and version stamp.
    /// </summary>
    public sealed class ObjectFileDeleteBreakpointRequest : IRequest<ObjectFileDeleteBreakpointResponse> 
{
    internal Byte[] SourceFile { get; set; } = new Byte[0];

    private ObjectFileDeleteBreakpointRequest()
    {
    }

    /// <summary>
    /// Constructor for users to set fields.
    /// </summary>
    /// <param name="sourceFile">Path of file to delete breakpoint from.</param>
    /// <param name="taskIndex">The corresponding task the breakpoint should be deleted from.</param>
    /// <param name="lineNumber">The line number the breakpoint should be deleted from.</param>
    public ObjectFileDeleteBreakpointRequest(string sourceFile, uint taskIndex, uint lineNumber)
    {
        SourceFile_String = sourceFile;
        TaskIndex = taskIndex;
        LineNumber = lineNumber;
    }
    internal Int32 SourceFile_Length
    {
        get
        {
            return SourceFile.Length;
        }
    }

    /// <summary>
    /// Path of file to delete breakpoint from.
    /// </summary>
    public string SourceFile_String
    {
        get
        {
            return System.Text.Encoding.UTF8.GetString(SourceFile);
        }

        internal set
        {
            SourceFile = System.Text.Encoding.UTF8.GetBytes(value);
        }
    }

    /// <summary>
    /// The corresponding task the breakpoint should be deleted from.
    /// </summary>
    public uint TaskIndex { get; internal set; }

    /// <summary>
    /// The line number the breakpoint should be deleted from.
    /// </summary>
    public uint LineNumber { get; internal set; }
    /// <summary>
    /// Differs from the add request's stamp, so a delete payload also fails the add request's
    /// version check.
    /// </summary>
    internal static readonly int RequestVersion = -1326759233;

    #region IRequest and IResponse Implementation

    /// <summary>
    /// Reads the path, then TaskIndex, then LineNumber, in the order the delete request's ToMessage
    /// writes them.
    /// </summary>
    internal static ObjectFileDeleteBreakpointRequest CreateFrom(Message message)
    {
        if (message == null)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
        }
        
        if (message.RoutingKey.Opcode != (Byte)Opcode.Smc)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
        }

        if (message.RoutingKey.Subcode != (int)SmcSubcode.ObjectFileDeleteBreakpoint)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
        }

        ObjectFileDeleteBreakpointRequest request = new ObjectFileDeleteBreakpointRequest();
        using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
        {
            Int32 requestVersion = reader.ReadInt32();
            if (requestVersion != RequestVersion)
            {
                throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

            request.SourceFile = SerializationHelper.CreateArray<Byte>(
                						SerializationHelper.ReadArrayLength(reader, 1),
										() => 0);
			SerializationHelper.DeserializeArray(
                						request.SourceFile,
        								() => reader.ReadByte());

            request.TaskIndex = reader.ReadUInt32();
            request.LineNumber = reader.ReadUInt32();

            if (reader.BaseStream.Position != message.Data.Length)
            {
                throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }
        }

        return request;
    }

    ObjectFileDeleteBreakpointResponse IRequest<ObjectFileDeleteBreakpointResponse>.CreateResponse(Message message)
    {
        return ObjectFileDeleteBreakpointResponse.CreateFrom(message);
    }

    IResponse IRequest.CreateResponse(Message message)
    {
        return ObjectFileDeleteBreakpointResponse.CreateFrom(message);
    }

    /// <summary>
    /// Writes the same sequence as the add request, routed under the delete subcode.
    /// </summary>
    Message IRequest.ToMessage(Int32 contextKey)
    {
        Byte[] messageBuffer = new Byte[getMessageDataSize()];
        using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageBuffer)))
        {
            writer.Write(RequestVersion);
            writer.Write(SourceFile_Length);
            SerializationHelper.SerializeArray(
                						SourceFile,
        								serialize_value => { writer.Write(serialize_value); });
            writer.Write(TaskIndex);
            writer.Write(LineNumber);
            if (writer.BaseStream.Position != messageBuffer.Length)
            {
                throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
        }

        return new Message(new RoutingKey((Byte)Opcode.Smc, (int)SmcSubcode.ObjectFileDeleteBreakpoint, contextKey), messageBuffer);
    }

    /// <summary>
    /// Same total as the add request: 16 bytes plus the UTF-8 length of the path.
    /// </summary>
    private Int32 getMessageDataSize()
    {
        Int32 sizeBytes = 0
            + 4
            + 4;

        // .SourceFile
        sizeBytes += SourceFile_Length;

        // .TaskIndex
        sizeBytes += 4;

        // .LineNumber
        sizeBytes += 4;

        return sizeBytes;
    }

    #endregion
}

/// <summary>
/// Empty acknowledgement for the delete request, holding only the version stamp.
/// </summary>
public sealed class ObjectFileDeleteBreakpointResponse : IResponse 
{
    /// <summary>
    /// Constructor for users to set fields.
    /// </summary>
    public ObjectFileDeleteBreakpointResponse()
    {
    }
    internal static readonly int RequestVersion = -1326759233;

    #region IRequest and IResponse Implementation

    /// <summary>
    /// Accepts only a 4-byte payload whose stamp matches and whose routing key names the delete
    /// subcode.
    /// </summary>
    internal static ObjectFileDeleteBreakpointResponse CreateFrom(Message message)
    {
        if (message == null)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
        }
        
        if (message.RoutingKey.Opcode != (Byte)Opcode.Smc)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
        }

        if (message.RoutingKey.Subcode != (int)SmcSubcode.ObjectFileDeleteBreakpoint)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
        }

        ObjectFileDeleteBreakpointResponse response = new ObjectFileDeleteBreakpointResponse();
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

        return new Message(new RoutingKey((Byte)Opcode.Smc, (int)SmcSubcode.ObjectFileDeleteBreakpoint, contextKey), messageBuffer);
    }

    private Int32 getMessageDataSize()
    {
        return 0
            + 4;
    }

    #endregion
}
}
