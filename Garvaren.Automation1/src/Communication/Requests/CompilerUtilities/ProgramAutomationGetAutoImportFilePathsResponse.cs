/*
 * Carries back a list of paths, each a StringValue holding raw bytes, as the reply to the opcode
 * 13, subcode 2 request. ToMessage lays out the version tag, then an Int32 path count, then for
 * each path an Int32 byte count followed by that many bytes. getMessageDataSize must add up
 * exactly that layout, and CreateFrom reads it back in the same order. Both directions throw if
 * the buffer length does not match what was read or written.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.CompilerUtilities {
	public sealed class ProgramAutomationGetAutoImportFilePathsResponse : IResponse {
/// <summary>
/// Must equal the request's RequestVersion; CreateFrom rejects any reply tagged with another value.
/// </summary>
internal static readonly int RequestVersion = 371150956;

		/// <summary>
		/// Defaults to an empty array, so an instance built by CreateFrom or a fresh builder
		/// serializes as a count of zero.
		/// </summary>
		public StringValue[] Paths  { get; internal set;} = new StringValue[0];

		/// <summary>
		/// Constructor for builder.
		/// </summary>
		private ProgramAutomationGetAutoImportFilePathsResponse() {
		}
		/// <summary>
		/// Constructor for user.
		/// </summary>
		public ProgramAutomationGetAutoImportFilePathsResponse(StringValue[] paths) {
			// Stored as given. ToMessage and getMessageDataSize read the array's Length and every
			// element's Value_Length, so neither the array nor any element may be null.
			this.Paths = paths;
		}
		internal int Paths_Length { get { return this.Paths.Length; } }
				

		//helper function for user protocol extension
		internal static ProgramAutomationGetAutoImportFilePathsResponse CreateFrom(ClientServer.Message message) {
			if (message == null) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			if (message.RoutingKey.Opcode != 13) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			if (message.RoutingKey.Subcode != 2) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			ProgramAutomationGetAutoImportFilePathsResponse response = new ProgramAutomationGetAutoImportFilePathsResponse();
			using (var reader = new BinaryReader(new MemoryStream(message.Data))) {
				if (reader.ReadInt32() != RequestVersion) {
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
		{
					// The outer array is sized from the count prefix and filled with new
					// StringValue objects before any of their byte arrays are read.
					response.Paths = SerializationHelper.CreateArray<StringValue>(SerializationHelper.ReadArrayLength(reader, 1), () => new StringValue());
					for (int index = 0; index < response.Paths_Length; index++) {
						// Each path's byte count is read just before its bytes, which matches the
						// interleaved order ToMessage writes them in.
						response.Paths[index].Value = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0);
						SerializationHelper.DeserializeArray(response.Paths[index].Value, () =>  reader.ReadByte());
					}
				}
				
		
				// Trailing bytes after the last path are an error, so the counts must account for
				// the whole payload.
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
					writer.Write(Paths_Length);
					for (int column = 0; column < Paths_Length; column++) {
						// For each path, the length prefix is written first and the bytes follow,
						// exactly as CreateFrom expects.
						writer.Write(Paths[column].Value_Length);
						SerializationHelper.SerializeArray(Paths[column].Value, (serialize_value) => writer.Write(serialize_value));
					}
					
				}

				if (writer.BaseStream.Position != messageData.Length) {
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			var message = new ClientServer.Message(new ClientServer.RoutingKey(13, 2, contextKey), messageData);
			return message;
		}

		/// <summary>
		/// Example: paths of 5 and 3 bytes give 4 + 4 + (4 + 5) + (4 + 3) = 24 bytes. With no paths
		/// the size is 8.
		/// </summary>
		private int getMessageDataSize() {
			int messageSize = 4;
			messageSize += 4;
			for (int column = 0; column < Paths_Length; column++) {
					messageSize += 4;
					messageSize += Paths[column].Value_Length;
				}
			return messageSize;
		}
	}
}
