/*
 * Defines request and response pairs for creating, deleting and moving directories and for
 * fetching a user file, each converted to and from a Message. A caller builds a request from
 * strings. Its ToMessage writes a version tag and then each string as UTF-8 bytes behind a 32-bit
 * byte count, into a buffer sized in advance by getMessageDataSize. The RoutingKey carries opcode
 * 4 and a subcode of its own for each pair (21 to 24). The receiver rebuilds the request with
 * CreateFrom, which checks routing, version and that every byte was used; the reply is parsed
 * through the request's CreateResponse, which hands off to the matching response's CreateFrom.
 * Only GetUserFileResponse carries data beyond its version tag.
 */
using System.IO;
using System;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.Communication.Requests.File {

/// <summary>
/// Carries a base path and a path relative to it, sent with subcode 22, and is answered by an empty
/// UserDirectoryCreateResponse.
/// </summary>
public sealed class UserDirectoryCreateRequest : IRequest<UserDirectoryCreateResponse> {
  /// <summary>
  /// Written as the first four bytes of every message and compared first on read.
  /// UserDirectoryCreateResponse holds the same value, so changing it here alone makes every reply
  /// fail with a version mismatch.
  /// </summary>
  internal static readonly int RequestVersion = -1906722854;

  #region Fields

  /// <summary>
  /// Held as UTF-8 bytes rather than strings so the wire length is fixed once at assignment. The
  /// empty default makes the length 0 and the string getter return an empty string until a value is
  /// set.
  /// </summary>
  internal byte[] RootedBaseFile { get; set; } = new byte[0];
  internal byte[] RelativePath { get; set; } = new byte[0];
  #endregion
  #region Constructors

  /// <summary>
  /// Used by CreateFrom, which fills the byte arrays directly instead of going through the string
  /// setters.
  /// </summary>
  private UserDirectoryCreateRequest() {
  }

  /// <summary>
  /// Each argument is encoded at once by Encoding.UTF8.GetBytes, which throws ArgumentNullException
  /// on null, so neither path may be null. Lengths count bytes, not characters: "é" becomes two
  /// bytes.
  /// </summary>
  public UserDirectoryCreateRequest(string rootedBaseFile, string relativePath) {
    RootedBaseFile_String = rootedBaseFile;
    RelativePath_String = relativePath;
  }

  #endregion
  #region Properties and implementation of interface methods

  /// <summary>
  /// Byte count used both for the length prefix in ToMessage and for the buffer size in
  /// getMessageDataSize, so the two agree as long as the array is not replaced between those calls.
  /// </summary>
  internal int RootedBaseFile_Length {
    get {
      return RootedBaseFile.Length;
    }
  }

  /// <summary>
  /// Decodes on every read, returning a new string each time. Bytes from the wire that are not
  /// valid UTF-8 come back as replacement characters, so the string need not encode back to the
  /// same bytes.
  /// </summary>
  public string RootedBaseFile_String {
    get {
      return System.Text.Encoding.UTF8.GetString(RootedBaseFile);
    }
    internal set {
      RootedBaseFile = System.Text.Encoding.UTF8.GetBytes(value);
    }
  }

  internal int RelativePath_Length {
    get {
      return RelativePath.Length;
    }
  }

  public string RelativePath_String {
    get {
      return System.Text.Encoding.UTF8.GetString(RelativePath);
    }
    internal set {
      RelativePath = System.Text.Encoding.UTF8.GetBytes(value);
    }
  }

  /// <summary>
  /// Checks run in this order: null message, opcode, subcode, then the version tag. Each failure
  /// throws its own ExceptionResolver exception before any path bytes are read. If the data ends
  /// early, BinaryReader throws EndOfStreamException.
  /// </summary>
  internal static UserDirectoryCreateRequest CreateFrom(Message message) {
    if (message == null) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
    }
    if (message.RoutingKey.Opcode != 4) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
    }
    if (message.RoutingKey.Subcode != 22) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
    }

    UserDirectoryCreateRequest request = new UserDirectoryCreateRequest();
    // The reader works over message.Data alone, so positions below are offsets into that array,
    // starting with the four-byte version tag.
    using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
      if (reader.ReadInt32() != UserDirectoryCreateRequest.RequestVersion) {
        throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
      }

      // The length prefix comes from the wire; a prefix larger than the remaining data is
      // refused, and a prefix of zero yields an empty array that decodes to an empty string.
      request.RootedBaseFile = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), delegate { return default(Byte); });
      // Fills the array just created with one byte per ReadByte call, leaving the reader at the
      // next length prefix.
      SerializationHelper.DeserializeArray<Byte>(request.RootedBaseFile, delegate { return reader.ReadByte(); });
      // Must follow the first field, because ToMessage writes the fields in this order with no
      // tags between them.
      request.RelativePath = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), delegate { return default(Byte); });
      SerializationHelper.DeserializeArray<Byte>(request.RelativePath, delegate { return reader.ReadByte(); });

      // Rejects trailing bytes: an 18-byte message whose fields end at offset 17 throws here, even
      // though every field parsed.
      if (reader.BaseStream.Position != message.Data.Length) {
        throw new InvalidDataException("Deserialization did not read the entire buffer.");
      }
    }

    return request;
  }

  /// <summary>
  /// Called on the original request to parse the reply, so the reply is checked against the same
  /// opcode, subcode and version.
  /// </summary>
  UserDirectoryCreateResponse IRequest<UserDirectoryCreateResponse>.CreateResponse(Message message) {
    return UserDirectoryCreateResponse.CreateFrom(message);
  }

  /// <summary>
  /// Non-generic path with the same parse as the typed one, for callers that hold only IRequest.
  /// </summary>
  IResponse IRequest.CreateResponse(Message message) {
    return UserDirectoryCreateResponse.CreateFrom(message);
  }

  /// <summary>
  /// The buffer is allocated at exactly the computed size, and a MemoryStream over a fixed array
  /// cannot grow. Writing past it throws NotSupportedException; writing short leaves the position
  /// below the length and trips the check at the end.
  /// </summary>
  Message IRequest.ToMessage(Int32 contextKey) {
    byte[] messageData = new byte[getMessageDataSize()];

    using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData))) {
      // BinaryWriter writes Int32 values in little-endian order, which matches ReadInt32 in
      // CreateFrom.
      writer.Write(UserDirectoryCreateRequest.RequestVersion);
      // The prefix is the UTF-8 byte count, the same count the reader uses to size its array.
      writer.Write(RootedBaseFile_Length);
      SerializationHelper.SerializeArray<Byte>(RootedBaseFile, delegate (Byte serialize_value) { writer.Write(serialize_value); });
      writer.Write(RelativePath_Length);
      SerializationHelper.SerializeArray<Byte>(RelativePath, delegate (Byte serialize_value) { writer.Write(serialize_value); });
      if (writer.BaseStream.Position != messageData.Length) {
        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
      }
    }

    // contextKey is copied into the routing key unchanged; CreateFrom checks only the opcode and
    // subcode, never this key.
    return new Message(new RoutingKey(4, 22, contextKey), messageData);
  }

  /// <summary>
  /// Four bytes for the version, then four for each prefix plus its bytes. With "C:" (2 bytes) and
  /// "logs" (4 bytes): 4 + 4 + 2 + 4 + 4 = 18.
  /// </summary>
  private Int32 getMessageDataSize() {
    Int32 size = sizeof(Int32);

    size += sizeof(Int32);
    size += RootedBaseFile_Length;
    size += sizeof(Int32);
    size += RelativePath_Length;
    return size;
  }

  #endregion
  #region Enums

  #endregion
}

