namespace Garvaren.Automation1.Communication.Requests.Callback
{

	public sealed class AppMessageDisplayResponse : IResponse
	{
		public AppMessageDisplayResponse()
		{
		}

		internal static AppMessageDisplayResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 6)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != 23)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			AppMessageDisplayResponse response = new AppMessageDisplayResponse();

			using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
			{
				int versionPresent = reader.ReadInt32();
				if (versionPresent != RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();

				if (reader.BaseStream.Position != message.Data.Length)
					throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
			}

			return response;
		}

		Garvaren.Automation1.Communication.ClientServer.Message IResponse.ToMessage(int contextKey)
		{
			var dataBuffer = new byte[getMessageDataSize()];

			using (var writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(dataBuffer)))
			{
				writer.Write(RequestVersion);

				if (writer.BaseStream.Position != dataBuffer.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}

			return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(6, 23, contextKey), dataBuffer);
		}

		internal static readonly int RequestVersion = 2008538565;

		private int getMessageDataSize()
		{
			return 4;
		}

	}

}
