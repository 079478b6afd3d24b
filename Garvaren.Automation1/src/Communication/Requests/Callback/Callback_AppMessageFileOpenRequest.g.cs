namespace Garvaren.Automation1.Communication.Requests.Callback
{

	public sealed class AppMessageFileOpenRequest : IRequest<AppMessageFileOpenResponse>
	{
		internal byte[] Title { get; set; } = new byte[0];

		internal byte[] Directory { get; set; } = new byte[0];

		internal byte[] DefaultFile { get; set; } = new byte[0];

		internal byte[] Filter { get; set; } = new byte[0];

		private AppMessageFileOpenRequest()
		{
		}

		public AppMessageFileOpenRequest(string title, string directory, string defaultFile, string filter, bool takesFocus)
		{
			Title_String = title;
			Directory_String = directory;
			DefaultFile_String = defaultFile;
			Filter_String = filter;
			TakesFocus = takesFocus;
		}

		internal int Title_Length { get { return Title.Length; } }

		public string Title_String
		{
			get { return System.Text.Encoding.UTF8.GetString(Title); }
			internal set { Title = System.Text.Encoding.UTF8.GetBytes(value); }
		}

		internal int Directory_Length { get { return Directory.Length; } }

		public string Directory_String
		{
			get { return System.Text.Encoding.UTF8.GetString(Directory); }
			internal set { Directory = System.Text.Encoding.UTF8.GetBytes(value); }
		}

		internal int DefaultFile_Length { get { return DefaultFile.Length; } }

		public string DefaultFile_String
		{
			get { return System.Text.Encoding.UTF8.GetString(DefaultFile); }
			internal set { DefaultFile = System.Text.Encoding.UTF8.GetBytes(value); }
		}

		internal int Filter_Length { get { return Filter.Length; } }

		public string Filter_String
		{
			get { return System.Text.Encoding.UTF8.GetString(Filter); }
			internal set { Filter = System.Text.Encoding.UTF8.GetBytes(value); }
		}

		public bool TakesFocus
		{
			get;
			internal set;
		}

		internal static AppMessageFileOpenRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
		{
			if (message == null)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			if (message.RoutingKey.Opcode != 6)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			if (message.RoutingKey.Subcode != 25)
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

			AppMessageFileOpenRequest request = new AppMessageFileOpenRequest();

			using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
			{
				int versionPresent = reader.ReadInt32();
				if (versionPresent != RequestVersion)
					throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
				request.Title = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
				SerializationHelper.DeserializeArray(request.Title, () => reader.ReadByte());
				request.Directory = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
				SerializationHelper.DeserializeArray(request.Directory, () => reader.ReadByte());
				request.DefaultFile = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
				SerializationHelper.DeserializeArray(request.DefaultFile, () => reader.ReadByte());
				request.Filter = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => default(byte));
				SerializationHelper.DeserializeArray(request.Filter, () => reader.ReadByte());
				if (reader.ReadByte() == 0)
					request.TakesFocus = false;
				else
					request.TakesFocus = true;

				if (reader.BaseStream.Position != message.Data.Length)
					throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
			}

			return request;
		}

		AppMessageFileOpenResponse IRequest<AppMessageFileOpenResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
		{
			return AppMessageFileOpenResponse.CreateFrom(message);
		}

		IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
		{
			return AppMessageFileOpenResponse.CreateFrom(message);
		}

		Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
		{
			var dataBuffer = new byte[getMessageDataSize()];

			using (var writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(dataBuffer)))
			{
				writer.Write(RequestVersion);
				writer.Write(Title_Length);
                SerializationHelper.SerializeArray(Title, (byte serialize_value) => { writer.Write(serialize_value); });
                writer.Write(Directory_Length);
                SerializationHelper.SerializeArray(Directory, (byte serialize_value) => { writer.Write(serialize_value); });
                writer.Write(DefaultFile_Length);
                SerializationHelper.SerializeArray(DefaultFile, (byte serialize_value) => { writer.Write(serialize_value); });
                writer.Write(Filter_Length);
                SerializationHelper.SerializeArray(Filter, (byte serialize_value) => { writer.Write(serialize_value); });
                if (TakesFocus == false)
					writer.Write((byte)0);
				else
					writer.Write((byte)255);

				if (writer.BaseStream.Position != dataBuffer.Length)
					throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
			}

			return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(6, 25, contextKey), dataBuffer);
		}

		internal static readonly int RequestVersion = -211261395;

		private int getMessageDataSize()
		{
			return 8 + Title_Length + 4 + Directory_Length + 4 + DefaultFile_Length + 4 + Filter_Length + 1;
		}

	}

}
