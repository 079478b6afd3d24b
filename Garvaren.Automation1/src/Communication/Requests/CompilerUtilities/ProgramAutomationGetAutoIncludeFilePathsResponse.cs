/*
 * Returns a list of paths, each a StringValue of raw bytes, as the reply under opcode 13, subcode
 * 1. The payload is the version tag, an Int32 path count, then one Int32 byte count followed by
 * its bytes for each path. ToMessage writes that layout into a buffer sized by getMessageDataSize,
 * and CreateFrom reads it back in the same order. Both sides throw if the bytes consumed or
 * produced differ from the buffer length.
 */
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.CompilerUtilities {
	public sealed class ProgramAutomationGetAutoIncludeFilePathsResponse : IResponse {
/// <summary>
/// Must match the include-paths request's RequestVersion, or CreateFrom throws a version mismatch.
/// </summary>
internal static readonly int RequestVersion = -156746862;

		/// <summary>
		/// Starts as an empty array, so an unset instance still serializes, as a zero count.
		/// </summary>
		public StringValue[] Paths  { get; internal set;} = new StringValue[0];

		/// <summary>
		/// Constructor for builder.
		/// </summary>
		private ProgramAutomationGetAutoIncludeFilePathsResponse() {
		}
		/// <summary>
		/// Constructor for user.
		/// </summary>
		public ProgramAutomationGetAutoIncludeFilePathsResponse(StringValue[] paths) {
			// Kept as passed. Serialization reads Length on this array and Value_Length on each
			// element, so the array and its elements must be non-null.
			this.Paths = paths;
		}
		internal int Paths_Length { get { return this.Paths.Length; } }
				

		//helper function for user protocol extension
		internal static ProgramAutomationGetAutoIncludeFilePathsResponse CreateFrom(ClientServer.Message message) {
			if (message == null) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			if (message.RoutingKey.Opcode != 13) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			if (message.RoutingKey.Subcode != 1) {
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}
			ProgramAutomationGetAutoIncludeFilePathsResponse response = new ProgramAutomationGetAutoIncludeFilePathsResponse();
			using (var reader = new BinaryReader(new MemoryStream(message.Data))) {
				if (reader.ReadInt32() != RequestVersion) {
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}
		{
					// Sized from the leading count, with each slot pre-filled by a new StringValue
					// whose Value is assigned in the loop below.
					response.Paths = SerializationHelper.CreateArray<StringValue>(SerializationHelper.ReadArrayLength(reader, 1), () => new StringValue());
					for (int index = 0; index < response.Paths_Length; index++) {
						// The length is read immediately before its bytes for each path;
						// reordering these reads would desynchronize the stream.
						response.Paths[index].Value = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0);
						SerializationHelper.DeserializeArray(response.Paths[index].Value, () =>  reader.ReadByte());
					}
				}
				
		
				// Any bytes left after the last path make the whole message invalid.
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
						// The per-path prefix is written before the bytes, mirroring the read loop
						// in CreateFrom.
						writer.Write(Paths[column].Value_Length);
						SerializationHelper.SerializeArray(Paths[column].Value, (serialize_value) => writer.Write(serialize_value));
					}
					
				}

				if (writer.BaseStream.Position != messageData.Length) {
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			var message = new ClientServer.Message(new ClientServer.RoutingKey(13, 1, contextKey), messageData);
			return message;
		}

		/// <summary>
		/// Example: a single 10-byte path gives 4 + 4 + 4 + 10 = 22 bytes. An empty list gives 8.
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
