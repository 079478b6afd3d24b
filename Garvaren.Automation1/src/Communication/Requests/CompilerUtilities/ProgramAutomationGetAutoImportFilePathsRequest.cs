/*
 * Defines a request that carries no data beyond a version tag and travels under routing opcode 13,
 * subcode 2. ToMessage asks getMessageDataSize for the buffer length, writes the 4-byte
 * RequestVersion and wraps the bytes with the caller's context key. CreateFrom does the reverse
 * and rejects a message whose routing, version or length differs. Replies are decoded by passing
 * the incoming message to ProgramAutomationGetAutoImportFilePathsResponse.CreateFrom, which checks
 * the same opcode, subcode and version value.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.CompilerUtilities {
	public sealed class ProgramAutomationGetAutoImportFilePathsRequest : IRequest<ProgramAutomationGetAutoImportFilePathsResponse> {
		
		/// <summary>
		/// Constructor for builder.
		/// </summary>
		public ProgramAutomationGetAutoImportFilePathsRequest() {
		}
		
		/// <summary>
		/// Written first in every payload and compared on decode. The response class holds the same
		/// number, so changing only one of them makes every reply fail the version check.
		/// </summary>
		internal static readonly int RequestVersion = 371150956;

		//helper function for user protocol extension
		internal static ProgramAutomationGetAutoImportFilePathsRequest CreateFrom(ClientServer.Message message) {
			// The checks run in this order: null, opcode, subcode, then version. A wrong routing
			// key is therefore reported before any payload byte is read, and data shorter than 4
			// bytes makes ReadInt32 throw EndOfStreamException.
			if (message == null) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			if (message.RoutingKey.Opcode != 13) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			if (message.RoutingKey.Subcode != 2) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			ProgramAutomationGetAutoImportFilePathsRequest request = new ProgramAutomationGetAutoImportFilePathsRequest();
			using (var reader = new BinaryReader(new MemoryStream(message.Data))) {
				if (reader.ReadInt32() != RequestVersion) {
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
		
				// Bytes left after the version are rejected; for example, an 8-byte payload fails
				// here.
				if (reader.BaseStream.Position != message.Data.Length) {
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}
			return request;
		}

		 //interface function for IRequest
		ProgramAutomationGetAutoImportFilePathsResponse IRequest<ProgramAutomationGetAutoImportFilePathsResponse>.CreateResponse(ClientServer.Message message) {
			return ProgramAutomationGetAutoImportFilePathsResponse.CreateFrom(message);
		}

		/// <summary>
		/// The non-generic form performs the same delegation for callers that hold only an
		/// IRequest.
		/// </summary>
		IResponse IRequest.CreateResponse(ClientServer.Message message) {
			return ProgramAutomationGetAutoImportFilePathsResponse.CreateFrom(message);
		}

		ClientServer.Message IRequest.ToMessage(int contextKey) {
			int messageSize = getMessageDataSize();
			var messageData = new byte[messageSize];
			using (var writer = new BinaryWriter(new MemoryStream(messageData))) {
				writer.Write(RequestVersion);

				// A MemoryStream built over a fixed array cannot grow, so writing too much throws
				// on its own. This check catches the opposite case, where fewer bytes are written
				// than getMessageDataSize promised.
				if (writer.BaseStream.Position != messageData.Length) {
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			var message = new ClientServer.Message(new ClientServer.RoutingKey(13, 2, contextKey), messageData);
			return message;
		}

		/// <summary>
		/// Only the Int32 version tag is sent, so the size is always 4.
		/// </summary>
		private int getMessageDataSize() {
			int messageSize = 4;
			return messageSize;
		}
	}
}
