/*
 * Converts the request for the controller's AeroScript mappings library, and its reply, to and
 * from Message byte buffers sent under opcode 13, subcode 3. The request body is just the version
 * integer. The reply adds a set flag and a length-prefixed byte array. Each ToMessage sizes a
 * buffer with getMessageDataSize, writes the fields in order and checks that the buffer was filled
 * exactly. Each CreateFrom checks the routing key and the version, reads the same fields in the
 * same order and rejects leftover bytes.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.CompilerUtilities
{
	/// <summary>
	/// Gets the compiled AeroScript mappings library of the controller. Its only payload is the version.
	/// </summary>
	public sealed class GetAeroScriptMappingsLibraryRequest : IRequest<GetAeroScriptMappingsLibraryResponse>
	{
		/// <summary>
		/// Must match GetAeroScriptMappingsLibraryResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -862707802;

		public GetAeroScriptMappingsLibraryRequest()
		{
		}

		/// <summary>
		/// Rebuilds a request from a received message. The checks run in this order: null message,
		/// opcode, subcode, version. Each throws the exception ExceptionResolver supplies for that
		/// case. Any byte after the four version bytes fails the final position check instead of
		/// being skipped.
		/// </summary>
		internal static GetAeroScriptMappingsLibraryRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 13)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new GetAeroScriptMappingsLibraryRequest();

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
		/// Both CreateResponse implementations, typed and untyped, call the same parser, so a reply
		/// decodes the same way whichever interface the caller holds.
		/// </summary>
		GetAeroScriptMappingsLibraryResponse IRequest<GetAeroScriptMappingsLibraryResponse>.CreateResponse(Message message)
		{
			return GetAeroScriptMappingsLibraryResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return GetAeroScriptMappingsLibraryResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				// This catches a size from getMessageDataSize that is larger than what was
				// written. A MemoryStream over a fixed array cannot grow, so a size that is too
				// small fails during the write itself.
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(13, 3, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}

	/// <summary>
	/// Reply to the mappings library request: whether it is set, and the library.
	/// </summary>
	public sealed class GetAeroScriptMappingsLibraryResponse : IResponse
	{
		/// <summary>
		/// Must match GetAeroScriptMappingsLibraryRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -862707802;

		private GetAeroScriptMappingsLibraryResponse()
		{
		}

		public GetAeroScriptMappingsLibraryResponse(bool isSet, byte[] binary)
		{
			this.IsSet = isSet;
			this.Binary = binary;
		}

		/// <summary>Whether the controller holds an AeroScript mappings library.</summary>
		public bool IsSet { get; internal set; }

		/// <summary>The compiled library.</summary>
		public byte[] Binary { get; internal set; } = new byte[0];

		internal int Binary_Length
		{
			get { return Binary.Length; }
		}

		internal static GetAeroScriptMappingsLibraryResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 13)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new GetAeroScriptMappingsLibraryResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// The flag is one byte. ToMessage writes 255 for true and 0 for false, while this
				// read treats any nonzero byte as true, so a byte of 1 also gives IsSet = true.
				response.IsSet = reader.ReadByte() != 0;
				response.Binary = SerializationHelper.CreateArray(readArrayLength(reader), () => default(byte));
				SerializationHelper.DeserializeArray(response.Binary, () => reader.ReadByte());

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
				writer.Write(this.IsSet ? (byte)255 : (byte)0);
				writer.Write(this.Binary.Length);
				SerializationHelper.SerializeArray(this.Binary, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(13, 3, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			// Version, flag and length prefix take 4 + 1 + 4 bytes, then one byte per library
			// byte. For example, a 10-byte library gives a 19-byte body.
			return sizeof(int)
				+ sizeof(byte)
				+ sizeof(int) + this.Binary.Length;
		}

		/// <summary>
		/// Reads a length prefix and rejects it when it is negative or larger than the bytes left
		/// after the prefix. With 6 bytes remaining, a prefix of 10 throws InvalidDataException
		/// before any array is created, while 0 passes.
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
