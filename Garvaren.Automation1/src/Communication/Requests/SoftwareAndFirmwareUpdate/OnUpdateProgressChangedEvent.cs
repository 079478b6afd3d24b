/*
 * Defines an event that reports an UpdateStep and a double progress value under routing opcode 12,
 * subcode 2. The payload is the Int32 version tag, the step as an Int32, then the progress as an
 * 8-byte double, 16 bytes in all. ToMessage and CreateFrom write and read these fields in that
 * fixed order, and both throw if the byte count differs.
 */
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate {
	public sealed class OnUpdateProgressChangedEvent : IEvent {
/// <summary>
/// Compared with the first Int32 of the incoming payload; a mismatch throws before any field is
/// read.
/// </summary>
internal static readonly int RequestVersion = 347133742;

		public UpdateStep CurrentStep { get; internal set; }
		/// <summary>
		/// Carried as given; no range check is applied to this value on either side.
		/// </summary>
		public double Progress { get; internal set; }

		/// <summary>
		/// Constructor for builder.
		/// </summary>
		private OnUpdateProgressChangedEvent() {
		}
		/// <summary>
		/// Constructor for user.
		/// </summary>
		public OnUpdateProgressChangedEvent(UpdateStep currentStep, double progress) {
			this.CurrentStep = currentStep;
			this.Progress = progress;
		}
				

		//helper function for user protocol extension
		internal static OnUpdateProgressChangedEvent CreateFrom(ClientServer.Message message) {
			if (message == null) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			if (message.RoutingKey.Opcode != 12) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			if (message.RoutingKey.Subcode != 2) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			OnUpdateProgressChangedEvent response = new OnUpdateProgressChangedEvent();
			using (var reader = new BinaryReader(new MemoryStream(message.Data))) {
				if (reader.ReadInt32() != RequestVersion) {
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
				// The cast does not validate its input, so any Int32 is accepted, including values
				// with no named UpdateStep member.
				response.CurrentStep = (UpdateStep)reader.ReadInt32();
				response.Progress = reader.ReadDouble();
				
		
				// Exactly 16 bytes must be consumed; shorter data throws from a read, and longer
				// data fails here.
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
				// Cast to Int32 so the step always takes 4 bytes, matching the ReadInt32 in
				// CreateFrom and the size computed below.
				writer.Write((Int32)CurrentStep);
				writer.Write(Progress);
				
				if (writer.BaseStream.Position != messageData.Length) {
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			var message = new ClientServer.Message(new ClientServer.RoutingKey(12, 2, contextKey), messageData);
			return message;
		}

		/// <summary>
		/// 4 for the version, 4 for the step and 8 for the double give 16 bytes.
		/// </summary>
		private int getMessageDataSize() {
			int messageSize = 4;
			messageSize += 4;
			messageSize += 8;
			return messageSize;
		}
	}
}
