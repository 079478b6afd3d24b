using System.IO;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class BenchmarkResponse : IResponse
    {
        internal static readonly int RequestVersion = 1569242426;

        public FileBenchmarkResult RequestProcessingResult { get; internal set; } = new FileBenchmarkResult();
        public FileBenchmarkResult PathingLayerResult { get; internal set; } = new FileBenchmarkResult();
        public FileBenchmarkResult OperatingSystemResult { get; internal set; } = new FileBenchmarkResult();

        private BenchmarkResponse() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="BenchmarkResponse"/> class.
        /// </summary>
        /// <param name="requestProcessingResult">
        /// The result of doing some file operation at the time of request processing a network message.
        /// </param>
        /// <param name="pathingLayerResult">
        /// The result of doing some file operation from the pathing layer.
        /// </param>
        /// <param name="operatingSystemResult">
        /// The result of doing some file operation directly from a System.IO calls.
        /// </param>
        public BenchmarkResponse(FileBenchmarkResult requestProcessingResult, FileBenchmarkResult pathingLayerResult, FileBenchmarkResult operatingSystemResult)
        {
            RequestProcessingResult = requestProcessingResult;
            PathingLayerResult = pathingLayerResult;
            OperatingSystemResult = operatingSystemResult;
        }

        internal static BenchmarkResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 51)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var ret = new BenchmarkResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                ret.RequestProcessingResult.TotalTimeInMs = reader.ReadDouble();
                ret.RequestProcessingResult.MinInMs = reader.ReadDouble();
                ret.RequestProcessingResult.MaxInMs = reader.ReadDouble();
                ret.RequestProcessingResult.AverageInMs = reader.ReadDouble();
                ret.RequestProcessingResult.StandardDeviationInMs = reader.ReadDouble();

                ret.PathingLayerResult.TotalTimeInMs = reader.ReadDouble();
                ret.PathingLayerResult.MinInMs = reader.ReadDouble();
                ret.PathingLayerResult.MaxInMs = reader.ReadDouble();
                ret.PathingLayerResult.AverageInMs = reader.ReadDouble();
                ret.PathingLayerResult.StandardDeviationInMs = reader.ReadDouble();

                ret.OperatingSystemResult.TotalTimeInMs = reader.ReadDouble();
                ret.OperatingSystemResult.MinInMs = reader.ReadDouble();
                ret.OperatingSystemResult.MaxInMs = reader.ReadDouble();
                ret.OperatingSystemResult.AverageInMs = reader.ReadDouble();
                ret.OperatingSystemResult.StandardDeviationInMs = reader.ReadDouble();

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

                writer.Write(RequestProcessingResult.TotalTimeInMs);
                writer.Write(RequestProcessingResult.MinInMs);
                writer.Write(RequestProcessingResult.MaxInMs);
                writer.Write(RequestProcessingResult.AverageInMs);
                writer.Write(RequestProcessingResult.StandardDeviationInMs);

                writer.Write(PathingLayerResult.TotalTimeInMs);
                writer.Write(PathingLayerResult.MinInMs);
                writer.Write(PathingLayerResult.MaxInMs);
                writer.Write(PathingLayerResult.AverageInMs);
                writer.Write(PathingLayerResult.StandardDeviationInMs);

                writer.Write(OperatingSystemResult.TotalTimeInMs);
                writer.Write(OperatingSystemResult.MinInMs);
                writer.Write(OperatingSystemResult.MaxInMs);
                writer.Write(OperatingSystemResult.AverageInMs);
                writer.Write(OperatingSystemResult.StandardDeviationInMs);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(4, 51, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return
                4 + // int
                8 + // double
                8 + // double
                8 + // double
                8 + // double
                8 + // double
                8 + // double
                8 + // double
                8 + // double
                8 + // double
                8 + // double
                8 + // double
                8 + // double
                8 + // double
                8 + // double
                8 + // double
                0;
        }

    }
}
