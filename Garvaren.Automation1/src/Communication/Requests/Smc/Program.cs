/*
 * Requests and decodes the listing of compiled object files, split into library entries and
 * program entries. The request carries only the version stamp. The response serializes each array
 * as an Int32 count followed by its entries: every entry holds a length-prefixed handle byte array
 * and an 8-byte hash, and program entries add a 4-byte task mask. getMessageDataSize walks both
 * arrays to compute the exact buffer size before ToMessage writes. CreateFrom reads the same
 * layout back, checking the routing key, the version stamp and that the whole buffer was consumed.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

#pragma warning disable SA1649 // File name match
#pragma warning disable SA1402 // File may only contain a single class

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Request with no fields; its payload is only the 4-byte version stamp.
    /// </summary>
    public sealed class ObjectFileListRequest : IRequest<ObjectFileListResponse> 
{
    /// <summary>
    /// Constructor for users to set fields.
    /// </summary>
    public ObjectFileListRequest()
    {
    }
    /// <summary>
    /// Equal to ObjectFileListResponse's value and checked first by both CreateFrom methods.
    /// </summary>
    internal static readonly int RequestVersion = -1004127943;

    #region IRequest and IResponse Implementation

    /// <summary>
    /// Validates null, opcode, subcode and version, then requires the stamp to be the whole
    /// payload.
    /// </summary>
    internal static ObjectFileListRequest CreateFrom(Message message)
    {
        if (message == null)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
        }
        
        if (message.RoutingKey.Opcode != (Byte)Opcode.Smc)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
        }

        if (message.RoutingKey.Subcode != (int)SmcSubcode.ObjectFileList)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
        }

        ObjectFileListRequest request = new ObjectFileListRequest();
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

        return request;
    }

    /// <summary>
    /// Both overloads decode the reply through ObjectFileListResponse.CreateFrom.
    /// </summary>
    ObjectFileListResponse IRequest<ObjectFileListResponse>.CreateResponse(Message message)
    {
        return ObjectFileListResponse.CreateFrom(message);
    }

    IResponse IRequest.CreateResponse(Message message)
    {
        return ObjectFileListResponse.CreateFrom(message);
    }

    /// <summary>
    /// Produces a 4-byte payload routed under the list subcode.
    /// </summary>
    Message IRequest.ToMessage(Int32 contextKey)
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

        return new Message(new RoutingKey((Byte)Opcode.Smc, (int)SmcSubcode.ObjectFileList, contextKey), messageBuffer);
    }

    private Int32 getMessageDataSize()
    {
        return 0
            + 4;
    }

    #endregion
}

/// <summary>
/// Reply to ObjectFileListRequest holding the two listings; both start as empty arrays so the
/// length properties work on an instance created through the private constructor.
/// </summary>
public sealed class ObjectFileListResponse : IResponse 
{
    /// <summary>
    /// List of object files compiled from libraries.
    /// </summary>
    public LibraryObjectFileListing[] Libraries { get; internal set; } = new LibraryObjectFileListing[0];

    /// <summary>
    /// List of object files compiled from programs.
    /// </summary>
    public ProgramObjectFileListing[] Programs { get; internal set; } = new ProgramObjectFileListing[0];

    /// <summary>
    /// Used by CreateFrom, which replaces both arrays from the message.
    /// </summary>
    private ObjectFileListResponse()
    {
    }

    /// <summary>
    /// Constructor for users to set fields.
    /// </summary>
    /// <param name="libraries">List of object files compiled from libraries.</param>
    /// <param name="programs">List of object files compiled from programs.</param>
    public ObjectFileListResponse(LibraryObjectFileListing[] libraries, ProgramObjectFileListing[] programs)
    {
        // Arrays are stored as given; ToMessage later reads their Length, so they must be non-null
        // by then.
        Libraries = libraries;
        Programs = programs;
    }
    /// <summary>
    /// Element counts written as the Int32 prefix of each section.
    /// </summary>
    internal Int32 Libraries_Length
    {
        get
        {
            return Libraries.Length;
        }
    }
    internal Int32 Programs_Length
    {
        get
        {
            return Programs.Length;
        }
    }
    internal static readonly int RequestVersion = -1004127943;

    #region IRequest and IResponse Implementation

    /// <summary>
    /// Decodes Libraries, then Programs; each section's count decides how many entries are read
    /// before the next section starts.
    /// </summary>
    internal static ObjectFileListResponse CreateFrom(Message message)
    {
        if (message == null)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
        }
        
        if (message.RoutingKey.Opcode != (Byte)Opcode.Smc)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
        }

        if (message.RoutingKey.Subcode != (int)SmcSubcode.ObjectFileList)
        {
            throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
        }

        ObjectFileListResponse response = new ObjectFileListResponse();
        using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
        {
            Int32 requestVersion = reader.ReadInt32();
            if (requestVersion != RequestVersion)
            {
                throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
            }

            // Creates the array with default-constructed entries, which the loop then fills in
            // place.
            response.Libraries = SerializationHelper.CreateArray(
            						SerializationHelper.ReadArrayLength(reader, 1),
            										() => new LibraryObjectFileListing());

            for (Int32 serialize_Libraries = 0; serialize_Libraries < response.Libraries_Length; ++serialize_Libraries)
            {
                // Each handle is read as its own length-prefixed byte array before the hash.
                response.Libraries[serialize_Libraries].ObjectFileHandle = SerializationHelper.CreateArray<Byte>(
                						SerializationHelper.ReadArrayLength(reader, 1),
                										() => 0);
                SerializationHelper.DeserializeArray(
                						response.Libraries[serialize_Libraries].ObjectFileHandle,
        										() => reader.ReadByte());
                response.Libraries[serialize_Libraries].ObjectFileHash = reader.ReadUInt64();
            }

            response.Programs = SerializationHelper.CreateArray(
            						SerializationHelper.ReadArrayLength(reader, 1),
            										() => new ProgramObjectFileListing());

            for (Int32 serialize_Programs = 0; serialize_Programs < response.Programs_Length; ++serialize_Programs)
            {
                response.Programs[serialize_Programs].ObjectFileHandle = SerializationHelper.CreateArray<Byte>(
                						SerializationHelper.ReadArrayLength(reader, 1),
                										() => 0);
                SerializationHelper.DeserializeArray(
                						response.Programs[serialize_Programs].ObjectFileHandle,
        										() => reader.ReadByte());
                // Program entries read the hash and then the task mask, one field more than
                // library entries.
                response.Programs[serialize_Programs].ObjectFileHash = reader.ReadUInt64();
                response.Programs[serialize_Programs].AssociatedTaskMask = reader.ReadUInt32();
            }

            // Ensures the two sections account for every byte after the stamp.
            if (reader.BaseStream.Position != message.Data.Length)
            {
                throw new InvalidDataException("Deserialization did not read the entire buffer.");
            }
        }

        return response;
    }

    /// <summary>
    /// Writes the stamp, then each section as a count followed by its entries, in the same field
    /// order CreateFrom reads.
    /// </summary>
    Message IResponse.ToMessage(Int32 contextKey)
    {
        Byte[] messageBuffer = new Byte[getMessageDataSize()];
        using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageBuffer)))
        {
            writer.Write(RequestVersion);
            writer.Write(Libraries_Length);
            for (Int32 serialize_Libraries = 0; serialize_Libraries < Libraries_Length; ++serialize_Libraries)
            {
                // A per-entry handle length prefix lets the reader split apart entries whose
                // handles differ in size.
                writer.Write(Libraries[serialize_Libraries].ObjectFileHandle_Length);
                SerializationHelper.SerializeArray(
                						Libraries[serialize_Libraries].ObjectFileHandle,
        										serialize_value => { writer.Write(serialize_value); });
                writer.Write(Libraries[serialize_Libraries].ObjectFileHash);
            }

            writer.Write(Programs_Length);
            for (Int32 serialize_Programs = 0; serialize_Programs < Programs_Length; ++serialize_Programs)
            {
                writer.Write(Programs[serialize_Programs].ObjectFileHandle_Length);
                SerializationHelper.SerializeArray(
                						Programs[serialize_Programs].ObjectFileHandle,
        										serialize_value => { writer.Write(serialize_value); });
                writer.Write(Programs[serialize_Programs].ObjectFileHash);
                writer.Write(Programs[serialize_Programs].AssociatedTaskMask);
            }

            // Fails if the loops wrote a different amount than getMessageDataSize summed.
            if (writer.BaseStream.Position != messageBuffer.Length)
            {
                throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
            }
        }

        return new Message(new RoutingKey((Byte)Opcode.Smc, (int)SmcSubcode.ObjectFileList, contextKey), messageBuffer);
    }

    /// <summary>
    /// Worked example: two libraries with 5- and 3-byte handles and one program with a 6-byte
    /// handle give 4 + 4 + (4+5+8) + (4+3+8) + 4 + (4+6+8+4) = 66 bytes; with both arrays empty the
    /// result is 12.
    /// </summary>
    private Int32 getMessageDataSize()
    {
        Int32 sizeBytes = 0
            + 4;
        sizeBytes += 4;
        for (Int32 serialize_Libraries = 0; serialize_Libraries < Libraries_Length; ++serialize_Libraries)
        {
            sizeBytes += 4;
            sizeBytes += Libraries[serialize_Libraries].ObjectFileHandle_Length;
            // Library entries add 8 bytes for the hash.
            sizeBytes += 8;
        }

        sizeBytes += 4;
        for (Int32 serialize_Programs = 0; serialize_Programs < Programs_Length; ++serialize_Programs)
        {
            sizeBytes += 4;
            sizeBytes += Programs[serialize_Programs].ObjectFileHandle_Length;
            sizeBytes += 8;
            // Program entries add 4 more bytes for the task mask after the 8-byte hash.
            sizeBytes += 4;
        }

        return sizeBytes;
    }

    #endregion
}
}
