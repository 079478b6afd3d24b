/*
 * Converts the sequence-task commands and their replies to and from binary Message objects routed
 * by opcode 8 plus a per-command subcode. A request's ToMessage sizes a byte buffer exactly,
 * writes an int32 version stamp and then its fields in a fixed order, and tags the result with a
 * RoutingKey carrying the caller's context key. CreateFrom runs that path in reverse: it checks
 * opcode and subcode, checks the stamp, reads the same fields in the same order, and insists the
 * whole payload was consumed. Each request's CreateResponse parses the reply with the paired
 * response type, which expects the request's subcode and version stamp. Every response here
 * carries only its version stamp.
 */
namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	using System.IO;
	using System.Resources;
	using System.Text;
	using System.Threading;
	using Garvaren.Automation1.Communication;
	using Garvaren.Automation1.Communication.ClientServer;
	using Garvaren.Automation1.Communication.Requests;

	/// <summary>
	/// Reply routed at opcode 8, subcode 6, whose payload is just its 4-byte version stamp, so a
	/// well-formed message for it is exactly 4 bytes long.
	/// </summary>
	public sealed class TaskLoadBinaryResponse : IResponse
	{
		/// <summary>
		/// Written as the first int32 of every payload and compared on read, so a peer using a
		/// different value is rejected with a version-mismatch exception before any field is
		/// parsed.
		/// </summary>
		internal static readonly int RequestVersion = -67943641;

		/// <summary>
		/// A constructor that initializes a default response.
		/// </summary>
		public TaskLoadBinaryResponse()
		{
		}

		/// <summary>
		/// Checks run in a fixed order: null message, then opcode, then subcode, then version
		/// stamp, then full consumption. The cheap routing checks come first, so a misrouted
		/// message is rejected without touching its Data.
		/// </summary>
		internal static TaskLoadBinaryResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			// Opcode and subcode together select the type, and each CreateFrom accepts only its
			// own pair, here 8 and 6.
			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 6)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var result = new TaskLoadBinaryResponse();

			// Disposing the BinaryReader also closes the MemoryStream. ReadInt32 on a payload
			// shorter than 4 bytes throws EndOfStreamException rather than the version-mismatch
			// exception.
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Check for version compatibility
				var responseVersionId = reader.ReadInt32();
				if (responseVersionId != TaskLoadBinaryResponse.RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Rejects trailing bytes. A 6-byte payload with a correct stamp leaves Position at
				// 4, which is not 6, so InvalidDataException is thrown instead of silently
				// ignoring the extra data.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return result;
		}

		/// <summary>
		/// The context key passes unchanged into the RoutingKey next to the fixed opcode 8 and
		/// subcode 6, so the caller decides which exchange this reply belongs to.
		/// </summary>
		Message IResponse.ToMessage(int contextKey)
		{
			var data = new byte[this.getMessageDataSize()];

			// A MemoryStream built over a fixed array cannot grow. Writing more than
			// getMessageDataSize reserved throws NotSupportedException, and writing less leaves
			// Position short and trips the check below.
			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(TaskLoadBinaryResponse.RequestVersion);

				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 6, contextKey), data);
		}

		/// <summary>
		/// Must list the same fields ToMessage writes. For this type that is only the 4-byte stamp,
		/// so the result is 4.
		/// </summary>
		private int getMessageDataSize()
		{
			var size = 0
				+ sizeof(int);	// ResponseVersionId

			return size;
		}
	}

	/// <summary>
	/// Request routed at opcode 8, subcode 7, carrying a task index and a path held as UTF-8 bytes.
	/// Its replies are parsed by TaskLoadBinaryFileResponse at the same routing pair.
	/// </summary>
	public sealed class TaskLoadBinaryFileRequest : IRequest<TaskLoadBinaryFileResponse>
	{
		/// <summary>
		/// Holds the same value as TaskLoadBinaryFileResponse.RequestVersion, so the request and
		/// its reply share one stamp.
		/// </summary>
		internal static readonly int RequestVersion = -1933295426;

		// Private constructor for deserialization.
		private TaskLoadBinaryFileRequest()
		{
		}

		/// <summary>
		/// A constructor that initializes a request.
		/// </summary>
		/// <param name="taskIndex">Index of the controller task.</param>
		/// <param name="objectFilePath">Path to the binary object file.</param>
		public TaskLoadBinaryFileRequest(uint taskIndex, string objectFilePath)
		{
			this.TaskIndex = taskIndex;
			// The string is encoded to UTF-8 bytes at once. A null path makes
			// Encoding.UTF8.GetBytes throw ArgumentNullException inside this constructor.
			this.ObjectFilePath_String = objectFilePath;
		}

		/// <summary>
		/// Index of the controller task.
		/// </summary>
		public uint TaskIndex { get; internal set; }

		/// <summary>
		/// Path to the binary object file, as UTF-8 text.
		/// </summary>
		public string ObjectFilePath_String
		{
			// Decodes from the stored byte array on every get, so the byte array is the
			// authoritative form and each call returns a fresh string.
			get { return Encoding.UTF8.GetString(this.ObjectFilePath); }
			internal set { this.ObjectFilePath = Encoding.UTF8.GetBytes(value); }
		}

		/// <summary>
		/// Defaults to an empty array so that the length and string getters work on an instance
		/// made by the private constructor before CreateFrom assigns the real bytes.
		/// </summary>
		internal byte[] ObjectFilePath { get; set; } = new byte[0];

		/// <summary>
		/// Counts UTF-8 bytes, not characters. A path of "é" is one character but yields 2 here,
		/// and this byte count is what is written as the length prefix.
		/// </summary>
		internal int ObjectFilePath_Length
		{
			get { return this.ObjectFilePath.Length; }
		}

		/// <summary>
		/// Both the generic and the non-generic CreateResponse delegate to the same parser, so
		/// either caller gets the same routing and version checks.
		/// </summary>
		TaskLoadBinaryFileResponse IRequest<TaskLoadBinaryFileResponse>.CreateResponse(Message message)
		{
			return TaskLoadBinaryFileResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return TaskLoadBinaryFileResponse.CreateFrom(message);
		}

		/// <summary>
		/// Must read fields in exactly the order ToMessage writes them: stamp, TaskIndex, path
		/// length, then path bytes.
		/// </summary>
		static internal TaskLoadBinaryFileRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 7)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new TaskLoadBinaryFileRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Check for version compatibility
				var requestVersionId = reader.ReadInt32();
				if (requestVersionId != TaskLoadBinaryFileRequest.RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// TaskIndex is read as a 4-byte unsigned value, matching the uint written by
				// ToMessage.
				request.TaskIndex = reader.ReadUInt32();
				// Reads the length prefix and allocates a zero-filled array of that size. The next
				// line then fills it byte by byte from the reader, so the array must exist before
				// DeserializeArray runs.
				request.ObjectFilePath = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0);
				SerializationHelper.DeserializeArray(request.ObjectFilePath, () => reader.ReadByte());
				// Any disagreement between the length prefix and the bytes that follow surfaces
				// here or as an end-of-stream error.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		/// <summary>
		/// Layout: int32 stamp, uint32 TaskIndex, int32 byte count, then the raw path bytes. The
		/// routing pair is 8 and 7.
		/// </summary>
		Message IRequest.ToMessage(int contextKey)
		{
			var data = new byte[this.getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(TaskLoadBinaryFileRequest.RequestVersion);
				writer.Write(this.TaskIndex);
				// The prefix is the UTF-8 byte count, so CreateFrom can allocate the exact array
				// before reading the bytes.
				writer.Write(this.ObjectFilePath_Length);
				SerializationHelper.SerializeArray(this.ObjectFilePath, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 7, contextKey), data);
		}

		/// <summary>
		/// Example: a path of "abc" encodes to 3 bytes, giving 4 + 4 + 4 + 3 = 15. An empty path
		/// gives 12.
		/// </summary>
		private int getMessageDataSize()
		{
			var size = 0
				+ sizeof(int)	// RequestVersionId
				+ sizeof(uint)	// TaskIndex
				+ sizeof(int)	// ObjectFilePath length
				+ (this.ObjectFilePath_Length * sizeof(byte));	// ObjectFilePath

			return size;
		}
	}

	/// <summary>
	/// Reply to TaskLoadBinaryFileRequest at opcode 8, subcode 7, with a payload of only its 4-byte
	/// stamp.
	/// </summary>
	public sealed class TaskLoadBinaryFileResponse : IResponse
	{
		internal static readonly int RequestVersion = -1933295426;

		/// <summary>
		/// A constructor that initializes a default response.
		/// </summary>
		public TaskLoadBinaryFileResponse()
		{
		}

		/// <summary>
		/// Shares its routing pair with the request, so routing alone cannot tell request from
		/// reply. The caller picks the parser, and this one accepts only a 4-byte payload with the
		/// matching stamp.
		/// </summary>
		internal static TaskLoadBinaryFileResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 7)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var result = new TaskLoadBinaryFileResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Check for version compatibility
				var responseVersionId = reader.ReadInt32();
				if (responseVersionId != TaskLoadBinaryFileResponse.RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// A request payload routed here passes the stamp check, because both types share
				// the value, but fails at this position check, since its extra fields remain
				// unread.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return result;
		}

		Message IResponse.ToMessage(int contextKey)
		{
			var data = new byte[this.getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				// Writes only the stamp, so the returned Message's data is exactly 4 bytes.
				writer.Write(TaskLoadBinaryFileResponse.RequestVersion);

				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 7, contextKey), data);
		}

		private int getMessageDataSize()
		{
			var size = 0
				+ sizeof(int);	// ResponseVersionId

			return size;
		}
	}

	/// <summary>
	/// Request at opcode 8, subcode 8, carrying a task index, a UTF-8 handle string and a raw byte
	/// payload. Each of the two arrays is written with its own length prefix.
	/// </summary>
	public sealed class TaskRunBinaryRequest : IRequest<TaskRunBinaryResponse>
	{
		/// <summary>
		/// The same value as TaskRunBinaryResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -959124342;

		// Private constructor for deserialization.
		private TaskRunBinaryRequest()
		{
		}

		/// <summary>
		/// A constructor that initializes a request.
		/// </summary>
		/// <param name="taskIndex">Index of the controller task.</param>
		/// <param name="objectFileHandle">The file handle for the object.</param>
		/// <param name="data">The argument data.</param>
		public TaskRunBinaryRequest(uint taskIndex, string objectFileHandle, byte[] data)
		{
			this.TaskIndex = taskIndex;
			// A null handle makes Encoding.UTF8.GetBytes throw ArgumentNullException here.
			this.ObjectFileHandle_String = objectFileHandle;
			// The array is kept by reference, not copied, so changes the caller makes to it
			// afterwards appear in a later ToMessage. ToMessage reads Data.Length, so the array
			// must be non-null by then.
			this.Data = data;
		}

		/// <summary>
		/// Index of the controller task.
		/// </summary>
		public uint TaskIndex { get; internal set; }

		/// <summary>
		/// The file handle for the object, as UTF-8 text.
		/// </summary>
		public string ObjectFileHandle_String
		{
			get { return Encoding.UTF8.GetString(this.ObjectFileHandle); }
			internal set { this.ObjectFileHandle = Encoding.UTF8.GetBytes(value); }
		}

		/// <summary>
		/// The argument data.
		/// </summary>
		public byte[] Data { get; internal set; } = new byte[0];

		/// <summary>
		/// Starts empty so that the private-constructor instance has a valid array until CreateFrom
		/// replaces it.
		/// </summary>
		internal byte[] ObjectFileHandle { get; set; } = new byte[0];

		internal int ObjectFileHandle_Length
		{
			get { return this.ObjectFileHandle.Length; }
		}

		/// <summary>
		/// Bytes in the argument payload, written as the second length prefix.
		/// </summary>
		internal int Data_Length
		{
			get { return this.Data.Length; }
		}

		TaskRunBinaryResponse IRequest<TaskRunBinaryResponse>.CreateResponse(Message message)
		{
			return TaskRunBinaryResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return TaskRunBinaryResponse.CreateFrom(message);
		}

		/// <summary>
		/// Reads two length-prefixed arrays back to back. Each prefix is read just before its own
		/// array, so the handle must be fully consumed before the second prefix is read.
		/// </summary>
		static internal TaskRunBinaryRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new TaskRunBinaryRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Check for version compatibility
				var requestVersionId = reader.ReadInt32();
				if (requestVersionId != TaskRunBinaryRequest.RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				request.TaskIndex = reader.ReadUInt32();
				// The handle comes before the payload. Reading them in the other order would take
				// the handle's length as the payload's and misassign both arrays.
				request.ObjectFileHandle = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0);
				SerializationHelper.DeserializeArray(request.ObjectFileHandle, () => reader.ReadByte());
				// The second array is sized from its own prefix, independent of the handle length.
				request.Data = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0);
				SerializationHelper.DeserializeArray(request.Data, () => reader.ReadByte());
				// The position check confirms that the two prefixes plus their bytes account for
				// the whole buffer.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var data = new byte[this.getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				// Write order: stamp, TaskIndex, handle length, handle bytes, payload length,
				// payload bytes. CreateFrom depends on this exact sequence.
				writer.Write(TaskRunBinaryRequest.RequestVersion);
				writer.Write(this.TaskIndex);
				writer.Write(this.ObjectFileHandle_Length);
				SerializationHelper.SerializeArray(this.ObjectFileHandle, (serialize_value) => writer.Write(serialize_value));
				// Data_Length is written only after every handle byte, matching where CreateFrom
				// expects the second prefix.
				writer.Write(this.Data_Length);
				SerializationHelper.SerializeArray(this.Data, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 8, contextKey), data);
		}

		/// <summary>
		/// Example: handle "h1" (2 bytes) and a 5-byte payload give 4 + 4 + 4 + 2 + 4 + 5 = 23. Two
		/// empty arrays give 16.
		/// </summary>
		private int getMessageDataSize()
		{
			var size = 0
				+ sizeof(int)	// RequestVersionId
				+ sizeof(uint)	// TaskIndex
				+ sizeof(int)	// ObjectFileHandle length
				+ (this.ObjectFileHandle_Length * sizeof(byte))	// ObjectFileHandle
				+ sizeof(int)	// Data length
				+ (this.Data_Length * sizeof(byte));	// Data

			return size;
		}
	}

	/// <summary>
	/// Reply to TaskRunBinaryRequest at opcode 8, subcode 8. Its payload is just the 4-byte stamp.
	/// </summary>
	public sealed class TaskRunBinaryResponse : IResponse
	{
		internal static readonly int RequestVersion = -959124342;

		/// <summary>
		/// A constructor that initializes a default response.
		/// </summary>
		public TaskRunBinaryResponse()
		{
		}

		/// <summary>
		/// Accepts only subcode 8 and a 4-byte payload whose stamp matches.
		/// </summary>
		internal static TaskRunBinaryResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var result = new TaskRunBinaryResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Check for version compatibility
				var responseVersionId = reader.ReadInt32();
				if (responseVersionId != TaskRunBinaryResponse.RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Rejects the longer request payload of the same routing pair, since that leaves
				// unread bytes after the stamp.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return result;
		}

		Message IResponse.ToMessage(int contextKey)
		{
			var data = new byte[this.getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(TaskRunBinaryResponse.RequestVersion);

				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 8, contextKey), data);
		}

		private int getMessageDataSize()
		{
			var size = 0
				+ sizeof(int);	// ResponseVersionId

			return size;
		}
	}

	/// <summary>
	/// Same field layout as TaskLoadBinaryFileRequest, distinguished by subcode 9 and its own
	/// version stamp, so one type's message is rejected by the other's CreateFrom.
	/// </summary>
	public sealed class TaskRunBinaryFileRequest : IRequest<TaskRunBinaryFileResponse>
	{
		/// <summary>
		/// Equal to TaskRunBinaryFileResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1703561647;

		// Private constructor for deserialization.
		private TaskRunBinaryFileRequest()
		{
		}

		/// <summary>
		/// A constructor that initializes a request.
		/// </summary>
		/// <param name="taskIndex">Index of the controller task.</param>
		/// <param name="objectFilePath">Path to the binary object file.</param>
		public TaskRunBinaryFileRequest(uint taskIndex, string objectFilePath)
		{
			this.TaskIndex = taskIndex;
			// A null path throws ArgumentNullException from the UTF-8 encoder.
			this.ObjectFilePath_String = objectFilePath;
		}

		/// <summary>
		/// Index of the controller task.
		/// </summary>
		public uint TaskIndex { get; internal set; }

		/// <summary>
		/// Path to the binary object file, as UTF-8 text.
		/// </summary>
		public string ObjectFilePath_String
		{
			// A round trip through this property reproduces the string for well-formed input,
			// since both directions use UTF-8.
			get { return Encoding.UTF8.GetString(this.ObjectFilePath); }
			internal set { this.ObjectFilePath = Encoding.UTF8.GetBytes(value); }
		}

		internal byte[] ObjectFilePath { get; set; } = new byte[0];

		internal int ObjectFilePath_Length
		{
			get { return this.ObjectFilePath.Length; }
		}

		TaskRunBinaryFileResponse IRequest<TaskRunBinaryFileResponse>.CreateResponse(Message message)
		{
			return TaskRunBinaryFileResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return TaskRunBinaryFileResponse.CreateFrom(message);
		}

		/// <summary>
		/// Uses the same read order as ToMessage: stamp, TaskIndex, path prefix, path bytes.
		/// </summary>
		static internal TaskRunBinaryFileRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 9)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new TaskRunBinaryFileRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Check for version compatibility
				var requestVersionId = reader.ReadInt32();
				if (requestVersionId != TaskRunBinaryFileRequest.RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				request.TaskIndex = reader.ReadUInt32();
				// Allocates the path array from its length prefix; the next line fills it.
				request.ObjectFilePath = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0);
				SerializationHelper.DeserializeArray(request.ObjectFilePath, () => reader.ReadByte());
				// A prefix that claims fewer bytes than follow leaves data unread and is caught
				// here.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var data = new byte[this.getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				// The routing pair used below is 8 and 9. The payload layout is identical to the
				// load-file request.
				writer.Write(TaskRunBinaryFileRequest.RequestVersion);
				writer.Write(this.TaskIndex);
				writer.Write(this.ObjectFilePath_Length);
				SerializationHelper.SerializeArray(this.ObjectFilePath, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 9, contextKey), data);
		}

		/// <summary>
		/// Example: a 10-byte path gives 4 + 4 + 4 + 10 = 22.
		/// </summary>
		private int getMessageDataSize()
		{
			var size = 0
				+ sizeof(int)	// RequestVersionId
				+ sizeof(uint)	// TaskIndex
				+ sizeof(int)	// ObjectFilePath length
				+ (this.ObjectFilePath_Length * sizeof(byte));	// ObjectFilePath

			return size;
		}
	}

	/// <summary>
	/// Reply at opcode 8, subcode 9, carrying only the 4-byte stamp.
	/// </summary>
	public sealed class TaskRunBinaryFileResponse : IResponse
	{
		internal static readonly int RequestVersion = -1703561647;

		/// <summary>
		/// A constructor that initializes a default response.
		/// </summary>
		public TaskRunBinaryFileResponse()
		{
		}

		/// <summary>
		/// Rejects anything other than opcode 8, subcode 9 and a 4-byte payload with the matching
		/// stamp.
		/// </summary>
		internal static TaskRunBinaryFileResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 9)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var result = new TaskRunBinaryFileResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Check for version compatibility
				var responseVersionId = reader.ReadInt32();
				if (responseVersionId != TaskRunBinaryFileResponse.RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return result;
		}

		Message IResponse.ToMessage(int contextKey)
		{
			var data = new byte[this.getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				// The only field written, so the buffer of size 4 is exactly filled.
				writer.Write(TaskRunBinaryFileResponse.RequestVersion);

				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 9, contextKey), data);
		}

		private int getMessageDataSize()
		{
			var size = 0
				+ sizeof(int);	// ResponseVersionId

			return size;
		}
	}

	/// <summary>
	/// Pauses a task.
	/// </summary>
	public sealed class TaskPauseAndWaitRequest : IRequest<TaskPauseAndWaitResponse>
	{
		/// <summary>
		/// Shared with TaskPauseAndWaitResponse, so the reply's stamp equals the request's.
		/// </summary>
		internal static readonly int RequestVersion = 220823592;

		// Private constructor for deserialization.
		private TaskPauseAndWaitRequest()
		{
		}

		/// <summary>
		/// A constructor that initializes a request.
		/// </summary>
		/// <param name="taskMask">A 32-bit mask that represents which tasks to pause.</param>
		/// <param name="timeout">How long to wait before the command is considered timed out.</param>
		public TaskPauseAndWaitRequest(uint taskMask, int timeout)
		{
			// Both values are stored as given; neither is range-checked here, so a zero mask or a
			// negative timeout is serialized unchanged.
			this.TaskMask = taskMask;
			this.Timeout = timeout;
		}

		/// <summary>
		/// A 32-bit mask that represents which tasks to pause.
		/// </summary>
		public uint TaskMask { get; internal set; }

		/// <summary>
		/// How long to wait before the command is considered timed out.
		/// </summary>
		public int Timeout { get; internal set; }

		TaskPauseAndWaitResponse IRequest<TaskPauseAndWaitResponse>.CreateResponse(Message message)
		{
			return TaskPauseAndWaitResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return TaskPauseAndWaitResponse.CreateFrom(message);
		}

		/// <summary>
		/// Fixed-size payload of 12 bytes: stamp, TaskMask, Timeout. Routing pair 8 and 10.
		/// </summary>
		static internal TaskPauseAndWaitRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 10)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new TaskPauseAndWaitRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Check for version compatibility
				var requestVersionId = reader.ReadInt32();
				if (requestVersionId != TaskPauseAndWaitRequest.RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// TaskMask and Timeout are both 4 bytes wide, so reading them in swapped order
				// would still consume 12 bytes and pass the position check but exchange the
				// values. The order must match ToMessage.
				request.TaskMask = reader.ReadUInt32();
				request.Timeout = reader.ReadInt32();
				// Any payload other than exactly 12 bytes fails either here or with an
				// end-of-stream error while reading.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var data = new byte[this.getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				// Writes the stamp, then the mask as uint32 and the timeout as int32, in the order
				// CreateFrom reads them.
				writer.Write(TaskPauseAndWaitRequest.RequestVersion);
				writer.Write(this.TaskMask);
				writer.Write(this.Timeout);
				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 10, contextKey), data);
		}

		/// <summary>
		/// Always 4 + 4 + 4 = 12, since no field here has variable length.
		/// </summary>
		private int getMessageDataSize()
		{
			var size = 0
				+ sizeof(int)	// RequestVersionId
				+ sizeof(uint)	// TaskMask
				+ sizeof(int);	// Timeout

			return size;
		}
	}

	/// <summary>
	/// Represents the response for requests: <see cref="TaskPauseAndWaitRequest"/>
	/// </summary>
	public sealed class TaskPauseAndWaitResponse : IResponse
	{
		/// <summary>
		/// The reply for the pause request, at opcode 8, subcode 10. It carries only the stamp.
		/// </summary>
		internal static readonly int RequestVersion = 220823592;

		/// <summary>
		/// A constructor that initializes a default response.
		/// </summary>
		public TaskPauseAndWaitResponse()
		{
		}

		/// <summary>
		/// A 12-byte pause request payload routed here passes the stamp check but fails the
		/// position check, leaving 8 bytes unread.
		/// </summary>
		internal static TaskPauseAndWaitResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 10)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var result = new TaskPauseAndWaitResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Check for version compatibility
				var responseVersionId = reader.ReadInt32();
				if (responseVersionId != TaskPauseAndWaitResponse.RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return result;
		}

		Message IResponse.ToMessage(int contextKey)
		{
			var data = new byte[this.getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				// Only the stamp is written, producing a 4-byte payload.
				writer.Write(TaskPauseAndWaitResponse.RequestVersion);

				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 10, contextKey), data);
		}

		private int getMessageDataSize()
		{
			var size = 0
				+ sizeof(int);	// ResponseVersionId

			return size;
		}
	}

	/// <summary>
	/// Stops a task.
	/// </summary>
	public sealed class TaskStopAndWaitRequest : IRequest<TaskStopAndWaitResponse>
	{
		/// <summary>
		/// Equal to TaskStopAndWaitResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 2045348951;

		// Private constructor for deserialization.
		private TaskStopAndWaitRequest()
		{
		}

		/// <summary>
		/// A constructor that initializes a request.
		/// </summary>
		/// <param name="taskMask">A 32-bit mask that represents which tasks to stop.</param>
		/// <param name="timeout">How long to wait before the command is considered timed out.</param>
		public TaskStopAndWaitRequest(uint taskMask, int timeout)
		{
			// Stored unchecked. The meaning of individual mask bits and the timeout unit are
			// decided by whatever receives the message.
			this.TaskMask = taskMask;
			this.Timeout = timeout;
		}

		/// <summary>
		/// A 32-bit mask that represents which tasks to stop.
		/// </summary>
		public uint TaskMask { get; internal set; }

		/// <summary>
		/// How long to wait before the command is considered timed out.
		/// </summary>
		public int Timeout { get; internal set; }

		TaskStopAndWaitResponse IRequest<TaskStopAndWaitResponse>.CreateResponse(Message message)
		{
			return TaskStopAndWaitResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return TaskStopAndWaitResponse.CreateFrom(message);
		}

		/// <summary>
		/// Same 12-byte layout as the pause request, distinguished by subcode 11 and a different
		/// stamp.
		/// </summary>
		static internal TaskStopAndWaitRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 11)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new TaskStopAndWaitRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Check for version compatibility
				var requestVersionId = reader.ReadInt32();
				if (requestVersionId != TaskStopAndWaitRequest.RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// The mask is read before the timeout. Both are 4 bytes, so only field order, not
				// size, keeps them from being swapped.
				request.TaskMask = reader.ReadUInt32();
				request.Timeout = reader.ReadInt32();
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var data = new byte[this.getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				// Layout: int32 stamp, uint32 mask, int32 timeout, then routed as opcode 8,
				// subcode 11.
				writer.Write(TaskStopAndWaitRequest.RequestVersion);
				writer.Write(this.TaskMask);
				writer.Write(this.Timeout);
				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 11, contextKey), data);
		}

		/// <summary>
		/// Always 12 bytes, so any change to the fields written must also be made here or ToMessage
		/// throws.
		/// </summary>
		private int getMessageDataSize()
		{
			var size = 0
				+ sizeof(int)	// RequestVersionId
				+ sizeof(uint)	// TaskMask
				+ sizeof(int);	// Timeout

			return size;
		}
	}

	/// <summary>
	/// Represents the response for requests: <see cref="TaskStopAndWaitRequest"/>
	/// </summary>
	public sealed class TaskStopAndWaitResponse : IResponse
	{
		/// <summary>
		/// Reply for the stop request at opcode 8, subcode 11, sharing its stamp.
		/// </summary>
		internal static readonly int RequestVersion = 2045348951;

		/// <summary>
		/// A constructor that initializes a default response.
		/// </summary>
		public TaskStopAndWaitResponse()
		{
		}

		/// <summary>
		/// Accepts only a 4-byte payload with this stamp. A stop request payload at the same
		/// routing pair fails the final position check.
		/// </summary>
		internal static TaskStopAndWaitResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 11)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var result = new TaskStopAndWaitResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Check for version compatibility
				var responseVersionId = reader.ReadInt32();
				if (responseVersionId != TaskStopAndWaitResponse.RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return result;
		}

		Message IResponse.ToMessage(int contextKey)
		{
			var data = new byte[this.getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				// The payload is exactly the 4-byte stamp.
				writer.Write(TaskStopAndWaitResponse.RequestVersion);

				if (writer.BaseStream.Position != data.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 11, contextKey), data);
		}

		/// <summary>
		/// Must stay in step with ToMessage; it currently counts just the 4-byte stamp.
		/// </summary>
		private int getMessageDataSize()
		{
			var size = 0
				+ sizeof(int);	// ResponseVersionId

			return size;
		}
	}
}
