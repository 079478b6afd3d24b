/*
 * Serializes and parses the empty reply to the EtherCAT start request, using the same opcode 15,
 * subcode 1 and version number as the request. Its body is only the four-byte version. Parsing
 * fails on a null message, wrong routing codes, a different version or leftover bytes.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Ethercat
{
	public sealed class StartEthercatProcessResponse : IResponse
	{
		internal static readonly int RequestVersion = -557003218;

		public StartEthercatProcessResponse()
		{
		}

		internal static StartEthercatProcessResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 15)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 1)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new StartEthercatProcessResponse();

			// BinaryReader reads little-endian, matching the BinaryWriter in ToMessage, so the
			// version makes the round trip byte for byte.
			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		Message IResponse.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			// The context key passed in is copied unchanged into the routing key, next to the
			// fixed codes 0x00F and 0x0001. These equal 15 and 1, the values checked in
			// CreateFrom.
			return new Message(new RoutingKey(0x00F, 0x0001, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return 4;
		}
	}
}