/// <summary>
/// Reply to UserDirectoryCreateRequest whose whole payload is the version tag; receiving it
/// confirms only that a matching reply arrived.
/// </summary>
public sealed class UserDirectoryCreateResponse : IResponse {
  internal static readonly int RequestVersion = -1906722854;

  #region Fields

  #endregion
  #region Constructors

  public UserDirectoryCreateResponse() {
  }

  #endregion
  #region Properties and implementation of interface methods

  /// <summary>
  /// After the version, the position must already equal the data length. Exactly four bytes pass; a
  /// fifth byte throws InvalidDataException.
  /// </summary>
  internal static UserDirectoryCreateResponse CreateFrom(Message message) {
    if (message == null) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
    }
    if (message.RoutingKey.Opcode != 4) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
    }
    if (message.RoutingKey.Subcode != 22) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
    }

    UserDirectoryCreateResponse response = new UserDirectoryCreateResponse();
    using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
      if (reader.ReadInt32() != UserDirectoryCreateResponse.RequestVersion) {
        throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
      }

      if (reader.BaseStream.Position != message.Data.Length) {
        throw new InvalidDataException("Deserialization did not read the entire buffer.");
      }
    }

    return response;
  }

  /// <summary>
  /// Writes only the version tag into a four-byte buffer, routed with the same opcode 4 and subcode
  /// 22 as the request.
  /// </summary>
  Message IResponse.ToMessage(Int32 contextKey) {
    byte[] messageData = new byte[getMessageDataSize()];

    using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData))) {
      writer.Write(UserDirectoryCreateResponse.RequestVersion);
      if (writer.BaseStream.Position != messageData.Length) {
        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
      }
    }

    return new Message(new RoutingKey(4, 22, contextKey), messageData);
  }

  /// <summary>
  /// Fixed at four bytes, the version tag alone.
  /// </summary>
  private Int32 getMessageDataSize() {
    Int32 size = sizeof(Int32);

    return size;
  }

  #endregion
  #region Enums

  #endregion
}

