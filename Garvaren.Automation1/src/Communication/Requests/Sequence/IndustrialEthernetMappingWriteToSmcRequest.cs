/*
 * Builds and parses the messages that write an array of doubles into a named industrial ethernet
 * mapping at a starting index. The request payload is version, byte-length-prefixed UTF-8 name,
 * starting index, then an element-count-prefixed run of doubles, under routing key (8, 55,
 * contextKey). The reply holds only the shared version constant. CreateFrom reads in the same
 * order ToMessage writes, bounding each prefix by the bytes left and rejecting unread bytes. The
 * request's CreateResponse passes the reply to the response parser, which expects the same subcode
 * and version.
 */
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	/// <summary>
	/// Writes values of an industrial ethernet mapping.
	/// </summary>
	public sealed class IndustrialEthernetMappingWriteToSmcRequest : IRequest<IndustrialEthernetMappingWriteToSmcResponse>
	{
		/// <summary>
		/// Must match IndustrialEthernetMappingWriteToSmcResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1556738596;

		private IndustrialEthernetMappingWriteToSmcRequest()
		{
		}

		public IndustrialEthernetMappingWriteToSmcRequest(string mappingName, int startingIndex, double[] values)
		{
			// The name goes through the string setter and is encoded to UTF-8 here. Values is
			// stored as passed and must be non-null before ToMessage reads its Length.
			this.MappingName_String = mappingName;
			this.StartingIndex = startingIndex;
			this.Values = values;
		}

		internal byte[] MappingName { get; set; } = new byte[0];

		internal int MappingName_Length
		{
			get { return MappingName.Length; }
		}

		/// <summary>The name of the industrial ethernet mapping.</summary>
		public string MappingName_String
		{
			get { return Encoding.UTF8.GetString(MappingName); }
			internal set { MappingName = Encoding.UTF8.GetBytes(value); }
		}

		/// <summary>The first array element to write.</summary>
		public int StartingIndex { get; internal set; }

		/// <summary>The values to write.</summary>
		public double[] Values { get; internal set; } = new double[0];

		/// <summary>
		/// Element count, not byte count; the payload spends 8 bytes per element.
		/// </summary>
		internal int Values_Length
		{
			get { return Values.Length; }
		}

		internal static IndustrialEthernetMappingWriteToSmcRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 55)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			// Created empty, so MappingName and Values start as zero-length arrays until the
			// payload replaces them.
			var request = new IndustrialEthernetMappingWriteToSmcRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Two length-prefixed arrays share one payload, so each prefix is read and bounded
				// just before its own elements. The second bound uses the position after the name
				// and index.
				request.MappingName = SerializationHelper.CreateArray(readArrayLength(reader), () => default(byte));
				SerializationHelper.DeserializeArray(request.MappingName, () => reader.ReadByte());
				request.StartingIndex = reader.ReadInt32();
				// A count that fits the remaining bytes but not 8 bytes per double makes
				// ReadDouble throw EndOfStreamException.
				request.Values = SerializationHelper.CreateArray(readArrayLength(reader), () => default(double));
				SerializationHelper.DeserializeArray(request.Values, () => reader.ReadDouble());

				// Example: a 3-byte name and 2 values must end at 4 + 4 + 3 + 4 + 4 + 16 = 35.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		IndustrialEthernetMappingWriteToSmcResponse IRequest<IndustrialEthernetMappingWriteToSmcResponse>.CreateResponse(Message message)
		{
			return IndustrialEthernetMappingWriteToSmcResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return IndustrialEthernetMappingWriteToSmcResponse.CreateFrom(message);
		}

		/// <summary>
		/// The context key is copied into the routing key; only the opcode and subcode are fixed.
		/// </summary>
		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				// Each array has its own Int32 length in front of it. Swapping these writes would
				// break CreateFrom, which reads in the same order.
				writer.Write(this.MappingName.Length);
				SerializationHelper.SerializeArray(this.MappingName, (serialize_value) => writer.Write(serialize_value));
				writer.Write(this.StartingIndex);
				writer.Write(this.Values.Length);
				SerializationHelper.SerializeArray(this.Values, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 55, contextKey), messageData);
		}

		/// <summary>
		/// Mirrors the writes in ToMessage; for an empty name and no values it gives 16 bytes.
		/// </summary>
		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(int) + this.MappingName.Length
				+ sizeof(int)
				+ sizeof(int) + (sizeof(double) * this.Values.Length);
		}

		/// <summary>
		/// Rejects a negative length or one greater than the bytes still unread.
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
	/// Reply to the industrial ethernet mapping write; it carries only the version.
	/// </summary>
	public sealed class IndustrialEthernetMappingWriteToSmcResponse : IResponse
	{
		/// <summary>
		/// Must match IndustrialEthernetMappingWriteToSmcRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1556738596;

		public IndustrialEthernetMappingWriteToSmcResponse()
		{
		}

		/// <summary>
		/// Succeeds only for opcode 8, subcode 55 and a payload that is exactly the 4-byte version.
		/// </summary>
		internal static IndustrialEthernetMappingWriteToSmcResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 55)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new IndustrialEthernetMappingWriteToSmcResponse();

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
			// The version alone fills this 4-byte buffer.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 55, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
