/*
 * Converts a request holding a task index, a command byte array and a timeout to and from a
 * payload sent with opcode 8 and subcode 41. In order, the payload holds the version stamp, the
 * uint task index, an Int32 byte count, the command bytes, and the Int32 timeout. Because the
 * command bytes vary in length, the timeout's position depends on the count, so both sides must
 * keep this order. ToMessage sizes the buffer exactly, CreateFrom checks that every byte was read,
 * and replies are parsed by TaskCommandExecuteAndWaitForStringResponse.CreateFrom.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	public sealed class TaskCommandExecuteAndWaitForStringRequest : IRequest<TaskCommandExecuteAndWaitForStringResponse>
	{
		/// <summary>
		/// Starts as an empty array, so the private constructor leaves a length of zero.
		/// </summary>
		public byte[] CommandData { get; internal set; } = new byte[0];
		private TaskCommandExecuteAndWaitForStringRequest() { }
		public TaskCommandExecuteAndWaitForStringRequest( uint taskIndex, byte[] commandData, int timeout ) 
		{
			this.TaskIndex = taskIndex;
			this.CommandData = commandData;
			this.Timeout = timeout;
		}
		public uint TaskIndex { get; internal set; }
		internal int CommandData_Length => this.CommandData.Length;
		/// <summary>
		/// Written first and compared first on read. The response type uses the same number.
		/// </summary>
		internal static readonly int RequestVersion = -415295845;
		public int Timeout { get; internal set; }
		internal static TaskCommandExecuteAndWaitForStringRequest CreateFrom(ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if ((int)message.RoutingKey.Opcode != 8)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if ((int)message.RoutingKey.Subcode != 41)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			TaskCommandExecuteAndWaitForStringRequest request = new TaskCommandExecuteAndWaitForStringRequest();
			using(var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != TaskCommandExecuteAndWaitForStringRequest.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				request.TaskIndex = reader.ReadUInt32();
				// The count prefix decides how many command bytes are read. The timeout is read
				// right after them.
				request.CommandData = SerializationHelper.CreateArray<byte>( SerializationHelper.ReadArrayLength(reader, 1), () => 
					{ return (byte)0x0; } );
				SerializationHelper.DeserializeArray( request.CommandData, () =>
					{ return reader.ReadByte(); } );
				// The timeout comes last, so a wrong command length would misplace it, and the
				// final position check would fail.
				request.Timeout = reader.ReadInt32();
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException( "Deserialization did not read the entire buffer." );
			}
			return request;
		}
		TaskCommandExecuteAndWaitForStringResponse IRequest<TaskCommandExecuteAndWaitForStringResponse>.CreateResponse(ClientServer.Message message)
		{
			return TaskCommandExecuteAndWaitForStringResponse.CreateFrom(message);
		}
		IResponse IRequest.CreateResponse(ClientServer.Message message)
		{
			return TaskCommandExecuteAndWaitForStringResponse.CreateFrom(message);
		}
		ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			// Allocate memory
			var data = new byte[this.getMessageDataSize()];
			using(var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(TaskCommandExecuteAndWaitForStringRequest.RequestVersion);
				writer.Write(this.TaskIndex);
				// The length goes before the bytes so the reader knows where the timeout starts.
				// An empty command writes a zero count and no bytes.
				writer.Write(this.CommandData_Length);
				SerializationHelper.SerializeArray( this.CommandData,  (byte serialize_value) => { writer.Write(serialize_value); });
				writer.Write(this.Timeout);
				if (writer.BaseStream.Position != data.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(8, 41, contextKey), data);
		}
		/// <summary>
		/// 12 fixed bytes (version, task index, count), plus the command length, plus 4 for the
		/// timeout. For example, a 5-byte command gives 4 + 4 + 4 + 5 + 4 = 21.
		/// </summary>
		private int getMessageDataSize()
		{
			int size = 0;
			size += 4;
			size += 4;
			size += 4;
			size += this.CommandData_Length;
			size += 4;
			return size;
		}
	}
}
