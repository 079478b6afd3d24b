namespace Garvaren.Automation1.Communication.Requests.Callback
{

	public sealed class AppMessageFileSaveResponse : IResponse
	{
		internal byte[] FilePath { get; set; } = new byte[0];

		private AppMessageFileSaveResponse()
		{
		}

		public AppMessageFileSaveResponse(string filePath)
		{
			FilePath_String = filePath;
		}

		internal int FilePath_Length { get { return FilePath.Length; } }

		public string FilePath_String
		{
			get { return System.Text.Encoding.UTF8.GetString(FilePath); }
			internal set { FilePath = System.Text.Encoding.UTF8.GetBytes(value); }
		}

		internal static AppMessageFileSaveResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 6)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != 26)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			AppMessageFileSaveResponse response = new AppMessageFileSaveResponse();

			using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
			{
				int versionPresent = reader.ReadInt32();
				if (versionPresent != RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				response.FilePath = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
				SerializationHelper.DeserializeArray(response.FilePath, () => reader.ReadByte());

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
				writer.Write(FilePath_Length);
                SerializationHelper.SerializeArray(FilePath, (byte serialize_value) => { writer.Write(serialize_value); });

				if (writer.BaseStream.Position != dataBuffer.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}

			return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(6, 26, contextKey), dataBuffer);
		}

		internal static readonly int RequestVersion = 940560997;

		private int getMessageDataSize()
		{
			return 8 + FilePath_Length;
		}

	}

}
