/*
 * Serializes and parses the request that starts the EtherCAT process, sent with opcode 15 and
 * subcode 1. The payload is a single four-byte version number and nothing else. ToMessage writes
 * that number into a four-byte buffer, and CreateFrom checks the routing codes, reads the number
 * back and rejects any extra bytes. CreateResponse parses the reply as the matching response type.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Ethercat
{
	public sealed class StartEthercatProcessRequest : IRequest<StartEthercatProcessResponse>
	{
		/// <summary>
		/// Must equal the value in StartEthercatProcessResponse, because the reply is checked
		/// against that constant. A mismatch on either side raises a version mismatch error.
		/// </summary>
		internal static readonly int RequestVersion = -557003218;

		public StartEthercatProcessRequest()
		{
		}

		internal static StartEthercatProcessRequest CreateFrom(Message message)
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

			var request = new StartEthercatProcessRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Catches a payload longer than four bytes; a shorter one already fails inside
				// ReadInt32.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		StartEthercatProcessResponse IRequest<StartEthercatProcessResponse>.CreateResponse(Message message)
		{
			return StartEthercatProcessResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return StartEthercatProcessResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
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
			return new Message(new RoutingKey(0x00F, 0x0001, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return 4;
		}
	}
}