/// <summary>
/// Carries a base path, a relative path and a recursion flag, sent with subcode 23. Its layout is
/// the create request's plus one trailing flag byte.
/// </summary>
public sealed class UserDirectoryDeleteRequest : IRequest<UserDirectoryDeleteResponse> {
  internal static readonly int RequestVersion = -1708461080;

  #region Fields

  internal byte[] RootedBaseFile { get; set; } = new byte[0];
  internal byte[] RelativePath { get; set; } = new byte[0];
  /// <summary>
  /// Sent as a single byte after both paths; it has no length prefix.
  /// </summary>
  public bool IsRecursive { get; internal set; }

  #endregion
  #region Constructors

  private UserDirectoryDeleteRequest() {
  }

  /// <summary>
  /// As with the other requests, null strings throw inside Encoding.UTF8.GetBytes before the flag
  /// is stored.
  /// </summary>
  public UserDirectoryDeleteRequest(string rootedBaseFile, string relativePath, bool isRecursive) {
    RootedBaseFile_String = rootedBaseFile;
    RelativePath_String = relativePath;
    IsRecursive = isRecursive;
  }

  #endregion
  #region Properties and implementation of interface methods

  internal int RootedBaseFile_Length {
    get {
      return RootedBaseFile.Length;
    }
  }

  public string RootedBaseFile_String {
    get {
      return System.Text.Encoding.UTF8.GetString(RootedBaseFile);
    }
    internal set {
      RootedBaseFile = System.Text.Encoding.UTF8.GetBytes(value);
    }
  }

  internal int RelativePath_Length {
    get {
      return RelativePath.Length;
    }
  }

  public string RelativePath_String {
    get {
      return System.Text.Encoding.UTF8.GetString(RelativePath);
    }
    internal set {
      RelativePath = System.Text.Encoding.UTF8.GetBytes(value);
    }
  }

