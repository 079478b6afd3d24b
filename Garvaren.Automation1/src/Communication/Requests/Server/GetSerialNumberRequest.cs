/*
 * Carries the controller serial number query over the client-server link as two message types that
 * share routing key opcode 2, subcode 14 and one version stamp. The client builds a
 * GetSerialNumberRequest and turns it into a Message through IRequest.ToMessage. The server
 * rebuilds it with CreateFrom and answers with a GetSerialNumberResponse that is serialized the
 * same way. The client then parses that reply through the request's CreateResponse. Every parse
 * checks null, opcode, subcode, version and leftover bytes, in that order, so a message for
 * another request is rejected before its payload is read.
 */
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
	/// <summary>
	/// Asks for the serial number of the controller. Its only payload is the version.
	/// </summary>
	public sealed class GetSerialNumberRequest : IRequest<GetSerialNumberResponse>
	{
		/// <summary>
		/// Must match GetSerialNumberResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 240001199;

		public GetSerialNumberRequest()
		{
		}

		/// <summary>
		/// Rebuilds a request on the receiving side. The payload must be exactly the four-byte
		/// version. An empty buffer makes ReadInt32 throw EndOfStreamException, and any byte after
		/// the version trips the final position check.
		/// </summary>
		internal static GetSerialNumberRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 2)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 14)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new GetSerialNumberRequest();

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

			return request;
		}

		/// <summary>
		/// Both CreateResponse forms hand off to the same parser, so a caller using the generic or
		/// the plain interface gets the same checks and result.
		/// </summary>
		GetSerialNumberResponse IRequest<GetSerialNumberResponse>.CreateResponse(Message message)
		{
			return GetSerialNumberResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return GetSerialNumberResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			// The MemoryStream wraps a fixed array and cannot grow, so the computed size must
			// cover every write. The position check then catches a size that is too large.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			// The routing key must match the opcode and subcode that both CreateFrom methods
			// check.
			return new Message(new RoutingKey(2, 14, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}

	/// <summary>
	/// Reply to the serial number request: the length-prefixed UTF-8 serial number.
	/// </summary>
	public sealed class GetSerialNumberResponse : IResponse
	{
		/// <summary>
		/// Must match GetSerialNumberRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 240001199;

		/// <summary>
		/// Private so that CreateFrom can fill the byte array directly, without a round trip
		/// through a string.
		/// </summary>
		private GetSerialNumberResponse()
		{
		}

		public GetSerialNumberResponse(string serialNumber)
		{
			this.SerialNumber_String = serialNumber;
		}

		/// <summary>
		/// Holds the raw UTF-8 bytes. The string property converts on each get and set, so the
		/// length on the wire counts bytes, not characters.
		/// </summary>
		internal byte[] SerialNumber { get; set; } = new byte[0];

		internal int SerialNumber_Length
		{
			get { return SerialNumber.Length; }
		}

		/// <summary>The serial number of the controller.</summary>
		public string SerialNumber_String
		{
			get { return Encoding.UTF8.GetString(SerialNumber); }
			internal set { SerialNumber = Encoding.UTF8.GetBytes(value); }
		}

		internal static GetSerialNumberResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 2)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 14)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new GetSerialNumberResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// The length prefix is read and bounded first, then that many single bytes are
				// read into the new array. Example: for data holding the version, a length of 4
				// and the bytes of "AB12", the array gets 4 bytes and the position ends at 12,
				// which matches the buffer length.
				response.SerialNumber = SerializationHelper.CreateArray(readArrayLength(reader), () => default(byte));
				SerializationHelper.DeserializeArray(response.SerialNumber, () => reader.ReadByte());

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
				// The prefix is the byte count of the UTF-8 array, so "é" gives 2.
				writer.Write(this.SerialNumber.Length);
				SerializationHelper.SerializeArray(this.SerialNumber, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(2, 14, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			// Version, length prefix, then one byte per serial number byte. "AB12" gives 4 + 4 + 4
			// = 12 bytes.
			return sizeof(int)
				+ sizeof(int) + this.SerialNumber.Length;
		}

		private static int readArrayLength(BinaryReader reader)
		{
			// The count is checked against the bytes left after the prefix itself has been read,
			// so a negative or oversized count fails here instead of allocating a large array.
			// Example: a 10-byte buffer is at position 8 after the prefix, so a count of 3 exceeds
			// the 2 remaining and throws.
			var length = reader.ReadInt32();
			if (length < 0 || length > reader.BaseStream.Length - reader.BaseStream.Position)
			{
				throw new InvalidDataException("Array length exceeds the remaining message data.");
			}
			return length;
		}
	}
}
