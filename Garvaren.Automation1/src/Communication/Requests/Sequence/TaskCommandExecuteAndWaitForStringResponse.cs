/*
 * Converts the reply to the task command request to and from a payload sent with opcode 8 and
 * subcode 41. The payload is the version stamp followed by a length-prefixed byte array.
 * ReturnValue holds the raw bytes, and ReturnValue_String exposes them as UTF-8 text, converting
 * on every get and set. CreateFrom checks routing codes, version and full consumption. ToMessage
 * writes into a buffer sized by getMessageDataSize.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
	public sealed class TaskCommandExecuteAndWaitForStringResponse : IResponse
	{
		/// <summary>
		/// Raw bytes that actually travel on the wire. ReturnValue_String is only a UTF-8 view over
		/// this array.
		/// </summary>
		internal byte[] ReturnValue { get; set; } = new byte[0];
		private TaskCommandExecuteAndWaitForStringResponse() { }
		/// <summary>
		/// The string is stored by encoding it to UTF-8 through ReturnValue_String.
		/// </summary>
		public TaskCommandExecuteAndWaitForStringResponse( string returnValue ) 
		{
			this.ReturnValue_String = returnValue;
		}
		internal int ReturnValue_Length => this.ReturnValue.Length;
		/// <summary>
		/// Identical to TaskCommandExecuteAndWaitForStringRequest.RequestVersion, so reply and
		/// request agree on one version.
		/// </summary>
		internal static readonly int RequestVersion = -415295845;
		/// <summary>
		/// Decodes on each get and encodes on each set. Byte sequences that are not valid UTF-8
		/// decode with replacement characters, so a get-then-set may not return the original bytes.
		/// </summary>
		public string ReturnValue_String
		{
			get => System.Text.Encoding.UTF8.GetString( this.ReturnValue );
			internal set => this.ReturnValue = System.Text.Encoding.UTF8.GetBytes( value );
		}
		internal static TaskCommandExecuteAndWaitForStringResponse CreateFrom(ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if ((int)message.RoutingKey.Opcode != 8)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if ((int)message.RoutingKey.Subcode != 41)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			TaskCommandExecuteAndWaitForStringResponse response = new TaskCommandExecuteAndWaitForStringResponse();
			using(var reader = new BinaryReader(new MemoryStream(message.Data)))
			{
				if (reader.ReadInt32() != TaskCommandExecuteAndWaitForStringResponse.RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				// The count prefix decides how many bytes are read into ReturnValue.
				response.ReturnValue = SerializationHelper.CreateArray<byte>( SerializationHelper.ReadArrayLength(reader, 1), () => 
					{ return (byte)0x0; } );
				SerializationHelper.DeserializeArray( response.ReturnValue, () =>
					{ return reader.ReadByte(); } );
				if (reader.BaseStream.Position != message.Data.Length)
					throw new InvalidDataException( "Deserialization did not read the entire buffer." );
			}
			return response;
		}
		ClientServer.Message IResponse.ToMessage(int contextKey)
		{
			// Allocate memory
			var data = new byte[this.getMessageDataSize()];
			using(var writer = new BinaryWriter(new MemoryStream(data)))
			{
				writer.Write(TaskCommandExecuteAndWaitForStringResponse.RequestVersion);
				// Writes the byte count, not the character count. For example, "é" is 2 bytes in
				// UTF-8.
				writer.Write(this.ReturnValue_Length);
				SerializationHelper.SerializeArray( this.ReturnValue,  (byte serialize_value) => { writer.Write(serialize_value); });
				if (writer.BaseStream.Position != data.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}
			return new Message(new RoutingKey(8, 41, contextKey), data);
		}
		/// <summary>
		/// 4 bytes of version, 4 of count, plus the byte length. For example, "ok" encodes to 2
		/// bytes, giving 10.
		/// </summary>
		private int getMessageDataSize()
		{
			int size = 0;
			size += 4;
			size += 4;
			size += this.ReturnValue_Length;
			return size;
		}
	}
}
