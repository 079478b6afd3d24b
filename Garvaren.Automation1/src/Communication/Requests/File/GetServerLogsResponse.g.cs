using System.IO;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class GetServerLogsResponse : IResponse
    {
        internal static readonly int RequestVersion = -1303229808;

        public GetServerLogsResponse.ServerLogFile[] LogFiles { get; internal set; } = new GetServerLogsResponse.ServerLogFile[0];

        private GetServerLogsResponse() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="GetServerLogsResponse"/> class.
        /// </summary>
        /// <param name="logFiles">
        /// A list of the file names and content for every log file that currently exists on the controller.
        /// </param>
        public GetServerLogsResponse(GetServerLogsResponse.ServerLogFile[] logFiles)
        {
            LogFiles = logFiles;
        }

        internal int LogFiles_Length => LogFiles.Length;

        internal static GetServerLogsResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 50)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var ret = new GetServerLogsResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                ret.LogFiles = SerializationHelper.CreateArray(readArrayLength(reader, 8), () => { return new GetServerLogsResponse.ServerLogFile(); });
                for (int i = 0; i < ret.LogFiles_Length; i++)
                {
                    ret.LogFiles[i].Path = SerializationHelper.CreateArray(readArrayLength(reader, 1), () => { return (byte)0; });
                    SerializationHelper.DeserializeArray(ret.LogFiles[i].Path, () => { return reader.ReadByte(); });

                    ret.LogFiles[i].Content = SerializationHelper.CreateArray(readArrayLength(reader, 1), () => { return (byte)0; });
                    SerializationHelper.DeserializeArray(ret.LogFiles[i].Content, () => { return reader.ReadByte(); });

                }

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return ret;
        }

        Garvaren.Automation1.Communication.ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            byte[] data = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                writer.Write(LogFiles_Length);
                for (int i = 0; i < LogFiles_Length; i++)
                {
                    writer.Write(LogFiles[i].Path_Length);
                    SerializationHelper.SerializeArray(LogFiles[i].Path, (byte serialize_value) => { writer.Write(serialize_value); });

                    writer.Write(LogFiles[i].Content_Length);
                    SerializationHelper.SerializeArray(LogFiles[i].Content, (byte serialize_value) => { writer.Write(serialize_value); });

                }

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(4, 50, contextKey), data);
        }

        private static int readArrayLength(BinaryReader reader, int minElementSize)
        {
            int length = reader.ReadInt32();
            if (length < 0 || length > (reader.BaseStream.Length - reader.BaseStream.Position) / minElementSize)
            {
                throw new InvalidDataException("Array length exceeds the remaining buffer.");
            }
            return length;
        }

        private int getMessageDataSize()
        {
            int size = 4;

            size += 4;
            for (int i = 0; i < LogFiles_Length; i++)
            {
                size += 4;
                size += LogFiles[i].Path_Length;

                size += 4;
                size += LogFiles[i].Content_Length;

            }

            return size;
        }

        public class ServerLogFile
        {
            internal byte[] Path { get; set; } = new byte[0];
            public byte[] Content { get; internal set; } = new byte[0];

            internal ServerLogFile() {}

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerLogFile"/> class.
            /// </summary>
            /// <param name="path">
            /// The file path of the log.
            /// </param>
            /// <param name="content">
            /// The contents of the log.
            /// </param>
            public ServerLogFile(string path, byte[] content)
            {
                this.Path_String = path;
                this.Content = content;
            }

            internal int Path_Length => Path.Length;
            public string Path_String
            {
                get => System.Text.Encoding.UTF8.GetString(Path);
                internal set => Path = System.Text.Encoding.UTF8.GetBytes(value);
            }

            internal int Content_Length => Content.Length;

        }
    }
}
