using System.Linq;
using System.Text;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Licensing
{
	/// <summary>
	/// Requests osc-license-a3200 and its controller to attempt to activate using the activation string.
	/// </summary>
	public sealed class ActivateResponse : IResponse
	{
		/// <summary>A4B protocol version number for this response.</summary>
		internal static readonly int RequestVersion = 1569188183;

		/// <summary>
		/// The message from osc-license-a3200, including whether or not activating the controller was successful.
		/// </summary>
		internal byte[] Message { get; set; } = new byte[0];

		/// <summary />
		private ActivateResponse() { }

		/// <summary />
		/// <param name="message"></param>
		public ActivateResponse(string message)
		{
			// Stored as UTF-8 bytes, so the length on the wire is a byte count.
			Message_String = message;
		}

		//***************************************************************************************************
		// Property: Message_Length
		// Description: Gets the length of the serialized Message.
		//***************************************************************************************************
		/// <summary />
		internal int Message_Length
		{
			get { return Message.Length; }
		}

		//***************************************************************************************************
		// Property: Message_String
		//***************************************************************************************************
		/// <summary>
		/// The message from osc-license-a3200, including whether or not activating the controller was successful.
		/// </summary>
		public string Message_String
		{
			get { return Encoding.UTF8.GetString(Message); }
			// The byte array must stay non-null, because the length and serialization code use it
			// without a check.
			internal set { Message = Encoding.UTF8.GetBytes(value); }
		}

		/// <summary />
		internal static ActivateResponse CreateFrom(ClientServer.Message message)
		{
			if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 9) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
			// Shares opcode 9 and subcode 2 with ActivateRequest.
			if (message.RoutingKey.Subcode != 2) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }

			var result = new ActivateResponse();
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// The version is the same as the request's, so request and reply layouts change
				// together.
				if (reader.ReadInt32() != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }

				// The length prefix is validated against the remaining bytes before the array is
				// allocated.
				result.Message = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(byte)), () => default(byte));
				SerializationHelper.DeserializeArray(result.Message, () => reader.ReadByte());

				// Leftover bytes cause rejection instead of being ignored.
				if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
			}
			return result;
		}

		ClientServer.Message IResponse.ToMessage(int contextKey)
		{
			// The buffer is sized exactly from getMessageDataSize; an empty message still takes 8
			// bytes.
			byte[] data = new byte[getMessageDataSize()];
			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(RequestVersion);
				writer.Write(Message_Length);
					SerializationHelper.SerializeArray(Message, (serialize_value) => writer.Write(serialize_value));

				// Guards against the write sequence and the size calculation getting out of step.
				if (writer.BaseStream.Position != data.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
			}
			return new ClientServer.Message(new ClientServer.RoutingKey(9, 2, contextKey), data);
		}

		private int getMessageDataSize()
		{
			return sizeof(int)  // Request version
				+ sizeof(int)  // Message
				+ (Message_Length * sizeof(byte));  // Message
		}

		/// <summary>
		/// Rejects a negative length, or one larger than the remaining buffer.
		/// </summary>
		private static int readArrayLength(BinaryReader reader, int minimumElementSize)
		{
			int length = reader.ReadInt32();
			if (length < 0 || length > (reader.BaseStream.Length - reader.BaseStream.Position) / minimumElementSize) { throw new InvalidDataException("Array length exceeds the remaining buffer."); }
			return length;
		}
	}
}
