using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Reply to TaskGetCallstackRequest: the object files the callstack refers to and the
    /// callstack entries, each entry naming an object file by its index in ObjectFiles. Layout:
    /// version; object file count, then per file the length-prefixed UTF-8 source file and its
    /// 64-bit hash; entry count, then per entry the object file index and the line number.
    /// </summary>
    public sealed class TaskGetCallstackResponse : IResponse
    {
        /// <summary> Constructor. </summary>
        private TaskGetCallstackResponse()
        {
        }

        /// <summary> Constructor. </summary>
        public TaskGetCallstackResponse(CallstackObjectFile[] objectFiles, CallstackEntry[] callstackEntries)
        {
            ObjectFiles = objectFiles;
            CallstackEntries = callstackEntries;
        }

        /// <summary> The object files that the callstack entries refer to. </summary>
        public CallstackObjectFile[] ObjectFiles { get; internal set; } = new CallstackObjectFile[0];

        /// <summary> The callstack entries, innermost call first. </summary>
        public CallstackEntry[] CallstackEntries { get; internal set; } = new CallstackEntry[0];

        /// <summary>
        /// Shared with TaskGetCallstackRequest. Keep both copies equal.
        /// </summary>
        internal static readonly int RequestVersion = -1423044334;

        /// <summary>Makes serialization translation from typed message to raw message</summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var messageData = new byte[getMessageDataSize()];

            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(RequestVersion);
                writer.Write(ObjectFiles.Length);
                foreach (var objectFile in ObjectFiles)
                {
                    writer.Write(objectFile.SourceFile_Length);
                    SerializationHelper.SerializeArray(objectFile.SourceFile, (serialize_value) => writer.Write(serialize_value));
                    writer.Write(objectFile.SourceFileHash);
                }
                writer.Write(CallstackEntries.Length);
                foreach (var entry in CallstackEntries)
                {
                    writer.Write(entry.ObjectFileIndex);
                    writer.Write(entry.LineNumber);
                }
                if (stream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(3, 103, contextKey), messageData);
        }

        /// <summary>Makes deserialization of bytecode to typed response</summary>
        internal static TaskGetCallstackResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 103)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new TaskGetCallstackResponse();
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                result.ObjectFiles = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => new CallstackObjectFile());
                foreach (var objectFile in result.ObjectFiles)
                {
                    objectFile.SourceFile = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
                    SerializationHelper.DeserializeArray(objectFile.SourceFile, () => reader.ReadByte());
                    objectFile.SourceFileHash = reader.ReadUInt64();
                }
                result.CallstackEntries = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => new CallstackEntry());
                foreach (var entry in result.CallstackEntries)
                {
                    entry.ObjectFileIndex = reader.ReadInt32();
                    entry.LineNumber = reader.ReadInt32();
                }

                if (stream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        private int getMessageDataSize()
        {
            int size = 4 + 4;
            foreach (var objectFile in ObjectFiles)
            {
                size += 4 + objectFile.SourceFile_Length + 8;
            }
            size += 4 + (CallstackEntries.Length * (4 + 4));
            return size;
        }
    }
}
