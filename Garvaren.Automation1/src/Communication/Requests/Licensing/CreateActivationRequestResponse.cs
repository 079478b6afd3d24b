using System.Text;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Licensing
{
	/// <summary>
	/// Requests a string the licensing website will use to generate an activation key.
	/// </summary>
	public sealed class CreateActivationRequestResponse : IResponse
	{
		/// <summary>A4B protocol version number for this response.</summary>
		internal static readonly int RequestVersion = 247032582;

		/// <summary>
		/// The string to be used in the open source license registrar site to generate an activation key.
		/// </summary>
		internal byte[] ActivationRequest { get; set; } = new byte[0];

		/// <summary />
		private CreateActivationRequestResponse() { }

		/// <summary />
		/// <param name="activationRequest"></param>
		public CreateActivationRequestResponse(string activationRequest)
		{
			// Stores the UTF-8 bytes of the text, so multi-byte characters make the byte length
			// longer than the string length.
			ActivationRequest_String = activationRequest;
		}

		//***************************************************************************************************
		// Property: ActivationRequest_Length
		// Description: Gets the length of the serialized ActivationRequest.
		//***************************************************************************************************
		/// <summary />
		internal int ActivationRequest_Length
		{
			get { return ActivationRequest.Length; }
		}

		//***************************************************************************************************
		// Property: ActivationRequest_String
		//***************************************************************************************************
		/// <summary>
		/// The string to be used in the open source license registrar site to generate an activation key.
		/// </summary>
		public string ActivationRequest_String
		{
			get { return Encoding.UTF8.GetString(ActivationRequest); }
			// The byte array must stay non-null, because the length property and serialization
			// read it without a check.
			internal set { ActivationRequest = Encoding.UTF8.GetBytes(value); }
		}

		/// <summary />
		internal static CreateActivationRequestResponse CreateFrom(ClientServer.Message message)
		{
			if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 9) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
			// Shares opcode 9 and subcode 1 with CreateActivationRequestRequest; a reply is
			// recognized by this routing pair and the version.
			if (message.RoutingKey.Subcode != 1) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }

			var result = new CreateActivationRequestResponse();
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// The version number is the same as the request's, so the two layouts are
				// versioned together.
				if (reader.ReadInt32() != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }

				// The length is validated against the remaining buffer before allocation, which
				// keeps a bad prefix from over-allocating.
				result.ActivationRequest = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(byte)), () => default(byte));
				SerializationHelper.DeserializeArray(result.ActivationRequest, () => reader.ReadByte());

				// Rejects a buffer with bytes left over after the last field.
				if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
			}
			return result;
		}

		ClientServer.Message IResponse.ToMessage(int contextKey)
		{
			// The buffer is sized exactly; an empty activation request still takes 8 bytes, for
			// the version and a zero length.
			byte[] data = new byte[getMessageDataSize()];
			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(RequestVersion);
				writer.Write(ActivationRequest_Length);
					SerializationHelper.SerializeArray(ActivationRequest, (serialize_value) => writer.Write(serialize_value));

				// A mismatch here means the write order and getMessageDataSize have drifted apart.
				if (writer.BaseStream.Position != data.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
			}
			return new ClientServer.Message(new ClientServer.RoutingKey(9, 1, contextKey), data);
		}

		private int getMessageDataSize()
		{
			// Keep this in step with the fields written in ToMessage.
			return sizeof(int)  // Request version
				+ sizeof(int)  // Activation request
				+ (ActivationRequest_Length * sizeof(byte));  // Activation request
		}

		private static int readArrayLength(BinaryReader reader, int minimumElementSize)
		{
			int length = reader.ReadInt32();
			// A negative length, or one larger than the bytes remaining, is rejected before
			// allocation.
			if (length < 0 || length > (reader.BaseStream.Length - reader.BaseStream.Position) / minimumElementSize) { throw new InvalidDataException("Array length exceeds the remaining buffer."); }
			return length;
		}
	}
}