  /// <summary>
  /// Same checks as the other requests, but the subcode must be 23. A message routed as a create
  /// request (22) is refused here even though the two share the same path layout.
  /// </summary>
  internal static UserDirectoryDeleteRequest CreateFrom(Message message) {
    if (message == null) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
    }
    if (message.RoutingKey.Opcode != 4) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
    }
    if (message.RoutingKey.Subcode != 23) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
    }

    UserDirectoryDeleteRequest request = new UserDirectoryDeleteRequest();
    using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
      if (reader.ReadInt32() != UserDirectoryDeleteRequest.RequestVersion) {
        throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
      }

      request.RootedBaseFile = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), delegate { return default(Byte); });
      SerializationHelper.DeserializeArray<Byte>(request.RootedBaseFile, delegate { return reader.ReadByte(); });
      request.RelativePath = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), delegate { return default(Byte); });
      SerializationHelper.DeserializeArray<Byte>(request.RelativePath, delegate { return reader.ReadByte(); });
      // Any nonzero byte counts as true: 1 and 255 both give true, and only 0 gives false. A
      // re-encoded request therefore always carries 255, whatever byte arrived.
      if (reader.ReadByte() == 0) {
        request.IsRecursive = false;
      } else {
        request.IsRecursive = true;
      }

      if (reader.BaseStream.Position != message.Data.Length) {
        throw new InvalidDataException("Deserialization did not read the entire buffer.");
      }
    }

    return request;
  }

  UserDirectoryDeleteResponse IRequest<UserDirectoryDeleteResponse>.CreateResponse(Message message) {
    return UserDirectoryDeleteResponse.CreateFrom(message);
  }

  IResponse IRequest.CreateResponse(Message message) {
    return UserDirectoryDeleteResponse.CreateFrom(message);
  }

  /// <summary>
  /// Field order here sets the wire layout: version, base path, relative path, flag. CreateFrom
  /// reads them back in the same order.
  /// </summary>
  Message IRequest.ToMessage(Int32 contextKey) {
    byte[] messageData = new byte[getMessageDataSize()];

    using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData))) {
      writer.Write(UserDirectoryDeleteRequest.RequestVersion);
      writer.Write(RootedBaseFile_Length);
      SerializationHelper.SerializeArray<Byte>(RootedBaseFile, delegate (Byte serialize_value) { writer.Write(serialize_value); });
      writer.Write(RelativePath_Length);
      SerializationHelper.SerializeArray<Byte>(RelativePath, delegate (Byte serialize_value) { writer.Write(serialize_value); });
      // True is written as 255 rather than 1. The reader accepts either, since it tests only for
      // zero.
      if (!IsRecursive) {
        writer.Write((byte)0);
      } else {
        writer.Write((byte)255);
      }
      if (writer.BaseStream.Position != messageData.Length) {
        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
      }
    }

    return new Message(new RoutingKey(4, 23, contextKey), messageData);
  }

  /// <summary>
  /// Adds one byte for the flag to the two prefixed paths. With "C:" and "tmp": 4 + 4 + 2 + 4 + 3 +
  /// 1 = 18.
  /// </summary>
  private Int32 getMessageDataSize() {
    Int32 size = sizeof(Int32);

    size += sizeof(Int32);
    size += RootedBaseFile_Length;
    size += sizeof(Int32);
    size += RelativePath_Length;
    size += 1;
    return size;
  }

  #endregion
  #region Enums

  #endregion
}

/// <summary>
/// Empty reply to the delete request, tied to it by subcode 23 and the shared version value.
/// </summary>
public sealed class UserDirectoryDeleteResponse : IResponse {
  internal static readonly int RequestVersion = -1708461080;

  #region Fields

  #endregion
  #region Constructors

  public UserDirectoryDeleteResponse() {
  }

  #endregion
  #region Properties and implementation of interface methods

  /// <summary>
  /// Accepts only a four-byte payload holding the delete version tag; anything longer is rejected
  /// by the position check.
  /// </summary>
  internal static UserDirectoryDeleteResponse CreateFrom(Message message) {
    if (message == null) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
    }
    if (message.RoutingKey.Opcode != 4) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
    }
    if (message.RoutingKey.Subcode != 23) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
    }

    UserDirectoryDeleteResponse response = new UserDirectoryDeleteResponse();
    using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
      if (reader.ReadInt32() != UserDirectoryDeleteResponse.RequestVersion) {
        throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
      }

      if (reader.BaseStream.Position != message.Data.Length) {
        throw new InvalidDataException("Deserialization did not read the entire buffer.");
      }
    }

    return response;
  }

  /// <summary>
  /// The reply carries no result fields, so the version tag is all that is written.
  /// </summary>
  Message IResponse.ToMessage(Int32 contextKey) {
    byte[] messageData = new byte[getMessageDataSize()];

    using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData))) {
      writer.Write(UserDirectoryDeleteResponse.RequestVersion);
      if (writer.BaseStream.Position != messageData.Length) {
        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
      }
    }

    return new Message(new RoutingKey(4, 23, contextKey), messageData);
  }

  private Int32 getMessageDataSize() {
    Int32 size = sizeof(Int32);

    return size;
  }

  #endregion
  #region Enums

  #endregion
}

