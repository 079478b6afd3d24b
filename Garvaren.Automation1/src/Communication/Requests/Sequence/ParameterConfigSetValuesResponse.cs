/*
 * Converts the reply to the set-values request, whose payload is only the 4-byte version stamp,
 * sent with opcode 8 and subcode 44. ToMessage writes that stamp into a 4-byte buffer. CreateFrom
 * checks routing codes, then the version, then that nothing follows it.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	public sealed class ParameterConfigSetValuesResponse : IResponse
	{
		/// <summary>
		/// Public and parameterless, because the reply has no fields to set.
		/// </summary>
		public ParameterConfigSetValuesResponse() {}
		/// <summary>
		/// Identical to ParameterConfigSetValuesRequest.RequestVersion, so the reply carries the
		/// request's version.
		/// </summary>
		internal static readonly int RequestVersion = -1043110781;
		internal static ParameterConfigSetValuesResponse CreateFrom(ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if ((int)message.RoutingKey.Opcode != 8)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if ((int)message.RoutingKey.Subcode != 44)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			ParameterConfigSetValuesResponse response = new ParameterConfigSetValuesResponse();
			using(var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != ParameterConfigSetValuesResponse.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// Any payload longer than 4 bytes is rejected. Shorter ones fail inside ReadInt32.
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
				writer.Write(ParameterConfigSetValuesResponse.RequestVersion);
				if (writer.BaseStream.Position != data.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(8, 44, contextKey), data);
		}
		/// <summary>
		/// Only the 4-byte version, so every message this type produces has a 4-byte payload.
		/// </summary>
		private int getMessageDataSize()
		{
			int size = 0;
			size += 4;
			return size;
		}
	}
}
