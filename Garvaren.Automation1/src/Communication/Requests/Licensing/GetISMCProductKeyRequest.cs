/*
 * Asks the controller for a product key as opcode 9, subcode 3. The body holds nothing but the
 * version integer, so it is always 4 bytes. CreateFrom checks routing and version and rejects any
 * bytes after them. CreateResponse hands the reply to GetISMCProductKeyResponse.CreateFrom.
 */
using System.Linq;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Licensing
{
	/// <summary>
	/// Requests an ISMC product key from the controller.
	/// </summary>
	public sealed class GetISMCProductKeyRequest : IRequest<GetISMCProductKeyResponse>
	{
		/// <summary>A4B protocol version number for this request.</summary>
		internal static readonly int RequestVersion = 1047288659;

		/// <summary />
		public GetISMCProductKeyRequest() { }

		/// <summary />
		internal static GetISMCProductKeyRequest CreateFrom(ClientServer.Message message)
		{
			if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 9) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
			if (message.RoutingKey.Subcode != 3) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }

			var result = new GetISMCProductKeyRequest();
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// A body shorter than 4 bytes makes ReadInt32 throw EndOfStreamException before
				// the version comparison runs.
				if (reader.ReadInt32() != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }

				if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
			}
			return result;
		}

		/// <summary>
		/// The reply must also carry opcode 9 and subcode 3, or the response's CreateFrom throws.
		/// </summary>
		GetISMCProductKeyResponse IRequest<GetISMCProductKeyResponse>.CreateResponse(ClientServer.Message message)
		{
			return GetISMCProductKeyResponse.CreateFrom(message);
		}
		IResponse IRequest.CreateResponse(ClientServer.Message message)
		{
			return GetISMCProductKeyResponse.CreateFrom(message);
		}

		ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			byte[] data = new byte[getMessageDataSize()];
			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(RequestVersion);

				// The count stays at 4 only as long as no field is written here without also being
				// added to getMessageDataSize.
				if (writer.BaseStream.Position != data.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
			}
			return new ClientServer.Message(new ClientServer.RoutingKey(9, 3, contextKey), data);
		}

		private int getMessageDataSize()
		{
			// No payload fields follow the version.
			return sizeof(int);  // Request version
		}
	}
}