/// <summary>
/// Carries a source base and relative path and a destination base and relative path, sent with
/// subcode 24.
/// </summary>
public sealed class UserDirectoryMoveRequest : IRequest<UserDirectoryMoveResponse> {
  internal static readonly int RequestVersion = 743448481;

  #region Fields

  /// <summary>
  /// All four start empty, so the private constructor yields zero-length fields until CreateFrom
  /// assigns them.
  /// </summary>
  internal byte[] RootedSourceBaseFile { get; set; } = new byte[0];
  internal byte[] RelativeSourcePath { get; set; } = new byte[0];
  internal byte[] RootedDestinationBaseFile { get; set; } = new byte[0];
  internal byte[] RelativeDestinationPath { get; set; } = new byte[0];
  #endregion
  #region Constructors

  private UserDirectoryMoveRequest() {
  }

  /// <summary>
  /// All four arguments must be non-null, because each is passed to Encoding.UTF8.GetBytes.
  /// </summary>
  public UserDirectoryMoveRequest(string rootedSourceBaseFile, string relativeSourcePath, string rootedDestinationBaseFile, string relativeDestinationPath) {
    RootedSourceBaseFile_String = rootedSourceBaseFile;
    RelativeSourcePath_String = relativeSourcePath;
    RootedDestinationBaseFile_String = rootedDestinationBaseFile;
    RelativeDestinationPath_String = relativeDestinationPath;
  }

  #endregion
  #region Properties and implementation of interface methods

  internal int RootedSourceBaseFile_Length {
    get {
      return RootedSourceBaseFile.Length;
    }
  }

  public string RootedSourceBaseFile_String {
    get {
      return System.Text.Encoding.UTF8.GetString(RootedSourceBaseFile);
    }
    internal set {
      RootedSourceBaseFile = System.Text.Encoding.UTF8.GetBytes(value);
    }
  }

  internal int RelativeSourcePath_Length {
    get {
      return RelativeSourcePath.Length;
    }
  }

  public string RelativeSourcePath_String {
    get {
      return System.Text.Encoding.UTF8.GetString(RelativeSourcePath);
    }
    internal set {
      RelativeSourcePath = System.Text.Encoding.UTF8.GetBytes(value);
    }
  }

  internal int RootedDestinationBaseFile_Length {
    get {
      return RootedDestinationBaseFile.Length;
    }
  }

  public string RootedDestinationBaseFile_String {
    get {
      return System.Text.Encoding.UTF8.GetString(RootedDestinationBaseFile);
    }
    internal set {
      RootedDestinationBaseFile = System.Text.Encoding.UTF8.GetBytes(value);
    }
  }

  internal int RelativeDestinationPath_Length {
    get {
      return RelativeDestinationPath.Length;
    }
  }

  public string RelativeDestinationPath_String {
    get {
      return System.Text.Encoding.UTF8.GetString(RelativeDestinationPath);
    }
    internal set {
      RelativeDestinationPath = System.Text.Encoding.UTF8.GetBytes(value);
    }
  }

