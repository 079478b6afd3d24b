/*
 * Carries a wait-until-empty command for one task's command queue as a binary message, with a
 * matching reply. The request writes its version constant, then the task index as UInt32 and the
 * timeout as Int32, 12 bytes in all, under routing key (8, 51, contextKey). The reply holds just
 * the shared version constant in 4 bytes. Parsing in each CreateFrom mirrors the writes in the
 * matching ToMessage and rejects a wrong key, a wrong version and unread bytes. The request hands
 * reply parsing to the response class, which is why both hold the same version and subcode.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	/// <summary>
	/// Waits until the command queue of a task is empty.
	/// </summary>
	public sealed class CommandQueueWaitUntilEmptyRequest : IRequest<CommandQueueWaitUntilEmptyResponse>
	{
		/// <summary>
		/// Must match CommandQueueWaitUntilEmptyResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1954128848;

		/// <summary>
		/// Lets CreateFrom build an empty instance and then set TaskIndex and MillisecondsTimeout
		/// from the payload.
		/// </summary>
		private CommandQueueWaitUntilEmptyRequest()
		{
		}

		/// <summary>
		/// The timeout is stored as given; no range check happens on this side.
		/// </summary>
		public CommandQueueWaitUntilEmptyRequest(uint taskIndex, int millisecondsTimeout)
		{
			this.TaskIndex = taskIndex;
			this.MillisecondsTimeout = millisecondsTimeout;
		}

		/// <summary>The task that runs the command queue.</summary>
		public uint TaskIndex { get; internal set; }

		/// <summary>How long to wait, in milliseconds; -1 waits without limit.</summary>
		public int MillisecondsTimeout { get; internal set; }

		internal static CommandQueueWaitUntilEmptyRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			// A message routed to another subcode, such as 52, fails here before the payload is
			// touched.
			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 51)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new CommandQueueWaitUntilEmptyRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// The version check comes first, so a payload built with a different layout is
				// refused before its bytes are read as a task index and timeout.
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				request.TaskIndex = reader.ReadUInt32();
				request.MillisecondsTimeout = reader.ReadInt32();

				// After the version and two 4-byte reads the position must be 12; otherwise the
				// payload held extra bytes.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		CommandQueueWaitUntilEmptyResponse IRequest<CommandQueueWaitUntilEmptyResponse>.CreateResponse(Message message)
		{
			return CommandQueueWaitUntilEmptyResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return CommandQueueWaitUntilEmptyResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			// The array length comes from getMessageDataSize; after the three writes the stream
			// position must equal it.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.TaskIndex);
				writer.Write(this.MillisecondsTimeout);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			// Only the context key varies; opcode 8 and subcode 51 must match the checks in both
			// CreateFrom methods.
			return new Message(new RoutingKey(8, 51, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int)
				+ sizeof(uint)
				+ sizeof(int);
		}
	}

	/// <summary>
	/// Reply to the wait until empty request; it carries only the version.
	/// </summary>
	public sealed class CommandQueueWaitUntilEmptyResponse : IResponse
	{
		/// <summary>
		/// Must match CommandQueueWaitUntilEmptyRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -1954128848;

		public CommandQueueWaitUntilEmptyResponse()
		{
		}

		internal static CommandQueueWaitUntilEmptyResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			// The reply must use the same subcode as the request, since the request's
			// CreateResponse passes the reply message straight here.
			if (message.RoutingKey.Subcode != 51)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new CommandQueueWaitUntilEmptyResponse();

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
			// A 4-byte buffer: the version alone fills it.
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(8, 51, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
