/*
 * Serializes and parses the reply to the EtherCAT stop request, with opcode 15, subcode 2 and the
 * same version number as StopEthercatProcessRequest. The reply carries no data beyond that
 * version.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Ethercat
{
	public sealed class StopEthercatProcessResponse : IResponse
	{
		internal static readonly int RequestVersion = -1209859615;

		public StopEthercatProcessResponse()
		{
		}

		internal static StopEthercatProcessResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 15)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			// Subcode 2 must match. A start reply with subcode 1 routed here would throw a subcode
			// mismatch even though the opcode agrees.
			if (message.RoutingKey.Subcode != 2)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new StopEthercatProcessResponse();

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
			// A full buffer is exactly four bytes. Writing the Int32 moves the position from 0 to
			// 4, which equals the array length, so the check passes.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			return new Message(new RoutingKey(0x00F, 0x0002, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return 4;
		}
	}
}
