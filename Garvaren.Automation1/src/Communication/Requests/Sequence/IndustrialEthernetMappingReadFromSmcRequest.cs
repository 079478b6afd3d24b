/*
 * Builds and parses the messages that read a run of values from a named industrial ethernet
 * mapping. The request stores the name as UTF-8 bytes and writes version, byte-length-prefixed
 * name, starting index and value count under routing key (8, 54, contextKey). The reply writes
 * version, an Int32 count and the doubles. Each CreateFrom checks key and version, reads fields in
 * the order its ToMessage wrote them, bounds every length prefix by the bytes left and rejects
 * unread bytes. The request's CreateResponse parses the reply with the response class, so both
 * keep the same key and version.
 */
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	/// <summary>
	/// Reads values of an industrial ethernet mapping.
	/// </summary>
	public sealed class IndustrialEthernetMappingReadFromSmcRequest : IRequest<IndustrialEthernetMappingReadFromSmcResponse>
	{
		/// <summary>
		/// Must match IndustrialEthernetMappingReadFromSmcResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 881253921;

		private IndustrialEthernetMappingReadFromSmcRequest()
		{
		}

		public IndustrialEthernetMappingReadFromSmcRequest(string mappingName, int startingIndex, int numValues)
		{
			// Goes through the string setter, so the name is encoded to UTF-8 here; a null name
			// makes Encoding.UTF8.GetBytes throw ArgumentNullException.
			this.MappingName_String = mappingName;
			this.StartingIndex = startingIndex;
			this.NumValues = numValues;
		}

		internal byte[] MappingName { get; set; } = new byte[0];

		/// <summary>
		/// Counts bytes, not characters: a one-character name such as é gives 2.
		/// </summary>
		internal int MappingName_Length
		{
			get { return MappingName.Length; }
		}

		/// <summary>The name of the industrial ethernet mapping.</summary>
		public string MappingName_String
		{
			// Decodes on every get. Bytes that are not valid UTF-8 come back as U+FFFD replacement
			// characters rather than throwing.
			get { return Encoding.UTF8.GetString(MappingName); }
			internal set { MappingName = Encoding.UTF8.GetBytes(value); }
		}

		/// <summary>The first array element to read.</summary>
		public int StartingIndex { get; internal set; }

		/// <summary>The number of elements to read.</summary>
		public int NumValues { get; internal set; }

		internal static IndustrialEthernetMappingReadFromSmcRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 54)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new IndustrialEthernetMappingReadFromSmcRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// The name's length prefix is a byte count, so the bound against the remaining
				// bytes is exact for this array.
				request.MappingName = SerializationHelper.CreateArray(readArrayLength(reader), () => default(byte));
				SerializationHelper.DeserializeArray(request.MappingName, () => reader.ReadByte());
				// StartingIndex and NumValues follow the name, so their offsets depend on its
				// length: for a 4-byte name they sit at 12 and 16.
				request.StartingIndex = reader.ReadInt32();
				request.NumValues = reader.ReadInt32();

				// With a 4-byte name the payload must be exactly 20 bytes to pass.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		IndustrialEthernetMappingReadFromSmcResponse IRequest<IndustrialEthernetMappingReadFromSmcResponse>.CreateResponse(Message message)
		{
			return IndustrialEthernetMappingReadFromSmcResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return IndustrialEthernetMappingReadFromSmcResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				// Writes MappingName.Length, the UTF-8 byte count, which is what readArrayLength
				// expects on the other side.
				writer.Write(this.MappingName.Length);
				SerializationHelper.SerializeArray(this.MappingName, (serialize_value) => writer.Write(serialize_value));
				writer.Write(this.StartingIndex);
				writer.Write(this.NumValues);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 54, contextKey), messageData);
		}

		/// <summary>
		/// Example: a 4-byte name gives 4 + (4 + 4) + 4 + 4 = 20 bytes.
		/// </summary>
		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(int) + this.MappingName.Length
				+ sizeof(int)
				+ sizeof(int);
		}

		/// <summary>
		/// Throws InvalidDataException for a negative length or one above the bytes left after the
		/// prefix.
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
	/// Reply to the industrial ethernet mapping read: the values.
	/// </summary>
	public sealed class IndustrialEthernetMappingReadFromSmcResponse : IResponse
	{
		/// <summary>
		/// Must match IndustrialEthernetMappingReadFromSmcRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 881253921;

		private IndustrialEthernetMappingReadFromSmcResponse()
		{
		}

		public IndustrialEthernetMappingReadFromSmcResponse(double[] values)
		{
			this.Values = values;
		}

		/// <summary>The values read.</summary>
		public double[] Values { get; internal set; } = new double[0];

		internal int Values_Length
		{
			get { return Values.Length; }
		}

		/// <summary>
		/// The reply's subcode must be 54 like the request's, since the request hands the reply
		/// message straight here.
		/// </summary>
		internal static IndustrialEthernetMappingReadFromSmcResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 54)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new IndustrialEthernetMappingReadFromSmcResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// The count is bounded by the remaining bytes, not by 8 per double. A count that
				// passes but outruns the data makes ReadDouble throw EndOfStreamException.
				response.Values = SerializationHelper.CreateArray(readArrayLength(reader), () => default(double));
				SerializationHelper.DeserializeArray(response.Values, () => reader.ReadDouble());

				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return response;
		}

		Message IResponse.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				// The element count, not the byte count, is written ahead of the doubles.
				writer.Write(this.Values.Length);
				SerializationHelper.SerializeArray(this.Values, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 54, contextKey), messageData);
		}

		/// <summary>
		/// Example: 2 values give 4 + 4 + 16 = 24 bytes.
		/// </summary>
		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(int) + (sizeof(double) * this.Values.Length);
		}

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
