using System.IO;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class BenchmarkRequest : IRequest<BenchmarkResponse>
    {
        internal static readonly int RequestVersion = 1569242426;

        public FileBenchmarkTest Test { get; internal set; } = new FileBenchmarkTest();

        private BenchmarkRequest() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="BenchmarkRequest"/> class.
        /// </summary>
        /// <param name="test">
        /// The test parameters that define what type of file operation will happen and how many times
        /// </param>
        public BenchmarkRequest(FileBenchmarkTest test)
        {
            Test = test;
        }

        internal static BenchmarkRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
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

            var ret = new BenchmarkRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                ret.Test.Operation = (FileBenchmarkOperation)reader.ReadInt32();
                ret.Test.NumberOfExecutions = reader.ReadInt32();
                ret.Test.NumberOfItemsPerBatch = reader.ReadInt32();
                ret.Test.SizeOfEachItem = reader.ReadInt32();

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return ret;
        }

        BenchmarkResponse IRequest<BenchmarkResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return BenchmarkResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return BenchmarkResponse.CreateFrom(message);
        }

        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                writer.Write((int)Test.Operation);
                writer.Write(Test.NumberOfExecutions);
                writer.Write(Test.NumberOfItemsPerBatch);
                writer.Write(Test.SizeOfEachItem);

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
                4 + // int
                4 + // int
                4 + // int
                4 + // int
                0;
        }

    }
}
