/*
 * Serializes and parses the request that stops the EtherCAT process, sent with opcode 15 and
 * subcode 2. The subcode is what tells it apart from the start request, which shares the opcode.
 * The body is only a four-byte version number. CreateFrom checks null, routing codes, version and
 * length in that order, and both CreateResponse members parse the reply with
 * StopEthercatProcessResponse.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Ethercat
{
	public sealed class StopEthercatProcessRequest : IRequest<StopEthercatProcessResponse>
	{
		internal static readonly int RequestVersion = -1209859615;

		public StopEthercatProcessRequest()
		{
		}

		internal static StopEthercatProcessRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 15)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 2)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new StopEthercatProcessRequest();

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

		/// <summary>
		/// Both interface forms delegate to the same parser, so a reply reached through the typed
		/// or the untyped interface is validated the same way.
		/// </summary>
		StopEthercatProcessResponse IRequest<StopEthercatProcessResponse>.CreateResponse(Message message)
		{
			return StopEthercatProcessResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return StopEthercatProcessResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			// getMessageDataSize returns 4, the size of the one Int32 written. The position check
			// after writing throws if the two ever disagree.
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
