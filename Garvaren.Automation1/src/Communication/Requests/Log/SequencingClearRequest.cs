/*
 * Defines a request with no fields beyond its version tag, sent under routing opcode 14, subcode
 * 2. ToMessage writes RequestVersion into a 4-byte buffer and attaches the caller's context key.
 * CreateFrom checks null, opcode, subcode, version and exact length, in that order. Replies are
 * decoded by SequencingClearResponse.CreateFrom, which applies the same opcode, subcode and
 * version checks.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Log {
	public sealed class SequencingClearRequest : IRequest<SequencingClearResponse> {
		
		/// <summary>
		/// Constructor for builder.
		/// </summary>
		public SequencingClearRequest() {
		}
		
		/// <summary>
		/// Matched against the first Int32 of any payload; SequencingClearResponse holds the same
		/// value.
		/// </summary>
		internal static readonly int RequestVersion = -1981863743;

		//helper function for user protocol extension
		internal static SequencingClearRequest CreateFrom(ClientServer.Message message) {
			// The message is rejected if null or routed elsewhere before its data is read. Data
			// shorter than 4 bytes throws EndOfStreamException from ReadInt32.
			if (message == null) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			if (message.RoutingKey.Opcode != 14) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			if (message.RoutingKey.Subcode != 2) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			SequencingClearRequest request = new SequencingClearRequest();
			using (var reader = new BinaryReader(new MemoryStream(message.Data))) {
				if (reader.ReadInt32() != RequestVersion) {
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
		
				// Only the version may be present; extra bytes fail this check.
				if (reader.BaseStream.Position != message.Data.Length) {
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}
			return request;
		}

		 //interface function for IRequest
		SequencingClearResponse IRequest<SequencingClearResponse>.CreateResponse(ClientServer.Message message) {
			return SequencingClearResponse.CreateFrom(message);
		}

		/// <summary>
		/// Serves callers that know only IRequest, using the same decoder as the generic overload.
		/// </summary>
		IResponse IRequest.CreateResponse(ClientServer.Message message) {
			return SequencingClearResponse.CreateFrom(message);
		}

		ClientServer.Message IRequest.ToMessage(int contextKey) {
			int messageSize = getMessageDataSize();
			var messageData = new byte[messageSize];
			using (var writer = new BinaryWriter(new MemoryStream(messageData))) {
				writer.Write(RequestVersion);

				// The fixed-size stream throws on overflow by itself; this check catches
				// underfilling.
				if (writer.BaseStream.Position != messageData.Length) {
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			var message = new ClientServer.Message(new ClientServer.RoutingKey(14, 2, contextKey), messageData);
			return message;
		}

		/// <summary>
		/// Constant 4 bytes for the version tag.
		/// </summary>
		private int getMessageDataSize() {
			int messageSize = 4;
			return messageSize;
		}
	}
}
