/*
 * Defines the request and reply message pairs for the controller's stopwatch query and statistics
 * reset, object-file memory reads, breakpoint deletion by source file or by task, and the task
 * callstack request. Each type writes its fields into a byte buffer whose size is computed in
 * advance. The buffer starts with a version constant and is tagged with a routing key built from
 * opcode 3, a per-operation subcode and the caller's context key. CreateFrom reverses this after
 * checking opcode, subcode and version, and after checking that every byte was consumed. A
 * request's CreateResponse passes the reply message to its paired response's CreateFrom, so both
 * sides must agree on routing key, version and field order.
 */
using System;
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary> Gets a collection of the various stopwatches maintained by the controller. </summary>
    public sealed class InfoGetStopwatchesRequest : IRequest<InfoGetStopwatchesResponse>
    {
        /// <summary> Constructor. </summary>
        public InfoGetStopwatchesRequest()
        {
        }
        
        #region Translation

        /// <summary>
        /// Written as the first four bytes of the request and checked by CreateFrom against the
        /// incoming message's leading Int32, so sender and receiver must be built with the same
        /// value. InfoGetStopwatchesResponse holds the identical constant.
        /// </summary>
        internal static readonly int RequestVersion = 586903275;

        /// <summary>Makes serialization translation from typed message to raw message</summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // The size comes from getMessageDataSize before anything is written. The MemoryStream
            // wraps this fixed array and cannot grow, so a write past the end throws instead of
            // enlarging the buffer.
            var messageData = new byte[getMessageDataSize()];

            // The stopwatch query has no fields, so the only content written here is the four-byte
            // version.
            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                    // Write request version.
                    writer.Write(RequestVersion);
                    // Catches the opposite mismatch: a write sequence shorter than the computed
                    // size would leave trailing zero bytes. The receiving CreateFrom would reject
                    // those bytes through its own full-read check.
                    if (stream.Position != messageData.Length)
                    {
                        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                    }
            }
            // Opcode 3 with subcode 98 marks this operation. The caller's context key is handed to
            // RoutingKey unchanged, alongside the fixed codes.
            return new Message(new RoutingKey(3, 98, contextKey), messageData);
        }

        /// <summary>Makes deserialization of bytecode to typed request</summary>
        internal static InfoGetStopwatchesRequest CreateFrom(Message message)
        {
            // The null, opcode and subcode checks all run before Data is touched, so a message
            // meant for another operation fails here instead of being parsed with the wrong
            // layout.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Opcode 3 is shared by every type here, so on its own it does not identify the
            // operation; the subcode check that follows does.
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 98)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // There are no fields to fill, so the object is created before parsing and returned
            // unchanged once the version and length checks pass.
            var result = new InfoGetStopwatchesRequest();
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                // Read request version.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // A payload longer than four bytes is rejected even when the version matches,
                // because any extra bytes mean the sender used a different layout.
                if (stream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        #endregion
        #region Interfaces

        /// <summary>
        /// Replies are decoded by the response's CreateFrom, which repeats the opcode 3 / subcode
        /// 98, version and full-read checks on the reply message.
        /// </summary>
        InfoGetStopwatchesResponse IRequest<InfoGetStopwatchesResponse>.CreateResponse(Message message)
        {
            return InfoGetStopwatchesResponse.CreateFrom(message);
        }

        /// <summary>
        /// The non-generic interface path builds the same response object and returns it typed only
        /// as IResponse.
        /// </summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return InfoGetStopwatchesResponse.CreateFrom(message);
        }
        #endregion
        
        /// <summary>
        /// Four bytes for the Int32 version and nothing else. This must stay in step with the
        /// writes in ToMessage, or the position check there throws.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4 + 0;
        }
    }

    /// <summary> Gets a collection of the various stopwatches maintained by the controller. </summary>
    public sealed class InfoGetStopwatchesResponse : IResponse
    {
        /// <summary> Constructor. </summary>
		private InfoGetStopwatchesResponse() {}

        /// <summary> Constructor. </summary>
		public InfoGetStopwatchesResponse(StopwatchValues[] stopwatches)
		{
			// The array reference is stored as given, replacing the empty default. With a null
			// argument, Stopwatches_Length throws a NullReferenceException when the message is
			// built.
			Stopwatches = stopwatches;
		}
        #region Supplemental
		
        /// <summary> Stopwatches values [<see cref="Stopwatches_Length"/>] </summary>
        public StopwatchValues[] Stopwatches { get; internal set; } = new StopwatchValues[0];
        /// <summary> Array length for <see cref="Stopwatches"/> </summary>
        internal int Stopwatches_Length => Stopwatches.Length;
        #endregion
 
        #region Translation

        /// <summary>
        /// Same value as the request's constant, so a reply is accepted only from a peer using the
        /// same protocol revision.
        /// </summary>
        internal static readonly int RequestVersion = 586903275;

        /// <summary>Makes serialization translation from typed message to raw message</summary>
        Message IResponse.ToMessage(int contextKey)
        {
            // The size depends on Stopwatches.Length, so the array must not be replaced between
            // this call and the writes below.
            var messageData = new byte[getMessageDataSize()];

            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                    // Write request version.
                    writer.Write(RequestVersion);
                    // The count goes ahead of the elements so the reader can allocate the array
                    // before reading them. An empty array still writes a four-byte zero here.
                    writer.Write(Stopwatches_Length);
                // Each element writes four consecutive values in the fixed order Max, Min,
                // Average, Last. CreateFrom reads them back in the same order with ReadInt32, so
                // reordering one side without the other swaps values between fields.
                for (int outer = 0; outer < Stopwatches_Length; ++outer)
                {
                    writer.Write(Stopwatches[outer].Max);
                    writer.Write(Stopwatches[outer].Min);
                    writer.Write(Stopwatches[outer].Average);
                    writer.Write(Stopwatches[outer].Last);
                }
                // Both size errors surface as exceptions: overfilling the buffer throws from the
                // stream, and underfilling throws here.
                if (stream.Position != messageData.Length)
                    {
                        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                    }
            }
            // Uses the same routing codes as the request (3, 98), which are what CreateFrom checks
            // when the requesting side decodes this reply.
            return new Message(new RoutingKey(3, 98, contextKey), messageData);
        }

        /// <summary>Makes deserialization of bytecode to typed request</summary>
        internal static InfoGetStopwatchesResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 98)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The private parameterless constructor leaves Stopwatches as the empty default until
            // the array read from the message replaces it.
            var result = new InfoGetStopwatchesResponse();
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                // Read request version.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
				
				// Process: Stopwatches
                result.Stopwatches = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => { return new StopwatchValues(); });
				// The factory fills every slot before this loop, so each index already holds a
				// StopwatchValues whose fields are set in place. With a count of zero the loop is
				// skipped and the response keeps an empty array.
				for (int outer = 0; outer < result.Stopwatches_Length; ++outer)
				{
					 result.Stopwatches[outer].Max = reader.ReadInt32();
					 result.Stopwatches[outer].Min = reader.ReadInt32();
					 result.Stopwatches[outer].Average = reader.ReadInt32();
					 result.Stopwatches[outer].Last = reader.ReadInt32();
				}

                // A payload cut short throws EndOfStreamException from the reader before this
                // point. This check covers the other case: bytes left over after the last
                // stopwatch.
                if (stream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        #endregion
        
        /// <summary>
        /// Worked example: two stopwatches give 4 (version) + 4 (count) + 2 × 16 = 40 bytes, and an
        /// empty array gives 8.
        /// </summary>
        private int getMessageDataSize()
        {
            // X = size of request + version
            int x = 4 + 4;
            // Counts 16 bytes per element, matching the four fields written in ToMessage.
            for (int outer = 0; outer < Stopwatches_Length; ++outer)
            {
                x += 4;// Stopwatches[].Max
                x += 4;// Stopwatches[].Min
                x += 4;// Stopwatches[].Average
                x += 4;// Stopwatches[].Last
            }
            return x;
        }
    }

    /// <summary> Resets internal stopwatches and fault statistics. </summary>
    public sealed class InfoResetRequest : IRequest<InfoResetResponse>
    {
        /// <summary> Constructor. </summary>
        public InfoResetRequest()
        {
        }
        
        #region Translation

        /// <summary>
        /// The reset pair has its own version constant, held identically by InfoResetResponse.
        /// </summary>
        internal static readonly int RequestVersion = -688242530;

        /// <summary>Makes serialization translation from typed message to raw message</summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var messageData = new byte[getMessageDataSize()];

            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                    // Write request version.
                    writer.Write(RequestVersion);
                    if (stream.Position != messageData.Length)
                    {
                        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                    }
            }
            // Subcode 99 separates a reset from the stopwatch query. Both have the same four-byte,
            // version-only payload, so the routing key and version constant are all that tell them
            // apart.
            return new Message(new RoutingKey(3, 99, contextKey), messageData);
        }

        /// <summary>Makes deserialization of bytecode to typed request</summary>
        internal static InfoResetRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            // Without this check, a stopwatch query message with a matching version would decode
            // as a reset, since the payload shapes are the same.
            if (message.RoutingKey.Subcode != 99)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new InfoResetRequest();
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                // Read request version.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (stream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        #endregion
        #region Interfaces

        InfoResetResponse IRequest<InfoResetResponse>.CreateResponse(Message message)
        {
            return InfoResetResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return InfoResetResponse.CreateFrom(message);
        }
        #endregion
        
        /// <summary>
        /// Version only; the reset request carries no parameters.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4 + 0;
        }
    }

    /// <summary> Resets internal stopwatches and fault statistics. </summary>
    public sealed class InfoResetResponse : IResponse
    {
        /// <summary> Constructor. </summary>
		public InfoResetResponse() {}
        #region Supplemental
		
        #endregion
 
        #region Translation

        /// <summary>
        /// Matches the reset request's constant. The reply has no fields, so decoding it only
        /// confirms routing key, version and length.
        /// </summary>
        internal static readonly int RequestVersion = -688242530;

        /// <summary>Makes serialization translation from typed message to raw message</summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var messageData = new byte[getMessageDataSize()];

            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                    // Write request version.
                    writer.Write(RequestVersion);
                    if (stream.Position != messageData.Length)
                    {
                        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                    }
            }
            // Sent back with the same codes (3, 99) the request used.
            return new Message(new RoutingKey(3, 99, contextKey), messageData);
        }

        /// <summary>Makes deserialization of bytecode to typed request</summary>
        internal static InfoResetResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 99)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new InfoResetResponse();
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                // Read request version.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (stream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        #endregion
        
        /// <summary>
        /// Four bytes for the version alone, the same as the request.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4 + 0;
        }
    }

    /// <summary> Gets a block of memory from the controller program space. </summary>
    public sealed class ObjectFileGetMemoryRequest : IRequest<ObjectFileGetMemoryResponse>
    {
        /// <summary> Constructor. </summary>
        private ObjectFileGetMemoryRequest()
        {
        }
        
        /// <summary> Constructor. </summary>
        public ObjectFileGetMemoryRequest(string objectFileHandle, ulong objectFileHash, uint taskIndex, ObjectFileVariableType variableType, uint memoryOffset, uint memorySize, uint programCounterStart, uint programCounterEnd)
        {
            // The property setter converts the handle string to UTF-8 bytes immediately. Those
            // bytes are what gets sent and what the size computation counts.
            ObjectFileHandle_String = objectFileHandle;
            ObjectFileHash = objectFileHash;
            TaskIndex = taskIndex;
            VariableType = variableType;
            MemoryOffset = memoryOffset;
            MemorySize = memorySize;
            ProgramCounterStart = programCounterStart;
            ProgramCounterEnd = programCounterEnd;
        }
        #region Supplemental
		
        /// <summary> Byte array handle registered  with the object file indicating which object file to retrieve data from [<see cref="ObjectFileHandle_Length"/>] </summary>
        internal byte[] ObjectFileHandle { get; set; } = new byte[0];
        /// <summary> Array length for <see cref="ObjectFileHandle"/> </summary>
        internal int ObjectFileHandle_Length => ObjectFileHandle.Length;

        /// <summary> ObjectFileHandle as a UTF-8 string </summary>
        public string ObjectFileHandle_String
        {
            // Decodes the stored bytes on every read, so the string is rebuilt each time rather
            // than kept.
            get { return System.Text.Encoding.UTF8.GetString(ObjectFileHandle); }
            // The length sent is the UTF-8 byte count, not the character count: a handle "é1" is
            // two characters but three bytes. A null value throws ArgumentNullException from
            // GetBytes.
            internal set { ObjectFileHandle = System.Text.Encoding.UTF8.GetBytes(value); }
        }
		
        /// <summary> Hash of the contents of the object file </summary>
        public ulong ObjectFileHash { get; internal set; }
		
        /// <summary> Index of the task belonging to the object file that we want to retrieve data from </summary>
        public uint TaskIndex { get; internal set; }
		
        /// <summary> Specifies whether the memory we want is from normal, system, or reflected variable space </summary>
        public ObjectFileVariableType VariableType { get; internal set; }
		
        /// <summary> Memory offset to retrieve data from </summary>
        public uint MemoryOffset { get; internal set; }
		
        /// <summary> Size in bytes of the memory block to retrieve </summary>
        public uint MemorySize { get; internal set; }
		
        /// <summary> Program memory (PCodeMemory) offset associated with the upcoming executed statement. The value provided may not match the exact target as the controller may optimize code. In this case the statement to be executed will be the next one encountered past this address. </summary>
        public uint ProgramCounterStart { get; internal set; }
		
        /// <summary> Program memory (PCodeMemory) offset associated with the current executed statement. </summary>
        public uint ProgramCounterEnd { get; internal set; }
        #endregion
 
        #region Translation

        /// <summary>
        /// Shared with ObjectFileGetMemoryResponse. CreateFrom rejects any message whose first
        /// Int32 differs.
        /// </summary>
        internal static readonly int RequestVersion = -1228625068;

        /// <summary>Makes serialization translation from typed message to raw message</summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // For a handle of 5 UTF-8 bytes, the buffer is 4 + 4 + 5 + 8 + 6 × 4 = 45 bytes.
            var messageData = new byte[getMessageDataSize()];

            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                    // Write request version.
                    writer.Write(RequestVersion);
                    // The handle's byte length is written as an Int32 prefix before the bytes
                    // themselves. Because the handle has variable length, every field after it
                    // sits at an offset that depends on this prefix.
                    writer.Write(ObjectFileHandle_Length);
                // SerializeArray calls the lambda once per element. The size computation counts
                // one byte per element, and the final position check throws if the element writes
                // take a different amount.
                SerializationHelper.SerializeArray(ObjectFileHandle, (serialize_value) =>
                {
                    writer.Write(serialize_value);
                });
                    // After the handle come the 8-byte hash and then six 4-byte values in fixed
                    // order. CreateFrom reads them in exactly this sequence.
                    writer.Write(ObjectFileHash);
                    writer.Write(TaskIndex);
                    // The enum goes out as its Int32 value. On the read side that Int32 is cast
                    // back without checking it against the defined members, so an unlisted number
                    // arrives as an undefined ObjectFileVariableType.
                    writer.Write((int)VariableType);
                    writer.Write(MemoryOffset);
                    writer.Write(MemorySize);
                    writer.Write(ProgramCounterStart);
                    writer.Write(ProgramCounterEnd);
                    if (stream.Position != messageData.Length)
                    {
                        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                    }
            }
            // Subcode 100 identifies the memory read, both here and in the reply.
            return new Message(new RoutingKey(3, 100, contextKey), messageData);
        }

        /// <summary>Makes deserialization of bytecode to typed request</summary>
        internal static ObjectFileGetMemoryRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 100)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The private constructor gives an empty handle array, which the read below replaces.
            var result = new ObjectFileGetMemoryRequest();
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                // Read request version.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Process: ObjectFileHandle
                result.ObjectFileHandle = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => { return (byte)0; });                SerializationHelper.DeserializeArray(result.ObjectFileHandle, () => { return reader.ReadByte(); });
				
				// Process: ObjectFileHash
				result.ObjectFileHash = reader.ReadUInt64();
				
				// Process: TaskIndex
				result.TaskIndex = reader.ReadUInt32();
				
				// Process: VariableType
				result.VariableType = (ObjectFileVariableType)reader.ReadInt32();
				
				// Process: MemoryOffset
				result.MemoryOffset = reader.ReadUInt32();
				
				// Process: MemorySize
				result.MemorySize = reader.ReadUInt32();
				
				// Process: ProgramCounterStart
				result.ProgramCounterStart = reader.ReadUInt32();
				
				// Process: ProgramCounterEnd
				result.ProgramCounterEnd = reader.ReadUInt32();

                // Because the handle comes first and sets every later offset, any change to field
                // order must be made here and in ToMessage together. If it isn't, values shift
                // into the wrong fields or this length check fails.
                if (stream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        #endregion
        #region Interfaces

        ObjectFileGetMemoryResponse IRequest<ObjectFileGetMemoryResponse>.CreateResponse(Message message)
        {
            return ObjectFileGetMemoryResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return ObjectFileGetMemoryResponse.CreateFrom(message);
        }
        #endregion
        
        /// <summary>
        /// Fixed part of 40 bytes: version 4, length prefix 4, hash 8, and 4 each for TaskIndex,
        /// VariableType, MemoryOffset, MemorySize and both program counters. Add one byte per
        /// handle byte.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4 + 4 + ObjectFileHandle_Length + 8 + 4 + 4 + 4 + 4 + 4 + 4;
        }
    }

    /// <summary> Gets a block of memory from the controller program space. </summary>
    public sealed class ObjectFileGetMemoryResponse : IResponse
    {
        /// <summary> Constructor. </summary>
		private ObjectFileGetMemoryResponse() {}

        /// <summary> Constructor. </summary>
		public ObjectFileGetMemoryResponse(byte[] content)
		{
			// The caller's array is stored by reference, so later changes to it by the caller show
			// through Content.
			Content = content;
		}
        #region Supplemental
		
        /// <summary> Buffer that contains the memory retrieved from the controller program space [<see cref="Content_Length"/>] </summary>
        public byte[] Content { get; internal set; } = new byte[0];
        /// <summary> Array length for <see cref="Content"/> </summary>
        internal int Content_Length => Content.Length;
        #endregion
 
        #region Translation

        /// <summary>
        /// Same constant as ObjectFileGetMemoryRequest, checked against the first four bytes of the
        /// reply.
        /// </summary>
        internal static readonly int RequestVersion = -1228625068;

        /// <summary>Makes serialization translation from typed message to raw message</summary>
        Message IResponse.ToMessage(int contextKey)
        {
            // The buffer size scales with Content, so a large memory block produces an equally
            // large message.
            var messageData = new byte[getMessageDataSize()];

            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                    // Write request version.
                    writer.Write(RequestVersion);
                    // Content is written as an Int32 byte-count prefix followed by the bytes, the
                    // same layout the request uses for its handle.
                    writer.Write(Content_Length);
                SerializationHelper.SerializeArray(Content, (serialize_value) =>
                {
                    writer.Write(serialize_value);
                });
                    if (stream.Position != messageData.Length)
                    {
                        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                    }
            }
            return new Message(new RoutingKey(3, 100, contextKey), messageData);
        }

        /// <summary>Makes deserialization of bytecode to typed request</summary>
        internal static ObjectFileGetMemoryResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 100)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new ObjectFileGetMemoryResponse();
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                // Read request version.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Process: Content
                result.Content = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => { return (byte)0; });                SerializationHelper.DeserializeArray(result.Content, () => { return reader.ReadByte(); });

                // Content's length comes entirely from the prefix in the message. This check
                // confirms nothing follows the last content byte.
                if (stream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        #endregion
        
        private int getMessageDataSize()
        {
            // Example: 256 bytes of memory give 4 + 4 + 256 = 264 bytes.
            return 4 + 4 + Content_Length;
        }
    }

    /// <summary> Deletes all breakpoints belonging to a source file. </summary>
    public sealed class ObjectFileDeleteAllBreakpointsRequest : IRequest<ObjectFileDeleteAllBreakpointsResponse>
    {
        /// <summary> Constructor. </summary>
        private ObjectFileDeleteAllBreakpointsRequest()
        {
        }
        
        /// <summary> Constructor. </summary>
        public ObjectFileDeleteAllBreakpointsRequest(string sourceFile, uint taskIndex)
        {
            // Goes through the UTF-8 property setter, so a null path throws here, and the stored
            // bytes determine the length written later.
            SourceFile_String = sourceFile;
            TaskIndex = taskIndex;
        }
        #region Supplemental
		
        /// <summary> String that details the path to the source file the breakpoints should be deleted from [<see cref="SourceFile_Length"/>] </summary>
        internal byte[] SourceFile { get; set; } = new byte[0];
        /// <summary> Array length for <see cref="SourceFile"/> </summary>
        internal int SourceFile_Length => SourceFile.Length;

        /// <summary> SourceFile as a UTF-8 string </summary>
        public string SourceFile_String
        {
            // Rebuilds the string from the stored UTF-8 bytes on each read.
            get { return System.Text.Encoding.UTF8.GetString(SourceFile); }
            internal set { SourceFile = System.Text.Encoding.UTF8.GetBytes(value); }
        }
		
        /// <summary> Index of the task belonging to the object file we want to query </summary>
        public uint TaskIndex { get; internal set; }
        #endregion
 
        #region Translation

        /// <summary>
        /// Shared with ObjectFileDeleteAllBreakpointsResponse and checked against the leading Int32
        /// of incoming messages.
        /// </summary>
        internal static readonly int RequestVersion = 1004866643;

        /// <summary>Makes serialization translation from typed message to raw message</summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var messageData = new byte[getMessageDataSize()];

            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                    // Write request version.
                    writer.Write(RequestVersion);
                    // The path's UTF-8 byte length is written ahead of the bytes. TaskIndex
                    // follows the variable-length path, so its offset depends on that length.
                    writer.Write(SourceFile_Length);
                SerializationHelper.SerializeArray(SourceFile, (serialize_value) =>
                {
                    writer.Write(serialize_value);
                });
                    // This field is written last, and CreateFrom reads it last, after the path
                    // bytes.
                    writer.Write(TaskIndex);
                    if (stream.Position != messageData.Length)
                    {
                        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                    }
            }
            // Subcode 101 selects deletion by source file, as opposed to 102, which deletes by
            // task.
            return new Message(new RoutingKey(3, 101, contextKey), messageData);
        }

        /// <summary>Makes deserialization of bytecode to typed request</summary>
        internal static ObjectFileDeleteAllBreakpointsRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 101)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new ObjectFileDeleteAllBreakpointsRequest();
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                // Read request version.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Process: SourceFile
                result.SourceFile = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => { return (byte)0; });                SerializationHelper.DeserializeArray(result.SourceFile, () => { return reader.ReadByte(); });
				
				// Process: TaskIndex
				result.TaskIndex = reader.ReadUInt32();

                // Bytes after TaskIndex mean the sender wrote more fields than this layout has, so
                // the message is rejected.
                if (stream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        #endregion
        #region Interfaces

        ObjectFileDeleteAllBreakpointsResponse IRequest<ObjectFileDeleteAllBreakpointsResponse>.CreateResponse(Message message)
        {
            return ObjectFileDeleteAllBreakpointsResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return ObjectFileDeleteAllBreakpointsResponse.CreateFrom(message);
        }
        #endregion
        
        private int getMessageDataSize()
        {
            // Example: the path "a/b.txt" (7 bytes) gives 4 + 4 + 7 + 4 = 19 bytes.
            return 4 + 4 + SourceFile_Length + 4;
        }
    }

    /// <summary> Deletes all breakpoints belonging to a source file. </summary>
    public sealed class ObjectFileDeleteAllBreakpointsResponse : IResponse
    {
        /// <summary> Constructor. </summary>
		public ObjectFileDeleteAllBreakpointsResponse() {}
        #region Supplemental
		
        #endregion
 
        #region Translation

        /// <summary>
        /// The reply has no fields, so this version and the routing key are all its decoding checks
        /// besides length.
        /// </summary>
        internal static readonly int RequestVersion = 1004866643;

        /// <summary>Makes serialization translation from typed message to raw message</summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var messageData = new byte[getMessageDataSize()];

            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                    // Write request version.
                    writer.Write(RequestVersion);
                    if (stream.Position != messageData.Length)
                    {
                        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                    }
            }
            // Replies with the same codes (3, 101) that the request carried.
            return new Message(new RoutingKey(3, 101, contextKey), messageData);
        }

        /// <summary>Makes deserialization of bytecode to typed request</summary>
        internal static ObjectFileDeleteAllBreakpointsResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 101)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new ObjectFileDeleteAllBreakpointsResponse();
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                // Read request version.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (stream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        #endregion
        
        private int getMessageDataSize()
        {
            // Four-byte version only, matching the single write in ToMessage.
            return 4 + 0;
        }
    }

    /// <summary> Deletes all breakpoints from a running task. </summary>
    public sealed class TaskDeleteAllBreakpointsRequest : IRequest<TaskDeleteAllBreakpointsResponse>
    {
        /// <summary> Constructor. </summary>
        private TaskDeleteAllBreakpointsRequest()
        {
        }
        
        /// <summary> Constructor. </summary>
        public TaskDeleteAllBreakpointsRequest(uint taskIndex)
        {
            // TaskIndex is the only field, so the message has a fixed size regardless of input.
            TaskIndex = taskIndex;
        }
        #region Supplemental
		
        /// <summary> Index of the task to delete the breakpoints from </summary>
        public uint TaskIndex { get; internal set; }
        #endregion
 
        #region Translation

        /// <summary>
        /// Shared with TaskDeleteAllBreakpointsResponse.
        /// </summary>
        internal static readonly int RequestVersion = 1913130210;

        /// <summary>Makes serialization translation from typed message to raw message</summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var messageData = new byte[getMessageDataSize()];

            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                    // Write request version.
                    writer.Write(RequestVersion);
                    // A single uint after the version, with no length prefix, giving a fixed
                    // 8-byte payload.
                    writer.Write(TaskIndex);
                    if (stream.Position != messageData.Length)
                    {
                        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                    }
            }
            // Subcode 102 routes the request to task-level deletion, which needs no source path,
            // unlike subcode 101.
            return new Message(new RoutingKey(3, 102, contextKey), messageData);
        }

        /// <summary>Makes deserialization of bytecode to typed request</summary>
        internal static TaskDeleteAllBreakpointsRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 102)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new TaskDeleteAllBreakpointsRequest();
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                // Read request version.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Process: TaskIndex
                result.TaskIndex = reader.ReadUInt32();

                // With a fixed 8-byte layout, any other length is rejected: shorter inputs throw
                // from the reader, and longer ones throw here.
                if (stream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        #endregion
        #region Interfaces

        TaskDeleteAllBreakpointsResponse IRequest<TaskDeleteAllBreakpointsResponse>.CreateResponse(Message message)
        {
            return TaskDeleteAllBreakpointsResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return TaskDeleteAllBreakpointsResponse.CreateFrom(message);
        }
        #endregion
        
        private int getMessageDataSize()
        {
            // Four bytes for the version plus four for TaskIndex.
            return 4 + 4;
        }
    }

    /// <summary> Deletes all breakpoints from a running task. </summary>
    public sealed class TaskDeleteAllBreakpointsResponse : IResponse
    {
        /// <summary> Constructor. </summary>
		public TaskDeleteAllBreakpointsResponse() {}
        #region Supplemental
		
        #endregion
 
        #region Translation

        /// <summary>
        /// Equal to the request's constant, so CreateResponse accepts only replies of the same
        /// revision.
        /// </summary>
        internal static readonly int RequestVersion = 1913130210;

        /// <summary>Makes serialization translation from typed message to raw message</summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var messageData = new byte[getMessageDataSize()];

            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                    // Write request version.
                    writer.Write(RequestVersion);
                    if (stream.Position != messageData.Length)
                    {
                        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                    }
            }
            // Uses the request's codes (3, 102) so the requesting side's subcode check passes.
            return new Message(new RoutingKey(3, 102, contextKey), messageData);
        }

        /// <summary>Makes deserialization of bytecode to typed request</summary>
        internal static TaskDeleteAllBreakpointsResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 102)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var result = new TaskDeleteAllBreakpointsResponse();
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                // Read request version.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (stream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        #endregion
        
        /// <summary>
        /// No fields, so only the version is counted.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4 + 0;
        }
    }

    /// <summary> Gets a callstack from a task. </summary>
    public sealed class TaskGetCallstackRequest : IRequest<TaskGetCallstackResponse>
    {
        /// <summary> Constructor. </summary>
        private TaskGetCallstackRequest()
        {
        }
        
        /// <summary> Constructor. </summary>
        public TaskGetCallstackRequest(uint taskIndex)
        {
            // The only field, and the sole input the callstack request sends.
            TaskIndex = taskIndex;
        }
        #region Supplemental
		
        /// <summary> Index of the task to get the callstack from </summary>
        public uint TaskIndex { get; internal set; }
        #endregion
 
        #region Translation

        /// <summary>
        /// Checked by CreateFrom against the first four bytes of an incoming callstack request.
        /// </summary>
        internal static readonly int RequestVersion = -1423044334;

        /// <summary>Makes serialization translation from typed message to raw message</summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var messageData = new byte[getMessageDataSize()];

            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                    // Write request version.
                    writer.Write(RequestVersion);
                    // The layout is version then TaskIndex, both 4 bytes, with nothing
                    // variable-length.
                    writer.Write(TaskIndex);
                    if (stream.Position != messageData.Length)
                    {
                        throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                    }
            }
            // Subcode 103 is the last operation here. Its reply is decoded by
            // TaskGetCallstackResponse.CreateFrom, as both CreateResponse members show.
            return new Message(new RoutingKey(3, 103, contextKey), messageData);
        }

        /// <summary>Makes deserialization of bytecode to typed request</summary>
        internal static TaskGetCallstackRequest CreateFrom(Message message)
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

            var result = new TaskGetCallstackRequest();
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                // Read request version.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Process: TaskIndex
                result.TaskIndex = reader.ReadUInt32();

                if (stream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }
        #endregion
        #region Interfaces

        /// <summary>
        /// Both interface paths pass the raw reply message to TaskGetCallstackResponse.CreateFrom,
        /// so any checks on the reply happen there.
        /// </summary>
        TaskGetCallstackResponse IRequest<TaskGetCallstackResponse>.CreateResponse(Message message)
        {
            return TaskGetCallstackResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return TaskGetCallstackResponse.CreateFrom(message);
        }
        #endregion
        
        private int getMessageDataSize()
        {
            // Four for the version plus four for TaskIndex, giving 8 bytes for every task index.
            return 4 + 4;
        }
    }
}
