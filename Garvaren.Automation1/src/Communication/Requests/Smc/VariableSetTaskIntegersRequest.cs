/*
 * Carries a write of 64-bit values into consecutive task integer variables of one task. The
 * request holds the task index, the starting index and the values, and the response holds only the
 * version, as an acknowledgement. Each side serializes into a buffer sized in advance and checks
 * that writing filled it exactly. CreateFrom checks opcode 3, subcode 152 and the shared
 * RequestVersion before reading, and rejects data that is left unread. The request's
 * CreateResponse decodes the acknowledgement through the response's CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// Writes task integer variables of one task.
	/// </summary>
	public sealed class VariableSetTaskIntegersRequest : IRequest<VariableSetTaskIntegersResponse>
	{
		/// <summary>
		/// Must match VariableSetTaskIntegersResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -2106128212;

		/// <summary>
		/// Reserved for CreateFrom, which fills each property in wire order after construction.
		/// </summary>
		private VariableSetTaskIntegersRequest()
		{
		}

		/// <summary>
		/// Keeps the caller's array. If it is null, ToMessage throws NullReferenceException when it
		/// computes the size.
		/// </summary>
		public VariableSetTaskIntegersRequest(uint taskIndex, int startingIndex, long[] values)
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
		public long[] Values { get; internal set; } = new long[0];

		/// <summary>
		/// Read from Values on each call, so it follows reassignment of Values.
		/// </summary>
		internal int Values_Length
		{
			get { return Values.Length; }
		}

		/// <summary>
		/// Validates null, opcode, subcode and version in turn. It then reads the task index, the
		/// starting index, and a length-prefixed array of 8-byte values.
		/// </summary>
		internal static VariableSetTaskIntegersRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 152)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new VariableSetTaskIntegersRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				request.TaskIndex = reader.ReadUInt32();
				request.StartingIndex = reader.ReadInt32();
				// readArrayLength checks the count before allocation. A count of 2 followed by 16
				// bytes yields two values through ReadInt64, and a larger count runs out and
				// throws EndOfStreamException.
				request.Values = SerializationHelper.CreateArray(readArrayLength(reader), () => default(long));
				SerializationHelper.DeserializeArray(request.Values, () => reader.ReadInt64());

				// Any byte after the last value means the count and the payload disagree, so the
				// request is rejected.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		/// <summary>
		/// Both CreateResponse forms decode with the response's CreateFrom, which accepts only
		/// subcode 152 with the matching version.
		/// </summary>
		VariableSetTaskIntegersResponse IRequest<VariableSetTaskIntegersResponse>.CreateResponse(Message message)
		{
			return VariableSetTaskIntegersResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return VariableSetTaskIntegersResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			// The size is 16 fixed bytes plus 8 per value. Two values give 4 + 4 + 4 + 4 + 16 = 32
			// bytes.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.TaskIndex);
				writer.Write(this.StartingIndex);
				// The count goes before the values so that the reader can allocate the array
				// first.
				writer.Write(this.Values.Length);
				SerializationHelper.SerializeArray(this.Values, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 152, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(uint)
				+ sizeof(int)
				+ sizeof(int) + (sizeof(long) * this.Values.Length);
		}

		/// <summary>
		/// Rejects a negative count, or a count larger than the remaining bytes, because each
		/// element needs at least one byte. Tighter overruns fail in ReadInt64.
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
	/// Reply to the task integer variable write; it carries only the version.
	/// </summary>
	public sealed class VariableSetTaskIntegersResponse : IResponse
	{
		/// <summary>
		/// Must match VariableSetTaskIntegersRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -2106128212;

		/// <summary>
		/// Public and parameterless because the acknowledgement has no fields to set.
		/// </summary>
		public VariableSetTaskIntegersResponse()
		{
		}

		/// <summary>
		/// Decodes the acknowledgement. After the routing and version checks, the payload must end
		/// right after the 4-byte version.
		/// </summary>
		internal static VariableSetTaskIntegersResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 152)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new VariableSetTaskIntegersResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Any data after the version is rejected, so the reply is exactly 4 bytes.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return response;
		}

		Message IResponse.ToMessage(int contextKey)
		{
			// The buffer holds only the 4-byte version, so the position check passes once the
			// version has been written.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 152, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
