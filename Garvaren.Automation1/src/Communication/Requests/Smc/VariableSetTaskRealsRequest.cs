/*
 * Carries a write of double values into consecutive task real variables of one task. The request
 * serializes the task index, the starting index and a length-prefixed array of doubles, and the
 * response is a bare acknowledgement that carries only the version. Each message is written into a
 * buffer sized in advance, and the write position must end exactly at its end. CreateFrom checks
 * opcode 3, subcode 154 and the shared RequestVersion first, then requires that the whole payload
 * be consumed. The request's CreateResponse decodes the acknowledgement.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// Writes task real variables of one task.
	/// </summary>
	public sealed class VariableSetTaskRealsRequest : IRequest<VariableSetTaskRealsResponse>
	{
		/// <summary>
		/// Must match VariableSetTaskRealsResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1892077654;

		/// <summary>
		/// CreateFrom alone uses this constructor, and it sets the properties afterwards in wire
		/// order.
		/// </summary>
		private VariableSetTaskRealsRequest()
		{
		}

		/// <summary>
		/// Stores the values array unchanged. A null array makes ToMessage throw
		/// NullReferenceException during sizing.
		/// </summary>
		public VariableSetTaskRealsRequest(uint taskIndex, int startingIndex, double[] values)
		{
			this.TaskIndex = taskIndex;
			this.StartingIndex = startingIndex;
			this.Values = values;
		}

		/// <summary>The task whose variables are written.</summary>
		public uint TaskIndex { get; internal set; }

		/// <summary>The index of the first variable.</summary>
		public int StartingIndex { get; internal set; }

		/// <summary>The values to write.</summary>
		public double[] Values { get; internal set; } = new double[0];

		/// <summary>
		/// Computed from Values each time instead of being stored.
		/// </summary>
		internal int Values_Length
		{
			get { return Values.Length; }
		}

		/// <summary>
		/// Checks null, opcode, subcode and version in that order. It then reads the task index,
		/// the starting index, and a count followed by that many 8-byte doubles.
		/// </summary>
		internal static VariableSetTaskRealsRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 154)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new VariableSetTaskRealsRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				request.TaskIndex = reader.ReadUInt32();
				request.StartingIndex = reader.ReadInt32();
				// readArrayLength bounds the count before the array is allocated. With a count of
				// 3 and 24 bytes left, three ReadDouble calls fill the array.
				request.Values = SerializationHelper.CreateArray(readArrayLength(reader), () => default(double));
				SerializationHelper.DeserializeArray(request.Values, () => reader.ReadDouble());

				// Trailing bytes after the doubles mean that the count was wrong, so the request
				// is rejected.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		/// <summary>
		/// Both forms use the response's CreateFrom, so only a subcode 154 reply with the same
		/// version is accepted.
		/// </summary>
		VariableSetTaskRealsResponse IRequest<VariableSetTaskRealsResponse>.CreateResponse(Message message)
		{
			return VariableSetTaskRealsResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return VariableSetTaskRealsResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			// The buffer is 16 bytes plus 8 per double. An empty array gives 16 bytes, and three
			// values give 40.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.TaskIndex);
				writer.Write(this.StartingIndex);
				// The length prefix precedes the doubles so that CreateFrom can size the array
				// before reading them.
				writer.Write(this.Values.Length);
				SerializationHelper.SerializeArray(this.Values, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 154, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(uint)
				+ sizeof(int)
				+ sizeof(int) + (sizeof(double) * this.Values.Length);
		}

		/// <summary>
		/// Reads an int32 count and rejects it if it is negative or larger than the bytes
		/// remaining. A count that passes but needs more than 8 bytes per element than remain fails
		/// in ReadDouble with EndOfStreamException.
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

	/// <summary>
	/// Reply to the task real variable write; it carries only the version.
	/// </summary>
	public sealed class VariableSetTaskRealsResponse : IResponse
	{
		/// <summary>
		/// Must match VariableSetTaskRealsRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1892077654;

		/// <summary>
		/// Parameterless and public, since the acknowledgement carries no data beyond the version.
		/// </summary>
		public VariableSetTaskRealsResponse()
		{
		}

		/// <summary>
		/// After the routing and version checks, requires that the message end right after the
		/// version.
		/// </summary>
		internal static VariableSetTaskRealsResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 154)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new VariableSetTaskRealsResponse();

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

			return response;
		}

		Message IResponse.ToMessage(int contextKey)
		{
			// The acknowledgement is 4 bytes, only the version.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 154, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