  /// <summary>
  /// Reads four prefixed byte fields after the version: the source pair first, then the destination
  /// pair. A count that runs past the end stops the parse before the final position check.
  /// </summary>
  internal static UserDirectoryMoveRequest CreateFrom(Message message) {
    if (message == null) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
    }
    if (message.RoutingKey.Opcode != 4) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
    }
    if (message.RoutingKey.Subcode != 24) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
    }

    UserDirectoryMoveRequest request = new UserDirectoryMoveRequest();
    using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
      if (reader.ReadInt32() != UserDirectoryMoveRequest.RequestVersion) {
        throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
      }

      request.RootedSourceBaseFile = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), delegate { return default(Byte); });
      SerializationHelper.DeserializeArray<Byte>(request.RootedSourceBaseFile, delegate { return reader.ReadByte(); });
      request.RelativeSourcePath = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), delegate { return default(Byte); });
      SerializationHelper.DeserializeArray<Byte>(request.RelativeSourcePath, delegate { return reader.ReadByte(); });
      // Destination fields follow the source fields. Swapping the write order in ToMessage without
      // changing it here would swap source and destination on the receiving side.
      request.RootedDestinationBaseFile = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), delegate { return default(Byte); });
      SerializationHelper.DeserializeArray<Byte>(request.RootedDestinationBaseFile, delegate { return reader.ReadByte(); });
      request.RelativeDestinationPath = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), delegate { return default(Byte); });
      SerializationHelper.DeserializeArray<Byte>(request.RelativeDestinationPath, delegate { return reader.ReadByte(); });

      if (reader.BaseStream.Position != message.Data.Length) {
        throw new InvalidDataException("Deserialization did not read the entire buffer.");
      }
    }

    return request;
  }

  UserDirectoryMoveResponse IRequest<UserDirectoryMoveResponse>.CreateResponse(Message message) {
    return UserDirectoryMoveResponse.CreateFrom(message);
  }

  IResponse IRequest.CreateResponse(Message message) {
    return UserDirectoryMoveResponse.CreateFrom(message);
  }

  /// <summary>
  /// Writes the four fields in the same order CreateFrom reads them, each preceded by its byte
  /// count.
  /// </summary>
  Message IRequest.ToMessage(Int32 contextKey) {
    byte[] messageData = new byte[getMessageDataSize()];

    using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData))) {
      writer.Write(UserDirectoryMoveRequest.RequestVersion);
      writer.Write(RootedSourceBaseFile_Length);
      SerializationHelper.SerializeArray<Byte>(RootedSourceBaseFile, delegate (Byte serialize_value) { writer.Write(serialize_value); });
      writer.Write(RelativeSourcePath_Length);
      SerializationHelper.SerializeArray<Byte>(RelativeSourcePath, delegate (Byte serialize_value) { writer.Write(serialize_value); });
      writer.Write(RootedDestinationBaseFile_Length);
      SerializationHelper.SerializeArray<Byte>(RootedDestinationBaseFile, delegate (Byte serialize_value) { writer.Write(serialize_value); });
      writer.Write(RelativeDestinationPath_Length);
      SerializationHelper.SerializeArray<Byte>(RelativeDestinationPath, delegate (Byte serialize_value) { writer.Write(serialize_value); });
      if (writer.BaseStream.Position != messageData.Length) {
        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
      }
    }

    return new Message(new RoutingKey(4, 24, contextKey), messageData);
  }

  /// <summary>
  /// Four prefixed fields after the version. With four one-byte paths: 4 + 4 × (4 + 1) = 24.
  /// </summary>
  private Int32 getMessageDataSize() {
    Int32 size = sizeof(Int32);

    size += sizeof(Int32);
    size += RootedSourceBaseFile_Length;
    size += sizeof(Int32);
    size += RelativeSourcePath_Length;
    size += sizeof(Int32);
    size += RootedDestinationBaseFile_Length;
    size += sizeof(Int32);
    size += RelativeDestinationPath_Length;
    return size;
  }

  #endregion
  #region Enums

  #endregion
}

/// <summary>
/// Empty reply to the move request, routed with subcode 24.
/// </summary>
public sealed class UserDirectoryMoveResponse : IResponse {
  internal static readonly int RequestVersion = 743448481;

  #region Fields

  #endregion
  #region Constructors

  public UserDirectoryMoveResponse() {
  }

  #endregion
  #region Properties and implementation of interface methods

  /// <summary>
  /// Same check as the other empty replies: the version must match 743448481 and nothing may follow
  /// it.
  /// </summary>
  internal static UserDirectoryMoveResponse CreateFrom(Message message) {
    if (message == null) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
    }
    if (message.RoutingKey.Opcode != 4) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
    }
    if (message.RoutingKey.Subcode != 24) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
    }

    UserDirectoryMoveResponse response = new UserDirectoryMoveResponse();
    using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
      if (reader.ReadInt32() != UserDirectoryMoveResponse.RequestVersion) {
        throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
      }

      if (reader.BaseStream.Position != message.Data.Length) {
        throw new InvalidDataException("Deserialization did not read the entire buffer.");
      }
    }

    return response;
  }

  /// <summary>
  /// Writes the four-byte version tag only; the routing key echoes the request's opcode and
  /// subcode.
  /// </summary>
  Message IResponse.ToMessage(Int32 contextKey) {
    byte[] messageData = new byte[getMessageDataSize()];

    using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData))) {
      writer.Write(UserDirectoryMoveResponse.RequestVersion);
      if (writer.BaseStream.Position != messageData.Length) {
        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
      }
    }

    return new Message(new RoutingKey(4, 24, contextKey), messageData);
  }

  private Int32 getMessageDataSize() {
    Int32 size = sizeof(Int32);

    return size;
  }

  #endregion
  #region Enums

  #endregion
}

