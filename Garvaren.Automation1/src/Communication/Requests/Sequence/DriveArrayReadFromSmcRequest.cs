/*
 * Packs a request to read a range of elements from an axis's drive array, and unpacks the reply
 * that returns them as doubles. The request writes version, axis index, start address, element
 * count and data type as five 4-byte little-endian fields, 20 bytes, under routing key (8, 53,
 * contextKey). The reply writes the version, an Int32 element count and then 8 bytes per double.
 * Both CreateFrom methods check key and version, read in write order and reject unread bytes. The
 * request's CreateResponse routes the reply to the response parser.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	/// <summary>
	/// Reads elements of the drive array of an axis.
	/// </summary>
	public sealed class DriveArrayReadFromSmcRequest : IRequest<DriveArrayReadFromSmcResponse>
	{
		/// <summary>
		/// Must match DriveArrayReadFromSmcResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 1882630544;

		private DriveArrayReadFromSmcRequest()
		{
		}

		public DriveArrayReadFromSmcRequest(uint axisIndex, uint startAddress, uint numElements, DriveArrayDataType dataType)
		{
			this.AxisIndex = axisIndex;
			this.StartAddress = startAddress;
			this.NumElements = numElements;
			this.DataType = dataType;
		}

		/// <summary>The axis whose drive array is read.</summary>
		public uint AxisIndex { get; internal set; }

		/// <summary>The first element to read.</summary>
		public uint StartAddress { get; internal set; }

		/// <summary>The number of elements to read.</summary>
		public uint NumElements { get; internal set; }

		/// <summary>The type of the elements.</summary>
		public DriveArrayDataType DataType { get; internal set; }

		internal static DriveArrayReadFromSmcRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 53)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new DriveArrayReadFromSmcRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				request.AxisIndex = reader.ReadUInt32();
				request.StartAddress = reader.ReadUInt32();
				request.NumElements = reader.ReadUInt32();
				// The enum travels as its Int32 value. The cast accepts any number, including ones
				// that match no named DriveArrayDataType member, and nothing here checks the
				// range.
				request.DataType = (DriveArrayDataType)reader.ReadInt32();

				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		DriveArrayReadFromSmcResponse IRequest<DriveArrayReadFromSmcResponse>.CreateResponse(Message message)
		{
			return DriveArrayReadFromSmcResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return DriveArrayReadFromSmcResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			// 4 + 4 + 4 + 4 + 4 = 20 bytes for the five fields.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.AxisIndex);
				writer.Write(this.StartAddress);
				writer.Write(this.NumElements);
				// Written as int so that ReadInt32 and the cast in CreateFrom restore the same
				// enum value.
				writer.Write((int)this.DataType);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 53, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(uint)
				+ sizeof(uint)
				+ sizeof(uint)
				+ sizeof(int);
		}
	}

	/// <summary>
	/// Reply to the drive array read: the elements.
	/// </summary>
	public sealed class DriveArrayReadFromSmcResponse : IResponse
	{
		/// <summary>
		/// Must match DriveArrayReadFromSmcRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 1882630544;

		/// <summary>
		/// Used by CreateFrom; the Values initializer leaves an empty array until the payload
		/// replaces it.
		/// </summary>
		private DriveArrayReadFromSmcResponse()
		{
		}

		/// <summary>
		/// Values is stored as passed. It must be non-null before ToMessage, which reads its Length
		/// for both the buffer size and the length prefix.
		/// </summary>
		public DriveArrayReadFromSmcResponse(double[] values)
		{
			this.Values = values;
		}

		/// <summary>The elements read, as doubles.</summary>
		public double[] Values { get; internal set; } = new double[0];

		internal int Values_Length
		{
			get { return Values.Length; }
		}

		internal static DriveArrayReadFromSmcResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 53)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new DriveArrayReadFromSmcResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// The count is read first and bounded by the bytes left, so a corrupt count cannot
				// allocate more elements than the payload has bytes. Each double still needs 8
				// bytes, and running out makes ReadDouble throw EndOfStreamException.
				response.Values = SerializationHelper.CreateArray(readArrayLength(reader), () => default(double));
				SerializationHelper.DeserializeArray(response.Values, () => reader.ReadDouble());

				// For 3 values the reader ends at 4 + 4 + 24 = 32; any other payload length throws
				// here or earlier.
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
				// The Int32 count goes ahead of the doubles so CreateFrom knows how many to read.
				writer.Write(this.Values.Length);
				SerializationHelper.SerializeArray(this.Values, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 53, contextKey), messageData);
		}

		/// <summary>
		/// Example: 3 values give 4 + 4 + 8 * 3 = 32 bytes.
		/// </summary>
		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(int) + (sizeof(double) * this.Values.Length);
		}

		/// <summary>
		/// Rejects a negative count or one larger than the remaining byte count. In a 12-byte
		/// payload, 4 bytes remain after the version and count, so any count above 4 throws. For
		/// doubles this bound is in bytes, not elements.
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
