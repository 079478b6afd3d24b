using System.Text;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Licensing
{
	/// <summary>
	/// Requests osc-license-a3200 and its controller to attempt to activate using the activation string.
	/// </summary>
	public sealed class ActivateRequest : IRequest<ActivateResponse>
	{
		/// <summary>A4B protocol version number for this request.</summary>
		internal static readonly int RequestVersion = 1569188183;

		/// <summary>
		/// The product key written on the back of the activation card.
		/// </summary>
		internal byte[] ProductKey { get; set; } = new byte[0];

		/// <summary>
		/// The activation string given by the open source registrar website upon providing an equipment activation string.
		/// </summary>
		internal byte[] ActivationResponse { get; set; } = new byte[0];

		/// <summary />
		private ActivateRequest() { }

		/// <summary />
		/// <param name="productKey"></param>
		/// <param name="activationResponse"></param>
		public ActivateRequest(string productKey, string activationResponse)
		{
			// Both strings are stored as UTF-8 bytes, and each goes on the wire with its own
			// byte-count prefix.
			ProductKey_String = productKey;
			ActivationResponse_String = activationResponse;
		}

		//***************************************************************************************************
		// Property: ProductKey_Length
		// Description: Gets the length of the serialized ProductKey.
		//***************************************************************************************************
		/// <summary />
		internal int ProductKey_Length
		{
			get { return ProductKey.Length; }
		}

		//***************************************************************************************************
		// Property: ProductKey_String
		//***************************************************************************************************
		/// <summary>
		/// The product key written on the back of the activation card.
		/// </summary>
		public string ProductKey_String
		{
			get { return Encoding.UTF8.GetString(ProductKey); }
			// The array must stay non-null, because ProductKey_Length and serialization read it
			// directly.
			internal set { ProductKey = Encoding.UTF8.GetBytes(value); }
		}

		//***************************************************************************************************
		// Property: ActivationResponse_Length
		// Description: Gets the length of the serialized ActivationResponse.
		//***************************************************************************************************
		/// <summary />
		internal int ActivationResponse_Length
		{
			get { return ActivationResponse.Length; }
		}

		//***************************************************************************************************
		// Property: ActivationResponse_String
		//***************************************************************************************************
		/// <summary>
		/// The activation string given by the open source registrar website upon providing an equipment activation string.
		/// </summary>
		public string ActivationResponse_String
		{
			get { return Encoding.UTF8.GetString(ActivationResponse); }
			// The same non-null rule applies here as for ProductKey.
			internal set { ActivationResponse = Encoding.UTF8.GetBytes(value); }
		}

		/// <summary />
		internal static ActivateRequest CreateFrom(ClientServer.Message message)
		{
			if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 9) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
			// Subcode 2 under opcode 9 identifies activation; the response uses the same pair.
			if (message.RoutingKey.Subcode != 2) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }

			var result = new ActivateRequest();
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Any version mismatch rejects the message before the fields are parsed.
				if (reader.ReadInt32() != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }

				// Field order is fixed: first the product key, then the activation response, each
				// as an int length followed by its bytes. The reader and writer must keep this
				// order.
				result.ProductKey = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(byte)), () => default(byte));
				SerializationHelper.DeserializeArray(result.ProductKey, () => reader.ReadByte());

				// The second length is checked against what remains after the first array, so two
				// prefixes cannot together claim more than the buffer holds.
				result.ActivationResponse = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(byte)), () => default(byte));
				SerializationHelper.DeserializeArray(result.ActivationResponse, () => reader.ReadByte());

				// The whole buffer must be consumed; extra bytes mean the layout does not match.
				if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
			}
			return result;
		}

		ActivateResponse IRequest<ActivateResponse>.CreateResponse(ClientServer.Message message)
		{
			return ActivateResponse.CreateFrom(message);
		}
		IResponse IRequest.CreateResponse(ClientServer.Message message)
		{
			return ActivateResponse.CreateFrom(message);
		}

		ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			// Sized exactly; for example, a 4-byte key and a 10-byte response need 4 + 4 + 4 + 4 +
			// 10 = 26 bytes.
			byte[] data = new byte[getMessageDataSize()];
			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(RequestVersion);
				writer.Write(ProductKey_Length);
					SerializationHelper.SerializeArray(ProductKey, (serialize_value) => writer.Write(serialize_value));
				writer.Write(ActivationResponse_Length);
					SerializationHelper.SerializeArray(ActivationResponse, (serialize_value) => writer.Write(serialize_value));

				// Catches any drift between this write sequence and getMessageDataSize.
				if (writer.BaseStream.Position != data.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
			}
			return new ClientServer.Message(new ClientServer.RoutingKey(9, 2, contextKey), data);
		}

		private int getMessageDataSize()
		{
			// Must mirror ToMessage field for field, with a length prefix before each byte array.
			return sizeof(int)  // Request version
				+ sizeof(int)  // Product key
				+ (ProductKey_Length * sizeof(byte))  // Product key
				+ sizeof(int)  // Activation response
				+ (ActivationResponse_Length * sizeof(byte));  // Activation response
		}

		private static int readArrayLength(BinaryReader reader, int minimumElementSize)
		{
			int length = reader.ReadInt32();
			// A negative count, or one larger than the bytes left, is rejected before any
			// allocation.
			if (length < 0 || length > (reader.BaseStream.Length - reader.BaseStream.Position) / minimumElementSize) { throw new InvalidDataException("Array length exceeds the remaining buffer."); }
			return length;
		}
	}
}
