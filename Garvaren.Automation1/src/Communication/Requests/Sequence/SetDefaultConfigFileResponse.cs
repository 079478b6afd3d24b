/*
 * Converts the reply to the set-default-file request, whose payload is only the 4-byte version
 * stamp, sent with opcode 8 and subcode 42. ToMessage writes that stamp into a 4-byte buffer.
 * CreateFrom checks routing codes, then the version, then that no bytes follow.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	public sealed class SetDefaultConfigFileResponse : IResponse
	{
		/// <summary>
		/// Public and parameterless, because the reply carries no fields beyond the version.
		/// </summary>
		public SetDefaultConfigFileResponse() {}
		/// <summary>
		/// Identical to SetDefaultConfigFileRequest.RequestVersion, so request and reply agree on
		/// one version.
		/// </summary>
		internal static readonly int RequestVersion = 511780644;
		internal static SetDefaultConfigFileResponse CreateFrom(ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if ((int)message.RoutingKey.Opcode != 8)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if ((int)message.RoutingKey.Subcode != 42)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			SetDefaultConfigFileResponse response = new SetDefaultConfigFileResponse();
			using(var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != SetDefaultConfigFileResponse.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// Rejects payloads longer than 4 bytes. A shorter one already failed inside
				// ReadInt32.
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException( "Deserialization did not read the entire buffer." );
			}
			return response;
		}
		ClientServer.Message IResponse.ToMessage(int contextKey)
		{
			// Allocate memory
			var data = new byte[this.getMessageDataSize()];
			using(var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(SetDefaultConfigFileResponse.RequestVersion);
				if (writer.BaseStream.Position != data.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(8, 42, contextKey), data);
		}
		/// <summary>
		/// Only the 4-byte version, so the payload is always 4 bytes.
		/// </summary>
		private int getMessageDataSize()
		{
			int size = 0;
			size += 4;
			return size;
		}
	}
}
