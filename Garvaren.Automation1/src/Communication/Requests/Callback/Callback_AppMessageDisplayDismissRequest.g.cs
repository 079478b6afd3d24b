namespace Garvaren.Automation1.Communication.Requests.Callback
{

	public sealed class AppMessageDisplayDismissRequest : IRequest<AppMessageDisplayDismissResponse>
	{
		private AppMessageDisplayDismissRequest()
		{
		}

		public AppMessageDisplayDismissRequest(MessageSeverity severity)
		{
			Severity = severity;
		}

		public MessageSeverity Severity
		{
			get;
			internal set;
		}

		internal static AppMessageDisplayDismissRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 6)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != 24)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			AppMessageDisplayDismissRequest request = new AppMessageDisplayDismissRequest();

			using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
			{
				int versionPresent = reader.ReadInt32();
				if (versionPresent != RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				request.Severity = (MessageSeverity)reader.ReadInt32();

				if (reader.BaseStream.Position != message.Data.Length)
					throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
			}

			return request;
		}

		AppMessageDisplayDismissResponse IRequest<AppMessageDisplayDismissResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
		{
			return AppMessageDisplayDismissResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
		{
			return AppMessageDisplayDismissResponse.CreateFrom(message);
		}

		Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			var dataBuffer = new byte[getMessageDataSize()];

			using (var writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(dataBuffer)))
			{
				writer.Write(RequestVersion);
				writer.Write((int)Severity);

				if (writer.BaseStream.Position != dataBuffer.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}

			return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(6, 24, contextKey), dataBuffer);
		}

		internal static readonly int RequestVersion = 690917104;

		private int getMessageDataSize()
		{
			return 8;
		}

	}

}
