/*
 * Returns the outcome of the opcode 12, subcode 1 update request: a list of RequestException
 * warnings and two restart flags. The payload is the version tag, an Int32 warning count, and for
 * each warning its ErrorId, IntegerToken0 and a length-prefixed StringToken0 byte array, followed
 * by one byte per flag. ToMessage writes this layout into a buffer sized by getMessageDataSize,
 * and CreateFrom reads it back field by field in the same order. Both directions throw if the byte
 * count does not match the buffer.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate {
	public sealed class UpdateDrivesCardAndSoftwareResponse : IResponse {
/// <summary>
/// Must equal UpdateDrivesCardAndSoftwareRequest.RequestVersion, or decoding this reply throws a
/// version mismatch.
/// </summary>
internal static readonly int RequestVersion = 960024729;

		/// <summary>
		/// Empty by default, so an unset instance sends a zero warning count.
		/// </summary>
		public RequestException[] UpdateWarnings  { get; internal set;} = new RequestException[0];
		public bool IsPcRestartNeeded { get; internal set; }
		public bool IsControllerRestartNeeded { get; internal set; }

		/// <summary>
		/// Constructor for builder.
		/// </summary>
		private UpdateDrivesCardAndSoftwareResponse() {
		}
		/// <summary>
		/// Constructor for user.
		/// </summary>
		public UpdateDrivesCardAndSoftwareResponse(RequestException[] updateWarnings, bool isPcRestartNeeded, bool isControllerRestartNeeded) {
			// Taken as given. The array and each warning must be non-null, because serialization
			// reads their lengths and fields.
			this.UpdateWarnings = updateWarnings;
			this.IsPcRestartNeeded = isPcRestartNeeded;
			this.IsControllerRestartNeeded = isControllerRestartNeeded;
		}
		internal int UpdateWarnings_Length { get { return this.UpdateWarnings.Length; } }
				

		//helper function for user protocol extension
		internal static UpdateDrivesCardAndSoftwareResponse CreateFrom(ClientServer.Message message) {
			// Routing and version are validated before any warning is built.
			if (message == null) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			if (message.RoutingKey.Opcode != 12) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			if (message.RoutingKey.Subcode != 1) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			UpdateDrivesCardAndSoftwareResponse response = new UpdateDrivesCardAndSoftwareResponse();
			using (var reader = new BinaryReader(new MemoryStream(message.Data))) {
				if (reader.ReadInt32() != RequestVersion) {
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
		{
					// Creates a new RequestException for each counted warning before filling its
					// fields below.
					response.UpdateWarnings = SerializationHelper.CreateArray<RequestException>(SerializationHelper.ReadArrayLength(reader, 1), () => new RequestException());
					for (int index = 0; index < response.UpdateWarnings_Length; index++) {
						// The per-warning field order is ErrorId, IntegerToken0, then the
						// StringToken0 length and bytes, and it must match the write loop in
						// ToMessage.
						response.UpdateWarnings[index].ErrorId = reader.ReadInt32();
						response.UpdateWarnings[index].IntegerToken0 = reader.ReadInt32();
						// The string token arrives as raw bytes with its own count prefix, read
						// right before the bytes.
						response.UpdateWarnings[index].StringToken0 = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0);
						SerializationHelper.DeserializeArray(response.UpdateWarnings[index].StringToken0, () =>  reader.ReadByte());
					}
				}
				// Both flags follow the whole warning list; any nonzero byte means true.
				if (reader.ReadByte() == 0) {
					response.IsPcRestartNeeded = false;
				} else {
					response.IsPcRestartNeeded = true;
				}
				if (reader.ReadByte() == 0) {
					response.IsControllerRestartNeeded = false;
				} else {
					response.IsControllerRestartNeeded = true;
				}
				
		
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
		{
					// Example of one warning layout: 4 + 4 + 4 + token bytes, after this leading
					// count.
					writer.Write(UpdateWarnings_Length);
					for (int column = 0; column < UpdateWarnings_Length; column++) {
						// Two Int32 fields are written, then the token's length prefix and bytes,
						// matching the reads in CreateFrom.
						writer.Write(UpdateWarnings[column].ErrorId);
						writer.Write(UpdateWarnings[column].IntegerToken0);
						writer.Write(UpdateWarnings[column].StringToken0_Length);
						SerializationHelper.SerializeArray(UpdateWarnings[column].StringToken0, (serialize_value) => writer.Write(serialize_value));
					}
					
				}
				
				// True is written as 255; CreateFrom accepts any nonzero byte as true.
				if(!IsPcRestartNeeded) { writer.Write((byte)0); } else { writer.Write(byte.MaxValue); }
				
								
				if(!IsControllerRestartNeeded) { writer.Write((byte)0); } else { writer.Write(byte.MaxValue); }
				
								
				// Overfilling the fixed stream throws by itself; this check catches an underfilled
				// buffer.
				if (writer.BaseStream.Position != messageData.Length) {
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			var message = new ClientServer.Message(new ClientServer.RoutingKey(12, 1, contextKey), messageData);
			return message;
		}

		/// <summary>
		/// Example: one warning with a 10-byte token gives 4 + 4 + (4 + 4 + 4 + 10) + 1 + 1 = 32
		/// bytes. With no warnings the size is 10.
		/// </summary>
		private int getMessageDataSize() {
			int messageSize = 4;
			messageSize += 4;
			for (int column = 0; column < UpdateWarnings_Length; column++) {
					messageSize += 4;
					messageSize += 4;
					messageSize += 4;
					messageSize += UpdateWarnings[column].StringToken0_Length;
				}
			messageSize += 1;
			messageSize += 1;
			return messageSize;
		}
	}
}
