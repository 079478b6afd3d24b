/*
 * Serializes a write of byte-string values into consecutive string variables of one task, starting
 * at StartingIndex, and parses the reply. ToMessage first sizes an exact buffer with
 * getMessageDataSize, then writes the version, the task index, the starting index, the value count
 * and each value's length-prefixed bytes, and routes it under opcode 3, subcode 156. CreateFrom
 * reads the same layout back in the same order. The response carries only the version int and
 * follows the same pattern; the request's CreateResponse methods hand a reply message to it.
 */
using System.IO;
using System.Linq;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// Writes task string variables of one task.
	/// </summary>
	public sealed class VariableSetTaskStringsRequest : IRequest<VariableSetTaskStringsResponse>
	{
		/// <summary>
		/// Must match VariableSetTaskStringsResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 1026714034;

		/// <summary>
		/// Used only by CreateFrom, which fills the properties after reading them from the message.
		/// </summary>
		private VariableSetTaskStringsRequest()
		{
		}

		public VariableSetTaskStringsRequest(uint taskIndex, int startingIndex, StringValue[] values)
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
		public StringValue[] Values { get; internal set; } = new StringValue[0];

		internal int Values_Length
		{
			get { return Values.Length; }
		}

		/// <summary>
		/// Throws if the message is null, if its routing key is not opcode 3 with subcode 156, or
		/// if the leading version differs from RequestVersion.
		/// </summary>
		internal static VariableSetTaskStringsRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 156)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new VariableSetTaskStringsRequest();

			// The read order must mirror ToMessage exactly: version, task index, starting index,
			// value count, then each value's length followed by its bytes.
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				request.TaskIndex = reader.ReadUInt32();
				request.StartingIndex = reader.ReadInt32();
				// A count of zero gives an empty array; readArrayLength rejects a count that is
				// negative or larger than the bytes still unread, before anything is allocated.
				request.Values = SerializationHelper.CreateArray(readArrayLength(reader), () => new StringValue());
				foreach (StringValue value in request.Values)
				{
					value.Value = SerializationHelper.CreateArray(readArrayLength(reader), () => default(byte));
					SerializationHelper.DeserializeArray(value.Value, () => reader.ReadByte());
				}

				// Leftover bytes mean the payload does not match this layout, so they are rejected
				// rather than ignored.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		VariableSetTaskStringsResponse IRequest<VariableSetTaskStringsResponse>.CreateResponse(Message message)
		{
			return VariableSetTaskStringsResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return VariableSetTaskStringsResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			// The MemoryStream wraps a fixed array, so it cannot grow: writing more than
			// getMessageDataSize predicted throws, and writing less is caught by the position
			// check below.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.TaskIndex);
				writer.Write(this.StartingIndex);
				writer.Write(this.Values.Length);
				foreach (StringValue value in this.Values)
				{
					// Each string's byte count goes before its bytes so the reader knows where the
					// next string begins.
					writer.Write(value.Value_Length);
					SerializationHelper.SerializeArray(value.Value, (serialize_value) => writer.Write(serialize_value));
				}
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 156, contextKey), messageData);
		}

		/// <summary>
		/// For two values of 3 and 0 bytes: 4 + 4 + 4 + 4 + (4 + 3) + (4 + 0) = 27 bytes.
		/// </summary>
		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(uint)
				+ sizeof(int)
				+ sizeof(int) + this.Values.Sum(value => sizeof(int) + value.Value_Length);
		}

		/// <summary>
		/// The bound is one byte per element, so a damaged prefix cannot request more elements than
		/// there are bytes left.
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
	/// Reply to the task string variable write; it carries only the version.
	/// </summary>
	public sealed class VariableSetTaskStringsResponse : IResponse
	{
		/// <summary>
		/// Must match VariableSetTaskStringsRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 1026714034;

		public VariableSetTaskStringsResponse()
		{
		}

		/// <summary>
		/// Same routing and version checks as the request; the payload must be exactly the 4-byte
		/// version.
		/// </summary>
		internal static VariableSetTaskStringsResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 156)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new VariableSetTaskStringsResponse();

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
			// The reply body is only the version, so the buffer is 4 bytes.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 156, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
