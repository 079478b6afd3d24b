/*
 * Moves a compiled command for a task's command queue, and the reply saying whether it was
 * accepted, as binary messages with opcode 3 and subcode 149. The request writes version, task
 * index and line count, then the command bytes prefixed with their count, so its size depends on
 * CommandData. The reply is the version plus one success byte. CreateFrom on each side checks
 * routing and version; the request's reader also bounds the array length by the bytes still unread
 * before allocating. CreateResponse passes the reply message to
 * CommandQueueAddCommandResponse.CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// Adds a compiled command to the command queue of a task.
	/// </summary>
	public sealed class CommandQueueAddCommandRequest : IRequest<CommandQueueAddCommandResponse>
	{
		/// <summary>
		/// Must match CommandQueueAddCommandResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 1858213897;

		private CommandQueueAddCommandRequest()
		{
		}

		/// <summary>
		/// The array is stored by reference, so changes the caller makes to it before ToMessage
		/// show up in the message.
		/// </summary>
		public CommandQueueAddCommandRequest(uint taskIndex, uint numberOfLines, byte[] commandData)
		{
			this.TaskIndex = taskIndex;
			this.NumberOfLines = numberOfLines;
			this.CommandData = commandData;
		}

		/// <summary>The task that runs the command queue.</summary>
		public uint TaskIndex { get; internal set; }

		/// <summary>The number of AeroScript lines the compiled command holds.</summary>
		public uint NumberOfLines { get; internal set; }

		/// <summary>The compiled command.</summary>
		public byte[] CommandData { get; internal set; } = new byte[0];

		/// <summary>
		/// Length of the current CommandData, the same count ToMessage writes before the bytes.
		/// </summary>
		internal int CommandData_Length
		{
			get { return CommandData.Length; }
		}

		internal static CommandQueueAddCommandRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 149)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new CommandQueueAddCommandRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				request.TaskIndex = reader.ReadUInt32();
				request.NumberOfLines = reader.ReadUInt32();
				// readArrayLength reads the 4-byte length prefix first, so SerializationHelper
				// gets a count that cannot exceed the data still left in the buffer.
				request.CommandData = SerializationHelper.CreateArray(readArrayLength(reader), () => default(byte));
				// The lambda reads one byte per call from the same reader, continuing right after
				// the length prefix.
				SerializationHelper.DeserializeArray(request.CommandData, () => reader.ReadByte());

				// Example: task 2, 3 lines and 10 command bytes give 4+4+4+4+10 = 26 bytes, so a
				// well-formed request ends at position 26.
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
		CommandQueueAddCommandResponse IRequest<CommandQueueAddCommandResponse>.CreateResponse(Message message)
		{
			return CommandQueueAddCommandResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return CommandQueueAddCommandResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				writer.Write(this.TaskIndex);
				writer.Write(this.NumberOfLines);
				// The count is written as an int, matching the ReadInt32 in readArrayLength.
				writer.Write(this.CommandData.Length);
				SerializationHelper.SerializeArray(this.CommandData, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 149, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			// The length prefix adds 4 bytes besides the data, so an empty CommandData still
			// yields 16 bytes.
			return sizeof(int)
				+ sizeof(uint)
				+ sizeof(uint)
				+ sizeof(int) + this.CommandData.Length;
		}

		private static int readArrayLength(BinaryReader reader)
		{
			var length = reader.ReadInt32();
			// Negative lengths and lengths larger than what is left are rejected before any array
			// is made. Example: a 26-byte message has 10 bytes left after the 16-byte header, so a
			// length of 11 throws and 10 passes.
			if (length < 0 || length > reader.BaseStream.Length - reader.BaseStream.Position)
			{
				throw new InvalidDataException("Array length exceeds the remaining message data.");
			}
			return length;
		}
	}

	/// <summary>
	/// Reply to the add command request: whether the command was added.
	/// </summary>
	public sealed class CommandQueueAddCommandResponse : IResponse
	{
		/// <summary>
		/// Must match CommandQueueAddCommandRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = 1858213897;

		/// <summary>
		/// Used only by CreateFrom, which sets WasSuccessful from the buffer.
		/// </summary>
		private CommandQueueAddCommandResponse()
		{
		}

		public CommandQueueAddCommandResponse(bool wasSuccessful)
		{
			this.WasSuccessful = wasSuccessful;
		}

		/// <summary>False when the queue was full and the command was not added.</summary>
		public bool WasSuccessful { get; internal set; }

		internal static CommandQueueAddCommandResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 149)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var response = new CommandQueueAddCommandResponse();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// Nonzero means success, so 1 and 255 both read as true.
				response.WasSuccessful = reader.ReadByte() != 0;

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
				// Success goes out as 255 and failure as 0.
				writer.Write(this.WasSuccessful ? (byte)255 : (byte)0);
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 149, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			// 4 + 1 = 5 bytes, so a longer reply fails the position check in CreateFrom.
			return sizeof(int)
				+ sizeof(byte);
		}
	}
}