/// <summary>
/// Names a file by base path and relative path, sent with subcode 21. The answer,
/// GetUserFileResponse, returns the file's rooted path and content.
/// </summary>
public sealed class GetUserFileRequest : IRequest<GetUserFileResponse> {
  internal static readonly int RequestVersion = 179417907;

  #region Fields

  internal byte[] RootedBaseFile { get; set; } = new byte[0];
  internal byte[] RelativePath { get; set; } = new byte[0];
  #endregion
  #region Constructors

  private GetUserFileRequest() {
  }

  /// <summary>
  /// Stores both strings as UTF-8 bytes, so the lengths used in getMessageDataSize are known from
  /// this point on.
  /// </summary>
  public GetUserFileRequest(string rootedBaseFile, string relativePath) {
    RootedBaseFile_String = rootedBaseFile;
    RelativePath_String = relativePath;
  }

  #endregion
  #region Properties and implementation of interface methods

  internal int RootedBaseFile_Length {
    get {
      return RootedBaseFile.Length;
    }
  }

  public string RootedBaseFile_String {
    get {
      return System.Text.Encoding.UTF8.GetString(RootedBaseFile);
    }
    internal set {
      RootedBaseFile = System.Text.Encoding.UTF8.GetBytes(value);
    }
  }

  internal int RelativePath_Length {
    get {
      return RelativePath.Length;
    }
  }

  public string RelativePath_String {
    get {
      return System.Text.Encoding.UTF8.GetString(RelativePath);
    }
    internal set {
      RelativePath = System.Text.Encoding.UTF8.GetBytes(value);
    }
  }

  /// <summary>
  /// Same parse as UserDirectoryCreateRequest, differing only in subcode 21 and its own version
  /// value.
  /// </summary>
  internal static GetUserFileRequest CreateFrom(Message message) {
    if (message == null) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
    }
    if (message.RoutingKey.Opcode != 4) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
    }
    if (message.RoutingKey.Subcode != 21) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
    }

    GetUserFileRequest request = new GetUserFileRequest();
    using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
      if (reader.ReadInt32() != GetUserFileRequest.RequestVersion) {
        throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
      }

      request.RootedBaseFile = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), delegate { return default(Byte); });
      SerializationHelper.DeserializeArray<Byte>(request.RootedBaseFile, delegate { return reader.ReadByte(); });
      request.RelativePath = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), delegate { return default(Byte); });
      SerializationHelper.DeserializeArray<Byte>(request.RelativePath, delegate { return reader.ReadByte(); });

      if (reader.BaseStream.Position != message.Data.Length) {
        throw new InvalidDataException("Deserialization did not read the entire buffer.");
      }
    }

    return request;
  }

  GetUserFileResponse IRequest<GetUserFileResponse>.CreateResponse(Message message) {
    return GetUserFileResponse.CreateFrom(message);
  }

  IResponse IRequest.CreateResponse(Message message) {
    return GetUserFileResponse.CreateFrom(message);
  }

  /// <summary>
  /// Layout: version, base path count and bytes, then relative path count and bytes.
  /// </summary>
  Message IRequest.ToMessage(Int32 contextKey) {
    byte[] messageData = new byte[getMessageDataSize()];

    using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData))) {
      writer.Write(GetUserFileRequest.RequestVersion);
      writer.Write(RootedBaseFile_Length);
      SerializationHelper.SerializeArray<Byte>(RootedBaseFile, delegate (Byte serialize_value) { writer.Write(serialize_value); });
      writer.Write(RelativePath_Length);
      SerializationHelper.SerializeArray<Byte>(RelativePath, delegate (Byte serialize_value) { writer.Write(serialize_value); });
      if (writer.BaseStream.Position != messageData.Length) {
        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
      }
    }

    return new Message(new RoutingKey(4, 21, contextKey), messageData);
  }

  /// <summary>
  /// With "D:" and "a.txt": 4 + 4 + 2 + 4 + 5 = 19.
  /// </summary>
  private Int32 getMessageDataSize() {
    Int32 size = sizeof(Int32);

    size += sizeof(Int32);
    size += RootedBaseFile_Length;
    size += sizeof(Int32);
    size += RelativePath_Length;
    return size;
  }

  #endregion
  #region Enums

  #endregion
}

