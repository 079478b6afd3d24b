/*
 * Defines the empty reply to the opcode 14, subcode 2 request, carrying only the shared version
 * tag. CreateFrom accepts a message only when the opcode, subcode and version match and the data
 * is exactly 4 bytes long. ToMessage builds that same 4-byte payload with the given context key.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Log {
	public sealed class SequencingClearResponse : IResponse {
		
		/// <summary>
		/// Constructor for builder.
		/// </summary>
		public SequencingClearResponse() {
		}
		
		/// <summary>
		/// Same value as SequencingClearRequest.RequestVersion; CreateFrom rejects replies tagged
		/// with anything else.
		/// </summary>
		internal static readonly int RequestVersion = -1981863743;

		//helper function for user protocol extension
		internal static SequencingClearResponse CreateFrom(ClientServer.Message message) {
			// Rejects a null message, then a mismatched opcode or subcode, before reading the
			// version.
			if (message == null) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			if (message.RoutingKey.Opcode != 14) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			if (message.RoutingKey.Subcode != 2) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			SequencingClearResponse response = new SequencingClearResponse();
			using (var reader = new BinaryReader(new MemoryStream(message.Data))) {
				if (reader.ReadInt32() != RequestVersion) {
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
		
				// Exactly 4 bytes are expected; a longer payload is refused.
				if (reader.BaseStream.Position != message.Data.Length) {
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}
			return response;
		}
		

		ClientServer.Message IResponse.ToMessage(int contextKey) {
			int messageSize = getMessageDataSize();
			var messageData = new byte[messageSize];
			using (var writer = new BinaryWriter(new MemoryStream(messageData))) {
				writer.Write(RequestVersion);

				// Detects a buffer left partly unwritten; overflowing the fixed MemoryStream would
				// already have thrown.
				if (writer.BaseStream.Position != messageData.Length) {
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			var message = new ClientServer.Message(new ClientServer.RoutingKey(14, 2, contextKey), messageData);
			return message;
		}

		/// <summary>
		/// Always 4 bytes.
		/// </summary>
		private int getMessageDataSize() {
			int messageSize = 4;
			return messageSize;
		}
	}
}
