/*
 * Serializes and parses the callback clear request in the log group, identified by opcode 14 and
 * subcode 1. Its payload is just a four-byte version number. CreateFrom verifies that number and
 * then checks that no bytes remain, and CreateResponse parses the reply as CallbackClearResponse.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Log
{
	public sealed class CallbackClearRequest : IRequest<CallbackClearResponse>
	{
		internal static readonly int RequestVersion = -1352497567;

		public CallbackClearRequest()
		{
		}

		/// <summary>
		/// Checks run from cheapest to deepest: null, opcode, subcode, then payload. A message of
		/// the wrong kind is therefore rejected before its bytes are read.
		/// </summary>
		internal static CallbackClearRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 14)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 1)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new CallbackClearRequest();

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

		CallbackClearResponse IRequest<CallbackClearResponse>.CreateResponse(Message message)
		{
			return CallbackClearResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return CallbackClearResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			// The MemoryStream wraps a fixed array and cannot grow, so writing more than four
			// bytes would throw rather than produce a longer message.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}
			return new Message(new RoutingKey(0x00E, 0x0001, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return 4;
		}
	}
}
