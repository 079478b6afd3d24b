/*
 * Defines request and response message pairs for routing opcode 3, one subcode per pair (93 task
 * step, 94 breakpoint listing, 96 bandwidth test, 97 debug data). ToMessage writes a version Int32
 * and then the fields with BinaryWriter, little-endian, into a buffer sized exactly by
 * getMessageDataSize. CreateFrom checks in order for null, opcode, subcode and version, reads the
 * fields back in the same order and rejects leftover bytes. A request's CreateResponse hands the
 * reply to its paired response's CreateFrom, so a reply must carry the same subcode and a matching
 * version. Arrays travel as an Int32 element count followed by the elements.
 */
using System;
using System.Text;
using System.IO;
using Garvaren.Automation1.Communication.Requests;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// The payload is 12 bytes: version, TaskIndex as UInt32, then StepType as a raw Int32. The
	/// reply, TaskStepResponse, carries nothing but its version.
	/// </summary>
	public sealed class TaskStepRequest : IRequest<TaskStepResponse>
	{
		/// <summary>
		/// CreateFrom uses this to build an empty instance and then fills it through the internal
		/// setters, bypassing the public constructor.
		/// </summary>
		private TaskStepRequest()
		{
		}
		
		public TaskStepRequest(uint taskIndex, StepType stepType)
		{
			this.TaskIndex = taskIndex;
			this.StepType = stepType;
		}
		
		public uint TaskIndex
		{
			get;
			internal set;
		}
		
		public StepType StepType
		{
			get;
			internal set;
		}
		
		/// <summary>
		/// Each check throws before any payload byte is read, so a message meant for another
		/// subcode fails on routing and never fails on data. Fields are read in exactly the order
		/// ToMessage writes them.
		/// </summary>
		internal static TaskStepRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			
			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			
			if (message.RoutingKey.Subcode != 93)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			
			TaskStepRequest result = new TaskStepRequest();
			
			// If the data is shorter than the fields being read, BinaryReader throws
			// EndOfStreamException before the length check below is reached.
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Checking the version first keeps a payload of another layout from being read as
				// these fields.
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
				
				result.TaskIndex = reader.ReadUInt32();
				// The cast does not check that the value is a defined StepType member, so any
				// Int32 on the wire comes through as that number.
				result.StepType = (StepType)reader.ReadInt32();
				
				// The payload must be exactly consumed. For example, a 16-byte payload stops at
				// position 12 here and throws.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Both the generic and non-generic interface forms delegate to the same parser, so either
		/// caller gets an identical result.
		/// </summary>
		TaskStepResponse IRequest<TaskStepResponse>.CreateResponse(Message message)
		{
			return TaskStepResponse.CreateFrom(message);
		}
		
		IResponse IRequest.CreateResponse(Message message)
		{
			return TaskStepResponse.CreateFrom(message);
		}
		
		Message IRequest.ToMessage(int contextKey)
		{
			// MemoryStream over a fixed array cannot grow, so writing past the computed size
			// throws. The position check below catches writing too little.
			byte[] dataBuffer = new byte[getMessageDataSize()];
			
			using (var writer = new BinaryWriter(new MemoryStream(dataBuffer)))
			{
				writer.Write(RequestVersion);
				
				writer.Write(TaskIndex);
				writer.Write((Int32)this.StepType);
				
				if (writer.BaseStream.Position != dataBuffer.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			
			// contextKey only rides along in the routing key. CreateFrom never reads it.
			return new Message(new RoutingKey(3, 93, contextKey), dataBuffer);
		}
		
		/// <summary>
		/// 4 bytes for the version, 4 for TaskIndex and 4 for StepType, 12 in total.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			return 4 +
				4 +
				4;
		}
		
		/// <summary>
		/// Written first in every payload. CreateFrom on the other side compares it to its own
		/// value and rejects any mismatch.
		/// </summary>
		internal static readonly Int32 RequestVersion = 683928046;
	}
	
	/// <summary>
	/// The payload is only the 4-byte version, so anything other than exactly 4 bytes fails.
	/// Shorter data ends the read early and longer data trips the position check.
	/// </summary>
	public sealed class TaskStepResponse : IResponse
	{
		public TaskStepResponse()
		{
		}
		
		internal static TaskStepResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			
			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			
			if (message.RoutingKey.Subcode != 93)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			
			TaskStepResponse result = new TaskStepResponse();
			
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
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
			byte[] dataBuffer = new byte[getMessageDataSize()];
			
			using (var writer = new BinaryWriter(new MemoryStream(dataBuffer)))
			{
				writer.Write(RequestVersion);
				
				if (writer.BaseStream.Position != dataBuffer.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			
			return new Message(new RoutingKey(3, 93, contextKey), dataBuffer);
		}
		
		private Int32 getMessageDataSize()
		{
			return 4;
		}
		
		/// <summary>
		/// Holds the same value as TaskStepRequest.RequestVersion, so one version covers both
		/// directions of subcode 93.
		/// </summary>
		internal static readonly Int32 RequestVersion = 683928046;
	}
	
	/// <summary>
	/// The source file name travels as UTF-8 bytes with an Int32 byte-count prefix, followed by
	/// TaskIndex, under subcode 94.
	/// </summary>
	public sealed class ObjectFileListBreakpointsRequest : IRequest<ObjectFileListBreakpointsResponse>
	{
		/// <summary>
		/// Defaults to an empty array so the length and size calculations work on an instance built
		/// by the private constructor before CreateFrom fills it.
		/// </summary>
		internal byte[] SourceFile { get; set; } = new byte[0];
		
		private ObjectFileListBreakpointsRequest()
		{
		}
		
		/// <summary>
		/// The string is converted to UTF-8 here. A null string makes Encoding.UTF8.GetBytes throw
		/// ArgumentNullException.
		/// </summary>
		public ObjectFileListBreakpointsRequest(string sourceFile, uint taskIndex)
		{
			this.SourceFile_String = sourceFile;
			this.TaskIndex = taskIndex;
		}
		
		/// <summary>
		/// Counts encoded bytes, not characters. "a.pgm" gives 5, while a name containing "ä" gains
		/// one extra byte for that character.
		/// </summary>
		internal Int32 SourceFile_Length
		{
			get
			{
				return this.SourceFile.Length;
			}
		}
		
		/// <summary>
		/// The getter decodes the stored bytes on every read, returning a new string each time.
		/// </summary>
		public string SourceFile_String
		{
			get
			{
				return Encoding.UTF8.GetString(this.SourceFile);
			}
			internal set
			{
				this.SourceFile = Encoding.UTF8.GetBytes(value);
			}
		}
		
		public uint TaskIndex
		{
			get;
			internal set;
		}
		
		internal static ObjectFileListBreakpointsRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			
			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			
			if (message.RoutingKey.Subcode != 94)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			
			ObjectFileListBreakpointsRequest result = new ObjectFileListBreakpointsRequest();
			
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
				
				// The length prefix is read as a signed Int32 and sizes the array before any bytes
				// are read; a prefix larger than the remaining data is refused.
				result.SourceFile = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
				// Fills the pre-sized array one byte at a time from the same reader, so the stream
				// advances by exactly the prefixed length.
				SerializationHelper.DeserializeArray<byte>(result.SourceFile, () => reader.ReadByte());
				// TaskIndex comes after the variable-length bytes, so its position depends on the
				// prefix being read correctly.
				result.TaskIndex = reader.ReadUInt32();
				
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}
			
			return result;
		}
		
		ObjectFileListBreakpointsResponse IRequest<ObjectFileListBreakpointsResponse>.CreateResponse(Message message)
		{
			return ObjectFileListBreakpointsResponse.CreateFrom(message);
		}
		
		IResponse IRequest.CreateResponse(Message message)
		{
			return ObjectFileListBreakpointsResponse.CreateFrom(message);
		}
		
		Message IRequest.ToMessage(int contextKey)
		{
			byte[] dataBuffer = new byte[getMessageDataSize()];
			
			using (var writer = new BinaryWriter(new MemoryStream(dataBuffer)))
			{
				writer.Write(RequestVersion);
				
				// The prefix is the byte count, matching what ReadArrayLength reads back on the
				// receiving side.
				writer.Write(this.SourceFile_Length);
				SerializationHelper.SerializeArray(this.SourceFile, (serialize_value) => writer.Write((Byte)serialize_value));
				writer.Write(TaskIndex);
				
				if (writer.BaseStream.Position != dataBuffer.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			
			return new Message(new RoutingKey(3, 94, contextKey), dataBuffer);
		}
		
		/// <summary>
		/// Version, length prefix, the name bytes and TaskIndex. For "a.pgm" this is 4 + 4 + 5 + 4
		/// = 17.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			return 4 +
				4 +
				this.SourceFile_Length +
				4;
		}
		
		/// <summary>
		/// Shared with ObjectFileListBreakpointsResponse, so both directions of subcode 94 check
		/// the same value.
		/// </summary>
		internal static readonly Int32 RequestVersion = -345625520;
	}
	
	/// <summary>
	/// The reply carries a length-prefixed array of UInt32 values and nothing else after the
	/// version.
	/// </summary>
	public sealed class ObjectFileListBreakpointsResponse : IResponse
	{
		public UInt32[] LineNumbers { get; internal set; } = new UInt32[0];
		
		private ObjectFileListBreakpointsResponse()
		{
		}
		
		/// <summary>
		/// The array is stored by reference. Passing null makes LineNumbers_Length, and so
		/// ToMessage, throw NullReferenceException.
		/// </summary>
		public ObjectFileListBreakpointsResponse(UInt32[] lineNumbers)
		{
			this.LineNumbers = lineNumbers;
		}
		
		internal Int32 LineNumbers_Length
		{
			get
			{
				return this.LineNumbers.Length;
			}
		}
		
		internal static ObjectFileListBreakpointsResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			
			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			
			if (message.RoutingKey.Subcode != 94)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			
			ObjectFileListBreakpointsResponse result = new ObjectFileListBreakpointsResponse();
			
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
				
				// Passes 4 as the per-element byte size, where the byte arrays in this file pass
				// 1, so the count is weighed against 4-byte elements.
				result.LineNumbers = SerializationHelper.CreateArray<UInt32>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
				SerializationHelper.DeserializeArray<UInt32>(result.LineNumbers, () => reader.ReadUInt32());
				
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}
			
			return result;
		}
		
		Message IResponse.ToMessage(int contextKey)
		{
			byte[] dataBuffer = new byte[getMessageDataSize()];
			
			using (var writer = new BinaryWriter(new MemoryStream(dataBuffer)))
			{
				writer.Write(RequestVersion);
				
				writer.Write(this.LineNumbers_Length);
				SerializationHelper.SerializeArray(this.LineNumbers, (serialize_value) => writer.Write((UInt32)serialize_value));
				
				if (writer.BaseStream.Position != dataBuffer.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			
			return new Message(new RoutingKey(3, 94, contextKey), dataBuffer);
		}
		
		/// <summary>
		/// The version and count take 4 bytes each, plus 4 per entry. Three line numbers give 4 + 4
		/// + 12 = 20.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			return 4 +
				4 +
				4 * this.LineNumbers_Length;
		}
		
		internal static readonly Int32 RequestVersion = -345625520;
	}
	
	/// <summary>
	/// Under subcode 96, the request and its reply share the same layout: version, Int32 byte
	/// count, then the raw bytes.
	/// </summary>
	public sealed class TestBandwidthRequest : IRequest<TestBandwidthResponse>
	{
		public byte[] BinaryDataIn { get; internal set; } = new byte[0];
		
		private TestBandwidthRequest()
		{
		}
		
		/// <summary>
		/// The caller's array is kept rather than copied, so changes made to it before ToMessage
		/// runs appear in the payload.
		/// </summary>
		public TestBandwidthRequest(byte[] binaryDataIn)
		{
			this.BinaryDataIn = binaryDataIn;
		}
		
		internal Int32 BinaryDataIn_Length
		{
			get
			{
				return this.BinaryDataIn.Length;
			}
		}
		
		internal static TestBandwidthRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			
			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			
			if (message.RoutingKey.Subcode != 96)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			
			TestBandwidthRequest result = new TestBandwidthRequest();
			
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
				
				// The byte count is read first and sizes the array, and the next line reads that
				// many bytes. An empty array round-trips as a zero prefix with no bytes after it.
				result.BinaryDataIn = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
				SerializationHelper.DeserializeArray<byte>(result.BinaryDataIn, () => reader.ReadByte());
				
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}
			
			return result;
		}
		
		TestBandwidthResponse IRequest<TestBandwidthResponse>.CreateResponse(Message message)
		{
			return TestBandwidthResponse.CreateFrom(message);
		}
		
		IResponse IRequest.CreateResponse(Message message)
		{
			return TestBandwidthResponse.CreateFrom(message);
		}
		
		Message IRequest.ToMessage(int contextKey)
		{
			byte[] dataBuffer = new byte[getMessageDataSize()];
			
			using (var writer = new BinaryWriter(new MemoryStream(dataBuffer)))
			{
				writer.Write(RequestVersion);
				
				writer.Write(this.BinaryDataIn_Length);
				SerializationHelper.SerializeArray(this.BinaryDataIn, (serialize_value) => writer.Write((Byte)serialize_value));
				
				if (writer.BaseStream.Position != dataBuffer.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			
			return new Message(new RoutingKey(3, 96, contextKey), dataBuffer);
		}
		
		/// <summary>
		/// For 1000 bytes of test data the payload is 4 + 4 + 1000 = 1008 bytes.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			return 4 +
				4 +
				this.BinaryDataIn_Length;
		}
		
		internal static readonly Int32 RequestVersion = -721059627;
	}
	
	/// <summary>
	/// Mirrors TestBandwidthRequest byte for byte except for the property name, and checks the same
	/// version value.
	/// </summary>
	public sealed class TestBandwidthResponse : IResponse
	{
		public byte[] BinaryDataOut { get; internal set; } = new byte[0];
		
		private TestBandwidthResponse()
		{
		}
		
		public TestBandwidthResponse(byte[] binaryDataOut)
		{
			this.BinaryDataOut = binaryDataOut;
		}
		
		internal Int32 BinaryDataOut_Length
		{
			get
			{
				return this.BinaryDataOut.Length;
			}
		}
		
		/// <summary>
		/// Parses with the same checks as the request side, so a reply routed under another subcode
		/// throws before its data is touched.
		/// </summary>
		internal static TestBandwidthResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			
			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			
			if (message.RoutingKey.Subcode != 96)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			
			TestBandwidthResponse result = new TestBandwidthResponse();
			
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
				
				result.BinaryDataOut = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
				SerializationHelper.DeserializeArray<byte>(result.BinaryDataOut, () => reader.ReadByte());
				
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}
			
			return result;
		}
		
		Message IResponse.ToMessage(int contextKey)
		{
			byte[] dataBuffer = new byte[getMessageDataSize()];
			
			using (var writer = new BinaryWriter(new MemoryStream(dataBuffer)))
			{
				writer.Write(RequestVersion);
				
				writer.Write(this.BinaryDataOut_Length);
				SerializationHelper.SerializeArray(this.BinaryDataOut, (serialize_value) => writer.Write((Byte)serialize_value));
				
				if (writer.BaseStream.Position != dataBuffer.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			
			return new Message(new RoutingKey(3, 96, contextKey), dataBuffer);
		}
		
		/// <summary>
		/// The version and count take 4 bytes each, plus one per data byte.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			return 4 +
				4 +
				this.BinaryDataOut_Length;
		}
		
		internal static readonly Int32 RequestVersion = -721059627;
	}
	
	/// <summary>
	/// Has no fields. The payload is only the 4-byte version, sent under subcode 97.
	/// </summary>
	public sealed class StatusGetSmcDebugDataRequest : IRequest<StatusGetSmcDebugDataResponse>
	{
		public StatusGetSmcDebugDataRequest()
		{
		}
		
		/// <summary>
		/// Only the version is read, so any payload longer or shorter than 4 bytes is rejected.
		/// </summary>
		internal static StatusGetSmcDebugDataRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			
			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			
			if (message.RoutingKey.Subcode != 97)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			
			StatusGetSmcDebugDataRequest result = new StatusGetSmcDebugDataRequest();
			
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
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
		
		/// <summary>
		/// The reply is parsed by StatusGetSmcDebugDataResponse.CreateFrom, so the reply's layout
		/// is decided there and not here.
		/// </summary>
		StatusGetSmcDebugDataResponse IRequest<StatusGetSmcDebugDataResponse>.CreateResponse(Message message)
		{
			return StatusGetSmcDebugDataResponse.CreateFrom(message);
		}
		
		IResponse IRequest.CreateResponse(Message message)
		{
			return StatusGetSmcDebugDataResponse.CreateFrom(message);
		}
		
		Message IRequest.ToMessage(int contextKey)
		{
			byte[] dataBuffer = new byte[getMessageDataSize()];
			
			using (var writer = new BinaryWriter(new MemoryStream(dataBuffer)))
			{
				writer.Write(RequestVersion);
				
				if (writer.BaseStream.Position != dataBuffer.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			
			return new Message(new RoutingKey(3, 97, contextKey), dataBuffer);
		}
		
		/// <summary>
		/// Only the version Int32, 4 bytes.
		/// </summary>
		private Int32 getMessageDataSize()
		{
			return 4;
		}
		
		/// <summary>
		/// CreateFrom compares this value against the first Int32 of every subcode 97 request it
		/// reads.
		/// </summary>
		internal static readonly Int32 RequestVersion = -1679595689;
	}
}
