/*
 * Defines a request with no fields beyond its version tag, routed under opcode 13, subcode 1.
 * ToMessage fills a buffer of the size from getMessageDataSize with RequestVersion and attaches
 * the caller's context key. CreateFrom validates routing, version and length before returning an
 * empty instance. Both CreateResponse implementations delegate to
 * ProgramAutomationGetAutoIncludeFilePathsResponse.CreateFrom, which expects the same opcode,
 * subcode and version.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.CompilerUtilities {
	public sealed class ProgramAutomationGetAutoIncludeFilePathsRequest : IRequest<ProgramAutomationGetAutoIncludeFilePathsResponse> {
		
		/// <summary>
		/// Constructor for builder.
		/// </summary>
		public ProgramAutomationGetAutoIncludeFilePathsRequest() {
		}
		
		/// <summary>
		/// Shared with the response class and checked on every decode; the two values must stay
		/// equal.
		/// </summary>
		internal static readonly int RequestVersion = -156746862;

		//helper function for user protocol extension
		internal static ProgramAutomationGetAutoIncludeFilePathsRequest CreateFrom(ClientServer.Message message) {
			// A null message, then a wrong opcode or subcode, is rejected before the payload is
			// touched. A payload under 4 bytes makes ReadInt32 throw EndOfStreamException.
			if (message == null) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			if (message.RoutingKey.Opcode != 13) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			if (message.RoutingKey.Subcode != 1) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			ProgramAutomationGetAutoIncludeFilePathsRequest request = new ProgramAutomationGetAutoIncludeFilePathsRequest();
			using (var reader = new BinaryReader(new MemoryStream(message.Data))) {
				if (reader.ReadInt32() != RequestVersion) {
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
		
				// The payload must be exactly the 4 version bytes; anything longer is rejected
				// here.
				if (reader.BaseStream.Position != message.Data.Length) {
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}
			return request;
		}

		 //interface function for IRequest
		ProgramAutomationGetAutoIncludeFilePathsResponse IRequest<ProgramAutomationGetAutoIncludeFilePathsResponse>.CreateResponse(ClientServer.Message message) {
			return ProgramAutomationGetAutoIncludeFilePathsResponse.CreateFrom(message);
		}

		/// <summary>
		/// The non-generic interface form routes to the same response decoder as the generic one.
		/// </summary>
		IResponse IRequest.CreateResponse(ClientServer.Message message) {
			return ProgramAutomationGetAutoIncludeFilePathsResponse.CreateFrom(message);
		}

		ClientServer.Message IRequest.ToMessage(int contextKey) {
			int messageSize = getMessageDataSize();
			var messageData = new byte[messageSize];
			using (var writer = new BinaryWriter(new MemoryStream(messageData))) {
				writer.Write(RequestVersion);

				// Overfilling the fixed buffer already throws inside MemoryStream, so this check
				// guards only against writing fewer bytes than were allocated.
				if (writer.BaseStream.Position != messageData.Length) {
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			var message = new ClientServer.Message(new ClientServer.RoutingKey(13, 1, contextKey), messageData);
			return message;
		}

		/// <summary>
		/// Always 4, the size of the Int32 version tag.
		/// </summary>
		private int getMessageDataSize() {
			int messageSize = 4;
			return messageSize;
		}
	}
}
