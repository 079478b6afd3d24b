/*
 * Sends a request to clear the server's communication log and carries back an empty
 * acknowledgment, using two message types on routing key opcode 2, subcode 13 with a shared
 * version stamp. Neither side has a payload beyond that four-byte version. Serializing writes one
 * int, and parsing checks the routing key, the version and that the buffer holds nothing else. The
 * request's CreateResponse turns the server's reply message into a LogCommunicationClearResponse,
 * so one routing key serves both directions.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
	/// <summary>
	/// Clears the communication log of the server. Its only payload is the version.
	/// </summary>
	public sealed class LogCommunicationClearRequest : IRequest<LogCommunicationClearResponse>
	{
		/// <summary>
		/// Must match LogCommunicationClearResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1191010048;

		public LogCommunicationClearRequest()
		{
		}

		/// <summary>
		/// The checks run in a fixed order: null, opcode, subcode, version, then leftover bytes. A
		/// buffer shorter than four bytes makes ReadInt32 throw EndOfStreamException before the
		/// version comparison. A buffer longer than four bytes fails the final position check.
		/// </summary>
		internal static LogCommunicationClearRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 2)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 13)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new LogCommunicationClearRequest();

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
		/// These are explicit interface members. Both forms parse through
		/// LogCommunicationClearResponse.CreateFrom, so they accept and reject the same messages.
		/// </summary>
		LogCommunicationClearResponse IRequest<LogCommunicationClearResponse>.CreateResponse(Message message)
		{
			return LogCommunicationClearResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return LogCommunicationClearResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			// The buffer holds four bytes for the version. The fixed-size stream cannot grow, so
			// any extra write would throw rather than enlarge the buffer.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			// Must use the same opcode and subcode that both CreateFrom methods require.
			return new Message(new RoutingKey(2, 13, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}

	/// <summary>
	/// Reply to the communication log clear request; it carries only the version.
	/// </summary>
	public sealed class LogCommunicationClearResponse : IResponse
	{
		/// <summary>
		/// Must match LogCommunicationClearRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1191010048;

		public LogCommunicationClearResponse()
		{
		}

		/// <summary>
		/// The reply is accepted only if it uses the request's routing key and version. The version
		/// values are equal in both classes and must stay equal.
		/// </summary>
		internal static LogCommunicationClearResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 2)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 13)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new LogCommunicationClearResponse();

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

			return response;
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

			// The context key is passed through unchanged; this class never reads or checks it.
			return new Message(new RoutingKey(2, 13, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
