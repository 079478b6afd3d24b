/*
 * Defines an event with no data except its version tag, carried under routing opcode 12, subcode
 * 3. Unlike the request types it implements IEvent and has no response decoder. ToMessage writes
 * the 4-byte RequestVersion with the caller's context key, and CreateFrom accepts a message only
 * when routing, version and length all match.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate {
	public sealed class OnTriggerFullControllerRebootEvent : IEvent {
		
		/// <summary>
		/// Constructor for builder.
		/// </summary>
		public OnTriggerFullControllerRebootEvent() {
		}
		
		/// <summary>
		/// The only payload content; CreateFrom compares it against the first Int32 received.
		/// </summary>
		internal static readonly int RequestVersion = -829347843;

		//helper function for user protocol extension
		internal static OnTriggerFullControllerRebootEvent CreateFrom(ClientServer.Message message) {
			// Checks run in order: null, opcode, subcode, then version. A payload under 4 bytes
			// throws EndOfStreamException.
			if (message == null) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			if (message.RoutingKey.Opcode != 12) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			if (message.RoutingKey.Subcode != 3) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			OnTriggerFullControllerRebootEvent response = new OnTriggerFullControllerRebootEvent();
			using (var reader = new BinaryReader(new MemoryStream(message.Data))) {
				if (reader.ReadInt32() != RequestVersion) {
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
		
				// The event must be exactly 4 bytes; trailing data is rejected.
				if (reader.BaseStream.Position != message.Data.Length) {
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}
			return response;
		}

		ClientServer.Message IEvent.ToMessage(int contextKey) {
			int messageSize = getMessageDataSize();
			var messageData = new byte[messageSize];
			using (var writer = new BinaryWriter(new MemoryStream(messageData))) {
				writer.Write(RequestVersion);

				// Catches a buffer not fully written; writing past the fixed buffer throws inside
				// MemoryStream instead.
				if (writer.BaseStream.Position != messageData.Length) {
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			var message = new ClientServer.Message(new ClientServer.RoutingKey(12, 3, contextKey), messageData);
			return message;
		}

		/// <summary>
		/// 4 bytes for the version tag alone.
		/// </summary>
		private int getMessageDataSize() {
			int messageSize = 4;
			return messageSize;
		}
	}
}
