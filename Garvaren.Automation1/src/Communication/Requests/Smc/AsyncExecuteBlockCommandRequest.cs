/*
 * Sends a block command that the controller runs without the caller waiting, and receives a
 * version-only acknowledgment, on routing key opcode 3, subcode 105. The request keeps the command
 * as UTF-8 bytes and writes the version, byte count and bytes in that order. CreateFrom reads them
 * back with the count bounded by the remaining buffer, and it rejects trailing bytes. Both classes
 * share one version constant, and the request's CreateResponse parses the reply with the same
 * routing checks.
 */
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
	/// <summary>
	/// Executes a block command that does not interfere with the motion queue, without waiting for it to finish. Layout: version, then the length-prefixed UTF-8 command.
	/// </summary>
	public sealed class AsyncExecuteBlockCommandRequest : IRequest<AsyncExecuteBlockCommandResponse>
	{
		/// <summary>
		/// Must match AsyncExecuteBlockCommandResponse.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -117272839;

		/// <summary>
		/// Private so that CreateFrom can assign the decoded bytes directly rather than through the
		/// string setter.
		/// </summary>
		private AsyncExecuteBlockCommandRequest()
		{
		}

		public AsyncExecuteBlockCommandRequest(string command)
		{
			// Encoding.UTF8.GetBytes throws ArgumentNullException for null, so a null command
			// fails in the constructor.
			this.Command_String = command;
		}

		/// <summary>
		/// Starts empty, so the length and string properties work before a value is set.
		/// </summary>
		internal byte[] Command { get; set; } = new byte[0];

		internal int Command_Length
		{
			get { return Command.Length; }
		}

		/// <summary>The block command to execute.</summary>
		public string Command_String
		{
			get { return Encoding.UTF8.GetString(Command); }
			internal set { Command = Encoding.UTF8.GetBytes(value); }
		}

		/// <summary>
		/// A wrong opcode or subcode is rejected before the buffer is touched. A bad version is
		/// rejected before the length prefix is read, and bytes left after the command fail the
		/// final check.
		/// </summary>
		internal static AsyncExecuteBlockCommandRequest CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 105)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			var request = new AsyncExecuteBlockCommandRequest();

			using (var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != RequestVersion)
				{
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				}

				// readArrayLength validates the count before allocation, then the lambda reads one
				// byte per element. Example: "G1" gives a prefix of 2, and reading stops at
				// position 10, equal to the buffer length.
				request.Command = SerializationHelper.CreateArray(readArrayLength(reader), () => default(byte));
				SerializationHelper.DeserializeArray(request.Command, () => reader.ReadByte());

				if (reader.BaseStream.Position != message.Data.Length)
				{
					throw new InvalidDataException("Deserialization did not read the entire buffer.");
				}
			}

			return request;
		}

		AsyncExecuteBlockCommandResponse IRequest<AsyncExecuteBlockCommandResponse>.CreateResponse(Message message)
		{
			return AsyncExecuteBlockCommandResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Message message)
		{
			return AsyncExecuteBlockCommandResponse.CreateFrom(message);
		}

		Message IRequest.ToMessage(int contextKey)
		{
			var messageData = new byte[getMessageDataSize()];

			using (var writer = new BinaryWriter(new MemoryStream(messageData)))
			{
				writer.Write(RequestVersion);
				// The prefix is the UTF-8 byte count, which can exceed the character count for
				// non-ASCII text.
				writer.Write(this.Command_Length);
				SerializationHelper.SerializeArray(this.Command, (serialize_value) => writer.Write(serialize_value));
				if (writer.BaseStream.Position != messageData.Length)
				{
					throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
				}
			}

			return new Message(new RoutingKey(3, 105, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			// Version, length prefix and command bytes. "G1" gives 4 + 4 + 2 = 10, which must
			// match where the writer stops, or the position check throws.
			return sizeof(int) + sizeof(int) + this.Command_Length;
		}

		private static int readArrayLength(BinaryReader reader)
		{
			// Rejects a negative count, or one larger than the bytes remaining after the prefix.
			// For a 10-byte buffer at position 8, any count above 2 throws InvalidDataException.
			var length = reader.ReadInt32();
			if (length < 0 || length > reader.BaseStream.Length - reader.BaseStream.Position)
			{
				throw new InvalidDataException("Array length exceeds the remaining message data.");
			}
			return length;
		}
	}

	/// <summary>
	/// Reply to the asynchronous block command request; it carries only the version.
	/// </summary>
	public sealed class AsyncExecuteBlockCommandResponse : IResponse
	{
		/// <summary>
		/// Must match AsyncExecuteBlockCommandRequest.RequestVersion.
		/// </summary>
		internal static readonly int RequestVersion = -117272839;

		public AsyncExecuteBlockCommandResponse()
		{
		}

		internal static AsyncExecuteBlockCommandResponse CreateFrom(Message message)
		{
			if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}

			if (message.RoutingKey.Opcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}

			if (message.RoutingKey.Subcode != 105)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

			// The reply carries no fields, so only the version and the absence of extra bytes are
			// checked.
			var response = new AsyncExecuteBlockCommandResponse();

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

			// Uses the request's opcode and subcode, so both parsers accept it.
			return new Message(new RoutingKey(3, 105, contextKey), messageData);
		}

		private int getMessageDataSize()
		{
			return sizeof(int);
		}
	}
}