/// <summary>
/// Carries a UserFile back to the caller, holding a rooted path and the raw content bytes, each
/// prefixed with its byte count.
/// </summary>
public sealed class GetUserFileResponse : IResponse {
  internal static readonly int RequestVersion = 179417907;

  #region Fields

  /// <summary>
  /// Starts as a fresh UserFile so CreateFrom can assign RootedPath and Content on it directly.
  /// </summary>
  public UserFile UserFile { get; internal set; } = new UserFile();
  #endregion
  #region Constructors

  /// <summary>
  /// Keeps the default UserFile for CreateFrom to fill.
  /// </summary>
  private GetUserFileResponse() {
  }

  /// <summary>
  /// The given instance is stored as is, not copied. It must be non-null before ToMessage, because
  /// getMessageDataSize reads its lengths.
  /// </summary>
  public GetUserFileResponse(UserFile userFile) {
    this.UserFile = userFile;
  }

  #endregion
  #region Properties and implementation of interface methods

  /// <summary>
  /// Same routing and version checks as the request, then two prefixed byte fields read into the
  /// UserFile.
  /// </summary>
  internal static GetUserFileResponse CreateFrom(Message message) {
    if (message == null) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
    }
    if (message.RoutingKey.Opcode != 4) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
    }
    if (message.RoutingKey.Subcode != 21) {
      throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
    }

    GetUserFileResponse response = new GetUserFileResponse();
    using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
      if (reader.ReadInt32() != GetUserFileResponse.RequestVersion) {
        throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
      }

      // Both the path and the content are sized from the prefixes in the message, so a large
      // content count allocates that much before its bytes are read.
      response.UserFile.RootedPath = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), delegate { return default(Byte); });
      SerializationHelper.DeserializeArray<Byte>(response.UserFile.RootedPath, delegate { return reader.ReadByte(); });
      response.UserFile.Content = SerializationHelper.CreateArray<Byte>(SerializationHelper.ReadArrayLength(reader, 1), delegate { return default(Byte); });
      SerializationHelper.DeserializeArray<Byte>(response.UserFile.Content, delegate { return reader.ReadByte(); });

      if (reader.BaseStream.Position != message.Data.Length) {
        throw new InvalidDataException("Deserialization did not read the entire buffer.");
      }
    }

    return response;
  }

  /// <summary>
  /// Writes the path and the content in the same order CreateFrom reads them; Content is sent raw,
  /// not decoded as text.
  /// </summary>
  Message IResponse.ToMessage(Int32 contextKey) {
    byte[] messageData = new byte[getMessageDataSize()];

    using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData))) {
      writer.Write(GetUserFileResponse.RequestVersion);
      writer.Write(UserFile.RootedPath_Length);
      SerializationHelper.SerializeArray<Byte>(UserFile.RootedPath, delegate (Byte serialize_value) { writer.Write(serialize_value); });
      writer.Write(UserFile.Content_Length);
      SerializationHelper.SerializeArray<Byte>(UserFile.Content, delegate (Byte serialize_value) { writer.Write(serialize_value); });
      if (writer.BaseStream.Position != messageData.Length) {
        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
      }
    }

    return new Message(new RoutingKey(4, 21, contextKey), messageData);
  }

  /// <summary>
  /// A 10-byte rooted path and 100 bytes of content give 4 + 4 + 10 + 4 + 100 = 122.
  /// </summary>
  private Int32 getMessageDataSize() {
    Int32 size = sizeof(Int32);

    size += sizeof(Int32);
    size += UserFile.RootedPath_Length;
    size += sizeof(Int32);
    size += UserFile.Content_Length;
    return size;
  }

  #endregion
  #region Enums

  #endregion
}

}
