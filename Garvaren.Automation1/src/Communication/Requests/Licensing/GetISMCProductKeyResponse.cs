/*
 * Carries the controller's product key back to the client as opcode 9, subcode 3, using the same
 * version number as GetISMCProductKeyRequest. The key is stored as UTF-8 bytes and written after
 * the version integer as a 4-byte count followed by those bytes. CreateFrom reverses this layout,
 * bounds the count with readArrayLength, and requires the whole body to be consumed.
 */
using System.Linq;
using System.Text;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Licensing
{
	/// <summary>
	/// Requests an ISMC product key from the controller.
	/// </summary>
	public sealed class GetISMCProductKeyResponse : IResponse
	{
		/// <summary>A4B protocol version number for this response.</summary>
		internal static readonly int RequestVersion = 1047288659;

		/// <summary>
		/// The ISMC activation key to be used in this request.
		/// </summary>
		internal byte[] ProductKey { get; set; } = new byte[0];

		/// <summary />
		private GetISMCProductKeyResponse() { }

		/// <summary />
		/// <param name="productKey"></param>
		public GetISMCProductKeyResponse(string productKey)
		{
			// A null key makes Encoding.UTF8.GetBytes throw ArgumentNullException.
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
		/// The ISMC activation key to be used in this request.
		/// </summary>
		public string ProductKey_String
		{
			// Bytes that are not valid UTF-8 decode to replacement characters, so the string may
			// not convert back to the same bytes.
			get { return Encoding.UTF8.GetString(ProductKey); }
			internal set { ProductKey = Encoding.UTF8.GetBytes(value); }
		}

		/// <summary />
		internal static GetISMCProductKeyResponse CreateFrom(ClientServer.Message message)
		{
			if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 9) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
			if (message.RoutingKey.Subcode != 3) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }

			var result = new GetISMCProductKeyResponse();
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// A version mismatch stops parsing before the key is read.
				if (reader.ReadInt32() != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }

				// The length prefix is read and checked first, and only then is the array filled
				// from the stream.
				result.ProductKey = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(byte)), () => default(byte));
				SerializationHelper.DeserializeArray(result.ProductKey, () => reader.ReadByte());

				// Extra bytes after the key are refused, so a changed layout is not silently
				// misread.
				if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
			}
			return result;
		}

		ClientServer.Message IResponse.ToMessage(int contextKey)
		{
			byte[] data = new byte[getMessageDataSize()];
			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(RequestVersion);
				writer.Write(ProductKey_Length);
					SerializationHelper.SerializeArray(ProductKey, (serialize_value) => writer.Write(serialize_value));

				// This catches a size calculation that is larger than what was written. Writing
				// beyond the fixed buffer would already have thrown.
				if (writer.BaseStream.Position != data.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
			}
			return new ClientServer.Message(new ClientServer.RoutingKey(9, 3, contextKey), data);
		}

		private int getMessageDataSize()
		{
			// Example: the 8-byte key "ABCD1234" gives 4 + 4 + 8 = 16 bytes.
			return sizeof(int)  // Request version
				+ sizeof(int)  // Product key
				+ (ProductKey_Length * sizeof(byte));  // Product key
		}

		private static int readArrayLength(BinaryReader reader, int minimumElementSize)
		{
			int length = reader.ReadInt32();
			// Example: in a 16-byte body, 8 bytes remain after the version and the prefix. A count
			// above 8 or below 0 then throws InvalidDataException.
			if (length < 0 || length > (reader.BaseStream.Length - reader.BaseStream.Position) / minimumElementSize) { throw new InvalidDataException("Array length exceeds the remaining buffer."); }
			return length;
		}
	}
}
