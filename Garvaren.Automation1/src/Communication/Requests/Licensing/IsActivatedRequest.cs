/*
 * Asks whether the controller is activated, sent as opcode 9, subcode 4 with a body of only the
 * 4-byte version integer. CreateFrom accepts exactly that body and nothing more. CreateResponse
 * decodes the reply into an IsActivatedResponse.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Licensing
{
	/// <summary>
	/// Requests whether or not the controller provided is activated for SMC house features.
	/// </summary>
	public sealed class IsActivatedRequest : IRequest<IsActivatedResponse>
	{
		/// <summary>A4B protocol version number for this request.</summary>
		internal static readonly int RequestVersion = 455372310;

		/// <summary />
		public IsActivatedRequest() { }

		/// <summary />
		internal static IsActivatedRequest CreateFrom(ClientServer.Message message)
		{
			if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 9) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
			if (message.RoutingKey.Subcode != 4) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }

			var result = new IsActivatedRequest();
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// The version is compared before the length check, so a sender on another version
				// gets a version error rather than a layout error.
				if (reader.ReadInt32() != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }

				if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
			}
			return result;
		}

		/// <summary>
		/// Both interface forms decode the reply the same way, and the reply is rejected unless it
		/// uses opcode 9, subcode 4.
		/// </summary>
		IsActivatedResponse IRequest<IsActivatedResponse>.CreateResponse(ClientServer.Message message)
		{
			return IsActivatedResponse.CreateFrom(message);
		}
		IResponse IRequest.CreateResponse(ClientServer.Message message)
		{
			return IsActivatedResponse.CreateFrom(message);
		}

		ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			byte[] data = new byte[getMessageDataSize()];
			using (var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(RequestVersion);

				// The size stays 4 only while the version is the only thing written. A field added
				// here must also be counted in getMessageDataSize.
				if (writer.BaseStream.Position != data.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
			}
			return new ClientServer.Message(new ClientServer.RoutingKey(9, 4, contextKey), data);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);  // Request version
		}
	}
}
