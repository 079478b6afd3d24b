/*
 * Carries an update file's bytes, a UInt32 node mask and three flags as a request under routing
 * opcode 12, subcode 1. The payload is the version tag, an Int32 byte count and the file bytes,
 * the mask, then one byte for each flag in declaration order. getMessageDataSize must match that
 * layout exactly, and CreateFrom reads it back in the same order before the final length check.
 * Replies are decoded by UpdateDrivesCardAndSoftwareResponse.CreateFrom, which expects the same
 * opcode, subcode and version value.
 */
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate {
	public sealed class UpdateDrivesCardAndSoftwareRequest : IRequest<UpdateDrivesCardAndSoftwareResponse> {
/// <summary>
/// Written first and checked first; the response class must hold the same value.
/// </summary>
internal static readonly int RequestVersion = 960024729;

		/// <summary>
		/// Defaults to an empty array, so an unset instance sends a zero-length file.
		/// </summary>
		public byte[] UpdateFileData  { get; internal set;} = new byte[0];
		public UInt32 NodeMaskToLoad { get; internal set; }
		public bool ShouldUpdateHyperWireCard { get; internal set; }
		public bool ShouldUpdateControllerSoftware { get; internal set; }
		public bool ShouldInstallUpdateOverSameVersion { get; internal set; }

		/// <summary>
		/// Constructor for builder.
		/// </summary>
		private UpdateDrivesCardAndSoftwareRequest() {
		}
		/// <summary>
		/// Constructor for user.
		/// </summary>
		public UpdateDrivesCardAndSoftwareRequest(byte[] updateFileData, UInt32 nodeMaskToLoad, bool shouldUpdateHyperWireCard, bool shouldUpdateControllerSoftware, bool shouldInstallUpdateOverSameVersion) {
			// Stored as given. UpdateFileData must be non-null, because serialization reads its
			// Length.
			this.UpdateFileData = updateFileData;
			this.NodeMaskToLoad = nodeMaskToLoad;
			this.ShouldUpdateHyperWireCard = shouldUpdateHyperWireCard;
			this.ShouldUpdateControllerSoftware = shouldUpdateControllerSoftware;
			this.ShouldInstallUpdateOverSameVersion = shouldInstallUpdateOverSameVersion;
		}
		internal int UpdateFileData_Length { get { return this.UpdateFileData.Length; } }
				

		//helper function for user protocol extension
		internal static UpdateDrivesCardAndSoftwareRequest CreateFrom(ClientServer.Message message) {
			// Null, opcode and subcode are checked before the payload is opened, and the version
			// is checked before any field is read.
			if (message == null) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			if (message.RoutingKey.Opcode != 12) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			if (message.RoutingKey.Subcode != 1) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			UpdateDrivesCardAndSoftwareRequest request = new UpdateDrivesCardAndSoftwareRequest();
			using (var reader = new BinaryReader(new MemoryStream(message.Data))) {
				if (reader.ReadInt32() != RequestVersion) {
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
		{
					// The array length comes from the count prefix, and the file bytes are read
					// into it one by one.
					request.UpdateFileData = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0);
					SerializationHelper.DeserializeArray(request.UpdateFileData, () =>  reader.ReadByte());
				}
				// Read after the file bytes, so a wrong count prefix shifts this and every later
				// field.
				request.NodeMaskToLoad = reader.ReadUInt32();
				// Any nonzero byte counts as true. ToMessage itself writes only 0 or 255.
				if (reader.ReadByte() == 0) {
					request.ShouldUpdateHyperWireCard = false;
				} else {
					request.ShouldUpdateHyperWireCard = true;
				}
				if (reader.ReadByte() == 0) {
					request.ShouldUpdateControllerSoftware = false;
				} else {
					request.ShouldUpdateControllerSoftware = true;
				}
				if (reader.ReadByte() == 0) {
					request.ShouldInstallUpdateOverSameVersion = false;
				} else {
					request.ShouldInstallUpdateOverSameVersion = true;
				}
		
				// For a 100-byte file the payload must be exactly 115 bytes; leftover bytes are
				// rejected here.
				if (reader.BaseStream.Position != message.Data.Length) {
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}
			return request;
		}

		 //interface function for IRequest
		UpdateDrivesCardAndSoftwareResponse IRequest<UpdateDrivesCardAndSoftwareResponse>.CreateResponse(ClientServer.Message message) {
			return UpdateDrivesCardAndSoftwareResponse.CreateFrom(message);
		}

		/// <summary>
		/// Non-generic CreateResponse shares the same response decoder.
		/// </summary>
		IResponse IRequest.CreateResponse(ClientServer.Message message) {
			return UpdateDrivesCardAndSoftwareResponse.CreateFrom(message);
		}

		ClientServer.Message IRequest.ToMessage(int contextKey) {
			int messageSize = getMessageDataSize();
			var messageData = new byte[messageSize];
			using (var writer = new BinaryWriter(new MemoryStream(messageData))) {
				writer.Write(RequestVersion);
		{
					// The count goes before the bytes, since CreateFrom needs it to size the
					// array.
					writer.Write(UpdateFileData_Length);
					SerializationHelper.SerializeArray(UpdateFileData, (serialize_value) => writer.Write(serialize_value));
				}
				writer.Write(NodeMaskToLoad);
				
				// True is encoded as 255 rather than 1. Readers treat any nonzero value as true,
				// so both work on decode.
				if(!ShouldUpdateHyperWireCard) { writer.Write((byte)0); } else { writer.Write(byte.MaxValue); }
				
								
				if(!ShouldUpdateControllerSoftware) { writer.Write((byte)0); } else { writer.Write(byte.MaxValue); }
				
								
				if(!ShouldInstallUpdateOverSameVersion) { writer.Write((byte)0); } else { writer.Write(byte.MaxValue); }
				
								
				// Overflow already throws inside the fixed MemoryStream; this check catches a
				// payload shorter than the computed size.
				if (writer.BaseStream.Position != messageData.Length) {
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			var message = new ClientServer.Message(new ClientServer.RoutingKey(12, 1, contextKey), messageData);
			return message;
		}

		/// <summary>
		/// Example: a 100-byte file gives 4 + (4 + 100) + 4 + 1 + 1 + 1 = 115 bytes. An empty file
		/// gives 15.
		/// </summary>
		private int getMessageDataSize() {
			int messageSize = 4;
			messageSize += 4 + UpdateFileData_Length;
			messageSize += 4;
			messageSize += 1;
			messageSize += 1;
			messageSize += 1;
			return messageSize;
		}
	}
}
