/*
 * Asks the controller to blink its drives and parses the acknowledgment, using two payload-free
 * message types on routing key opcode 3, subcode 107. Both sides write and expect only the shared
 * four-byte version. The request's CreateResponse parses the reply message, and CreateFrom lets
 * the receiving side rebuild the request. The same routing key and version checks therefore apply
 * in both directions.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// Blinks the drives at 2 Hz with their boot-up colors. Its only payload is the version.
	/// </summary>
	public sealed class AsyncBlinkDrivesRequest : IRequest<AsyncBlinkDrivesResponse>
	{
		/// <summary>
		/// Must match AsyncBlinkDrivesResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 492970118;

		public AsyncBlinkDrivesRequest()
		{
		}

		/// <summary>
		/// Rejects, in order, a null message, a wrong opcode, a wrong subcode, a wrong version and
		/// trailing bytes. A message routed to another subcode under opcode 3 fails at the subcode
		/// check before any data is read.
		/// </summary>
		internal static AsyncBlinkDrivesRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 107)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new AsyncBlinkDrivesRequest();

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
		/// Both interface forms share AsyncBlinkDrivesResponse.CreateFrom, so a caller gets the
		/// same checks through either one.
		/// </summary>
		AsyncBlinkDrivesResponse IRequest<AsyncBlinkDrivesResponse>.CreateResponse(Message message)
		{
			return AsyncBlinkDrivesResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return AsyncBlinkDrivesResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			// The buffer is sized from getMessageDataSize. The stream over it cannot grow, so this
			// size and the writes below must change together.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			// The contextKey is stored in the routing key without being checked by this class.
			return new Message(new RoutingKey(3, 107, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}

	/// <summary>
	/// Reply to the blink drives request; it carries only the version.
	/// </summary>
	public sealed class AsyncBlinkDrivesResponse : IResponse
	{
		/// <summary>
		/// Must match AsyncBlinkDrivesRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 492970118;

		public AsyncBlinkDrivesResponse()
		{
		}

		/// <summary>
		/// Runs the same checks as the request side. The version constants of both classes must
		/// remain equal, or every reply is rejected.
		/// </summary>
		internal static AsyncBlinkDrivesResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 107)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new AsyncBlinkDrivesResponse();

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

			// Uses the same opcode and subcode as the request, so the receiving CreateFrom accepts
			// it.
			return new Message(new RoutingKey(3, 107, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
