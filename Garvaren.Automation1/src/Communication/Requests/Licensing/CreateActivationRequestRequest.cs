/*
 * Sends a product key to the controller as opcode 9, subcode 1 and turns the reply into a
 * CreateActivationRequestResponse. The key is stored as UTF-8 bytes, and the string property
 * converts on every get and set. ToMessage sizes a buffer with getMessageDataSize, then writes a
 * version integer, a byte count and the key bytes. CreateFrom reads that same layout back, uses
 * readArrayLength to bound the count, and rejects wrong routing, a wrong version or leftover
 * bytes.
 */
using System.Text;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Licensing
{
	/// <summary>
	/// Requests a string the licensing website will use to generate an activation key.
	/// </summary>
	public sealed class CreateActivationRequestRequest : IRequest<CreateActivationRequestResponse>
	{
		/// <summary>A4B protocol version number for this request.</summary>
		internal static readonly int RequestVersion = 247032582;

		/// <summary>
		/// The product key written on the back of the activation card.
		/// </summary>
		internal byte[] ProductKey { get; set; } = new byte[0];

		/// <summary />
		private CreateActivationRequestRequest() { }

		/// <summary />
		/// <param name="productKey"></param>
		public CreateActivationRequestRequest(string productKey)
		{
			// A null key makes Encoding.UTF8.GetBytes throw ArgumentNullException. An empty string
			// gives a zero-length array, which still serializes as a 4-byte zero count.
			ProductKey_String = productKey;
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
			// Decoding happens on every read, so bytes that are not valid UTF-8 come back as
			// replacement characters instead of causing an error.
			get { return Encoding.UTF8.GetString(ProductKey); }
			internal set { ProductKey = Encoding.UTF8.GetBytes(value); }
		}

		/// <summary />
		internal static CreateActivationRequestRequest CreateFrom(ClientServer.Message message)
		{
			if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 9) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
			if (message.RoutingKey.Subcode != 1) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }

			var result = new CreateActivationRequestRequest();
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }

				// The count is checked against the bytes left before the array is allocated, so a
				// corrupt prefix cannot force a huge allocation.
				result.ProductKey = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(byte)), () => default(byte));
				SerializationHelper.DeserializeArray(result.ProductKey, () => reader.ReadByte());

				// Bytes after the key mean the sender used a different layout, so they are
				// rejected instead of ignored.
				if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
			}
			return result;
		}

		/// <summary>
		/// Both CreateResponse implementations parse the reply with the response's CreateFrom. That
		/// method requires the same opcode 9, subcode 1 and version number.
		/// </summary>
		CreateActivationRequestResponse IRequest<CreateActivationRequestResponse>.CreateResponse(ClientServer.Message message)
		{
			return CreateActivationRequestResponse.CreateFrom(message);
		}
		IResponse IRequest.CreateResponse(ClientServer.Message message)
		{
			return CreateActivationRequestResponse.CreateFrom(message);
		}

		ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			byte[] data = new byte[getMessageDataSize()];
			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(RequestVersion);
				writer.Write(ProductKey_Length);
					SerializationHelper.SerializeArray(ProductKey, (serialize_value) => writer.Write(serialize_value));

				// The buffer is a fixed-size MemoryStream, so writing past its end would already
				// have thrown. This check catches the opposite case, where getMessageDataSize
				// counted more bytes than were written.
				if (writer.BaseStream.Position != data.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
			}
			return new ClientServer.Message(new ClientServer.RoutingKey(9, 1, contextKey), data);
		}

		private int getMessageDataSize()
		{
			// Example: a 5-byte key gives 4 + 4 + 5 = 13 bytes.
			return sizeof(int)  // Request version
				+ sizeof(int)  // Product key
				+ (ProductKey_Length * sizeof(byte));  // Product key
		}

		private static int readArrayLength(BinaryReader reader, int minimumElementSize)
		{
			int length = reader.ReadInt32();
			// Dividing the remaining bytes by the smallest element size gives the largest count
			// that could still fit. For example, 6 bytes left after the prefix allow a byte count
			// of at most 6. Negative counts are refused as well.
			if (length < 0 || length > (reader.BaseStream.Length - reader.BaseStream.Position) / minimumElementSize) { throw new InvalidDataException("Array length exceeds the remaining buffer."); }
			return length;
		}
	}
}
