namespace Garvaren.Automation1.Communication.Requests.Callback
{

	public sealed class AppMessageDisplayRequest : IRequest<AppMessageDisplayResponse>
	{
		internal byte[] Message { get; set; } = new byte[0];

		private AppMessageDisplayRequest()
		{
		}

		public AppMessageDisplayRequest(string message, MessageSeverity severity)
		{
			Message_String = message;
			Severity = severity;
		}

		internal int Message_Length { get { return Message.Length; } }

		public string Message_String
		{
			get { return System.Text.Encoding.UTF8.GetString(Message); }
			internal set { Message = System.Text.Encoding.UTF8.GetBytes(value); }
		}

		public MessageSeverity Severity
		{
			get;
			internal set;
		}

		internal static AppMessageDisplayRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 6)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != 23)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			AppMessageDisplayRequest request = new AppMessageDisplayRequest();

			using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
			{
				int versionPresent = reader.ReadInt32();
				if (versionPresent != RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				request.Message = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
				SerializationHelper.DeserializeArray(request.Message, () => reader.ReadByte());
				request.Severity = (MessageSeverity)reader.ReadInt32();

				if (reader.BaseStream.Position != message.Data.Length)
					throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
			}

			return request;
		}

		AppMessageDisplayResponse IRequest<AppMessageDisplayResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
		{
			return AppMessageDisplayResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
		{
			return AppMessageDisplayResponse.CreateFrom(message);
		}

		Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			var dataBuffer = new byte[getMessageDataSize()];

			using (var writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(dataBuffer)))
			{
				writer.Write(RequestVersion);
				writer.Write(Message_Length);
                SerializationHelper.SerializeArray(Message, (byte serialize_value) => { writer.Write(serialize_value); });
                writer.Write((int)Severity);

				if (writer.BaseStream.Position != dataBuffer.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}

			return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(6, 23, contextKey), dataBuffer);
		}

		internal static readonly int RequestVersion = 2008538565;

		private int getMessageDataSize()
		{
			return 8 + Message_Length + 4;
		}

	}

}
