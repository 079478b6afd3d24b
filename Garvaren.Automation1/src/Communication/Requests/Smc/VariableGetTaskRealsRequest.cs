/*
 * Carries a read of a run of task real variables. The request sends a task index, a starting index
 * and a count, and the response returns that many doubles. Request and response each serialize
 * into an exactly sized buffer: version first, then the fields in a fixed order, then a check that
 * the write position reached the end. Both classes use opcode 3, subcode 153 and the same
 * RequestVersion, and CreateFrom enforces all three before it reads the payload. The request's
 * CreateResponse hands a received reply to the response's CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// Reads task real variables of one task.
	/// </summary>
	public sealed class VariableGetTaskRealsRequest : IRequest<VariableGetTaskRealsResponse>
	{
		/// <summary>
		/// Must match VariableGetTaskRealsResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 897130590;

		/// <summary>
		/// Used only by CreateFrom, which fills the properties one by one from the message.
		/// </summary>
		private VariableGetTaskRealsRequest()
		{
		}

		/// <summary>
		/// Arguments are stored unchanged and serialized in this order: task index, starting index,
		/// count.
		/// </summary>
		public VariableGetTaskRealsRequest(uint taskIndex, int startingIndex, int numValues)
		{
			this.TaskIndex = taskIndex;
			this.StartingIndex = startingIndex;
			this.NumValues = numValues;
		}

		/// <summary>The task whose variables are read.</summary>
		public uint TaskIndex { get; internal set; }

		/// <summary>The index of the first variable.</summary>
		public int StartingIndex { get; internal set; }

		/// <summary>The number of variables to read.</summary>
		public int NumValues { get; internal set; }

		/// <summary>
		/// Checks null, opcode, subcode and version, in that order, before it reads any field. Each
		/// failure throws the matching exception from ExceptionResolver.
		/// </summary>
		internal static VariableGetTaskRealsRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 153)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new VariableGetTaskRealsRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// A version mismatch means the two sides disagree on this command's layout, so
				// nothing after the version is read.
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Field order mirrors ToMessage. A message shorter than 16 bytes makes one of
				// these reads throw EndOfStreamException.
				request.TaskIndex = reader.ReadUInt32();
				request.StartingIndex = reader.ReadInt32();
				request.NumValues = reader.ReadInt32();

				// A request with trailing bytes is rejected, so any layout difference is reported
				// rather than ignored.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		/// <summary>
		/// Both CreateResponse forms decode the reply with the response's CreateFrom. A reply under
		/// another subcode or version is rejected there.
		/// </summary>
		VariableGetTaskRealsResponse IRequest<VariableGetTaskRealsResponse>.CreateResponse(Message message)
		{
			return VariableGetTaskRealsResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return VariableGetTaskRealsResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			// The buffer is exactly 16 bytes: 4 for the version plus three 4-byte fields. Writing
			// past the fixed MemoryStream throws NotSupportedException, and writing too little
			// fails the position check below.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.TaskIndex);
				writer.Write(this.StartingIndex);
				writer.Write(this.NumValues);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			// Subcode 153 is the value that both CreateFrom methods here require.
			return new Message(new RoutingKey(3, 153, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(uint)
				+ sizeof(int)
				+ sizeof(int);
		}
	}

	/// <summary>
	/// Reply to the task real variable read: the values.
	/// </summary>
	public sealed class VariableGetTaskRealsResponse : IResponse
	{
		/// <summary>
		/// Must match VariableGetTaskRealsRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 897130590;

		private VariableGetTaskRealsResponse()
		{
		}

		/// <summary>
		/// Keeps the caller's array. A null array makes ToMessage throw NullReferenceException when
		/// it computes the size.
		/// </summary>
		public VariableGetTaskRealsResponse(double[] values)
		{
			this.Values = values;
		}

		/// <summary>The values read.</summary>
		public double[] Values { get; internal set; } = new double[0];

		/// <summary>
		/// Computed from Values on each call rather than stored, so it cannot drift from the array.
		/// </summary>
		internal int Values_Length
		{
			get { return Values.Length; }
		}

		/// <summary>
		/// Decodes the reply: routing and version checks, then a length prefix, then that many
		/// 8-byte doubles.
		/// </summary>
		internal static VariableGetTaskRealsResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 153)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new VariableGetTaskRealsResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// readArrayLength rejects a negative count or an oversized one before allocation.
				// A prefix of 2 followed by 16 bytes yields two values, read by ReadDouble.
				response.Values = SerializationHelper.CreateArray(readArrayLength(reader), () => default(double));
				SerializationHelper.DeserializeArray(response.Values, () => reader.ReadDouble());

				// Bytes left over after the last double mean the count and the payload disagree,
				// so the reply is rejected.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return response;
		}

		Message IResponse.ToMessage(int contextKey)
		{
			// The size is 4 for the version, plus 4 for the count, plus 8 per double. Two values
			// give 24 bytes, and none gives 8.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				// The length prefix comes first so that the reader can allocate the array before
				// it reads the elements.
				writer.Write(this.Values.Length);
				SerializationHelper.SerializeArray(this.Values, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 153, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(int) + (sizeof(double) * this.Values.Length);
		}

		/// <summary>
		/// Reads an int32 count and checks it against the bytes remaining in the stream, since each
		/// element takes at least one byte. A count that passes but still needs more than remain
		/// fails in ReadDouble with EndOfStreamException.
		/// </summary>
		private static int readArrayLength(BinaryReader reader)
		{
			var length = reader.ReadInt32();
			if (length < 0 || length > reader.BaseStream.Length - reader.BaseStream.Position)
			{
				throw new InvalidDataException("Array length exceeds the remaining message data.");
			}
			return length;
		}
	}
}
