/*
 * Serializes and parses the reply to the callback clear request, sharing its opcode 14, subcode 1
 * and version number. Its body holds only that version, so a valid reply is always four bytes.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Log
{
	public sealed class CallbackClearResponse : IResponse
	{
		internal static readonly int RequestVersion = -1352497567;

		public CallbackClearResponse()
		{
		}

		internal static CallbackClearResponse CreateFrom(Message message)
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

			var request = new CallbackClearResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Comparing against the same constant as the request means a reply built with a
				// different version number is rejected instead of parsed.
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
			// 0x00E and 0x0001 are 14 and 1, the same codes CreateFrom checks, so a message
			// produced here parses back through CreateFrom.
			return new Message(new RoutingKey(0x00E, 0x0001, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return 4;
		}
	}
}
