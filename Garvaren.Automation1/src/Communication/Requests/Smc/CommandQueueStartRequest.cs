/*
 * Carries a start command for one task's command queue, and its empty reply, as binary messages
 * with opcode 3 and subcode 147. The request is 8 bytes, the version then the task index, and the
 * reply is only the 4-byte version. In each class, CreateFrom undoes ToMessage after checking for
 * a null message, the opcode, the subcode and the version, and it fails when bytes are left
 * unread. The request passes reply messages to CommandQueueStartResponse.CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// Starts (resumes) the command queue of a task.
	/// </summary>
	public sealed class CommandQueueStartRequest : IRequest<CommandQueueStartResponse>
	{
		/// <summary>
		/// Must match CommandQueueStartResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 298373046;

		/// <summary>
		/// Used only by CreateFrom, which fills TaskIndex.
		/// </summary>
		private CommandQueueStartRequest()
		{
		}

		public CommandQueueStartRequest(uint taskIndex)
		{
			this.TaskIndex = taskIndex;
		}

		/// <summary>The task that runs the command queue.</summary>
		public uint TaskIndex { get; internal set; }

		internal static CommandQueueStartRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			// 147 must agree with ToMessage and with the response class; the two classes are
			// paired only by these values and the version.
			if (message.RoutingKey.Subcode != 147)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new CommandQueueStartRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				// Fewer than four bytes make ReadInt32 throw EndOfStreamException before this
				// check runs.
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				request.TaskIndex = reader.ReadUInt32();

				// A well-formed request stops at position 8; longer buffers are refused.
				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		/// <summary>
		/// Both interface forms use the same reply parser.
		/// </summary>
		CommandQueueStartResponse IRequest<CommandQueueStartResponse>.CreateResponse(Message message)
		{
			return CommandQueueStartResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return CommandQueueStartResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.TaskIndex);
				// Overruns throw inside the writes on the fixed stream, so only underfill reaches
				// this check.
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 147, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			// 4 + 4 = 8 bytes.
			return sizeof(int)
				+ sizeof(uint);
		}
	}

	/// <summary>
	/// Reply to the command queue start request; it carries only the version.
	/// </summary>
	public sealed class CommandQueueStartResponse : IResponse
	{
		/// <summary>
		/// Must match CommandQueueStartRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 298373046;

		/// <summary>
		/// Public because there is nothing to set; CreateFrom uses it too.
		/// </summary>
		public CommandQueueStartResponse()
		{
		}

		internal static CommandQueueStartResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 147)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new CommandQueueStartResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Only the version is expected, so a reply longer than 4 bytes fails here.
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

			// Same opcode and subcode as the request, which the reply-side CreateFrom checks.
			return new Message(new RoutingKey(3, 147, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
