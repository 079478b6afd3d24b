/*
 * Carries the request that sets up and starts a task's command queue, and its empty reply, as
 * binary messages with opcode 3 and subcode 146. The request is 12 bytes: version, task index and
 * command capacity, written little-endian by BinaryWriter. The reply holds only the 4-byte
 * version. In each class, ToMessage and CreateFrom mirror each other. CreateFrom refuses a null
 * message, a wrong opcode, subcode or version, and any bytes left over.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// Creates the command queue of a task with the given capacity and starts it.
	/// </summary>
	public sealed class CommandQueueInitializeAndStartRequest : IRequest<CommandQueueInitializeAndStartResponse>
	{
		/// <summary>
		/// Must match CommandQueueInitializeAndStartResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 733570235;

		/// <summary>
		/// Used only by CreateFrom, which sets both properties after the checks.
		/// </summary>
		private CommandQueueInitializeAndStartRequest()
		{
		}

		public CommandQueueInitializeAndStartRequest(uint taskIndex, uint commandCapacity)
		{
			this.TaskIndex = taskIndex;
			this.CommandCapacity = commandCapacity;
		}

		/// <summary>The task that runs the command queue.</summary>
		public uint TaskIndex { get; internal set; }

		/// <summary>The number of commands the queue holds.</summary>
		public uint CommandCapacity { get; internal set; }

		internal static CommandQueueInitializeAndStartRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			// 146 must agree with the subcode written in ToMessage and with the response class; a
			// mismatch would make every round trip fail.
			if (message.RoutingKey.Subcode != 146)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new CommandQueueInitializeAndStartRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				request.TaskIndex = reader.ReadUInt32();
				// Read in write order: task index at byte 4, capacity at byte 8.
				request.CommandCapacity = reader.ReadUInt32();

				// A well-formed request ends at position 12; a longer buffer is rejected here.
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
		CommandQueueInitializeAndStartResponse IRequest<CommandQueueInitializeAndStartResponse>.CreateResponse(Message message)
		{
			return CommandQueueInitializeAndStartResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return CommandQueueInitializeAndStartResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.TaskIndex);
				writer.Write(this.CommandCapacity);
				// Writes past the fixed buffer throw inside the writes, so this only catches a
				// buffer left partly unfilled.
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 146, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			// 4 + 4 + 4 = 12 bytes, matching the three writes in ToMessage.
			return sizeof(int)
				+ sizeof(uint)
				+ sizeof(uint);
		}
	}

	/// <summary>
	/// Reply to the command queue initialize and start request; it carries only the version.
	/// </summary>
	public sealed class CommandQueueInitializeAndStartResponse : IResponse
	{
		/// <summary>
		/// Must match CommandQueueInitializeAndStartRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 733570235;

		/// <summary>
		/// Public because the reply has no fields; CreateFrom uses it too.
		/// </summary>
		public CommandQueueInitializeAndStartResponse()
		{
		}

		internal static CommandQueueInitializeAndStartResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 146)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new CommandQueueInitializeAndStartResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// With only the version in the payload, any reply longer than 4 bytes is rejected.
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
			return new Message(new RoutingKey(3, 146, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
