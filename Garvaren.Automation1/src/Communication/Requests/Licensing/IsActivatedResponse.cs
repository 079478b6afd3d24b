/*
 * Returns the controller's activation flag as opcode 9, subcode 4: the version integer followed by
 * one byte. ToMessage writes 0 for false and 255 for true. CreateFrom treats any nonzero byte as
 * true, so a body produced by ToMessage reads back unchanged.
 */
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Licensing
{
	/// <summary>
	/// Requests whether or not the controller provided is activated for SMC house features.
	/// </summary>
	public sealed class IsActivatedResponse : IResponse
	{
		/// <summary>A4B protocol version number for this response.</summary>
		internal static readonly int RequestVersion = 455372310;

		/// <summary>
		/// True if the controller is activated.
		/// </summary>
		public bool IsActivated { get; internal set; } = false;

		/// <summary />
		private IsActivatedResponse() { }

		/// <summary />
		/// <param name="isActivated"></param>
		public IsActivatedResponse(bool isActivated)
		{
			IsActivated = isActivated;
		}

		/// <summary />
		internal static IsActivatedResponse CreateFrom(ClientServer.Message message)
		{
			if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 9) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
			if (message.RoutingKey.Subcode != 4) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }

			var result = new IsActivatedResponse();
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }

				// Example: a body whose last byte is 0x01 sets IsActivated to true, even though
				// ToMessage itself only ever produces 0 or 255.
				if (reader.ReadByte() == 0) { result.IsActivated=false; } else { result.IsActivated=true; }

				// The body must be exactly 5 bytes. A sixth byte throws InvalidDataException, and
				// a shorter body makes a read throw EndOfStreamException.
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
				// The flag is written as a single byte to match the sizeof(Byte) counted in
				// getMessageDataSize. Readers depend only on true being nonzero.
				if (IsActivated == false ) { writer.Write((byte)0);} else { writer.Write((byte)255);}

				if (writer.BaseStream.Position != data.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
			}
			return new ClientServer.Message(new ClientServer.RoutingKey(9, 4, contextKey), data);
		}

		private int getMessageDataSize()
		{
			return sizeof(int)  // Request version
				+ sizeof(Byte);  // IsActivated
		}
	}
}
