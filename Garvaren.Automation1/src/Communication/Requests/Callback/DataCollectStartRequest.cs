using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Implementation of the DataCollectStart request.
    /// </summary>
    public sealed class DataCollectStartRequest : Garvaren.Automation1.Communication.IRequest<DataCollectStartResponse>
    {

        #region Internal Members

        /// <summary>
        /// The path is held as UTF-8 bytes so that its on-wire length is known before
        /// serialization. It starts empty, which keeps the length at 0 rather than null.
        /// </summary>
        internal byte[] FilePath { get; set; } = new byte[0];

        internal int FilePath_Length { get { return this.FilePath.Length; } }

        /// <summary>
        /// This string view re-encodes on every get and set. Only the byte form is sent.
        /// </summary>
        public string FilePath_String
        {
            get => Encoding.UTF8.GetString(FilePath);
            internal set => FilePath = Encoding.UTF8.GetBytes(value);
        }

        public Int64 NumberOfSamples { get; internal set; }

        
        public double SamplePeriod { get; internal set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DataCollectStart request.
        /// </summary>
        private DataCollectStartRequest()
        {
        }
        /// <summary>
        /// Initializes a new instance of the DataCollectStart request.
        /// </summary>
        /// <param name="filePath">The file path to save data to.</param>
        /// <param name="numberOfSamples">The number of samples to collect.</param>
        /// <param name="samplePeriod">The sample period.</param>
        public DataCollectStartRequest(string filePath, long numberOfSamples, double samplePeriod)
        {
            // Setting the string view also replaces FilePath with its UTF-8 bytes.
            this.FilePath_String = filePath;
            this.NumberOfSamples = numberOfSamples;
            this.SamplePeriod = samplePeriod;
        }


        /// <summary>
        /// Initialize a new instance of the DataCollectStart request from an existing message.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming request.</param>
        internal static DataCollectStartRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Callback) // Ensure the opcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)CallbackSubcode.DataCollectStart) // Ensure the subcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            DataCollectStartRequest request = new DataCollectStartRequest();
            // The field order is version, path length, path bytes, sample count, then sample
            // period. It must match ToMessage.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check request version
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw Garvaren.Automation1.Communication.ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Fill properties
                request.FilePath = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () =>
                {
                    return 0;
                });
                // The array created above is filled one byte at a time. A payload shorter than the
                // stated length was refused when the length was read.
                SerializationHelper.DeserializeArray(request.FilePath, () =>
                {
                    return reader.ReadByte();
                });
                // The sample count is an 8-byte integer and the period an 8-byte double, both read
                // in BinaryReader's little-endian format.
                request.NumberOfSamples = reader.ReadInt64();
                request.SamplePeriod = reader.ReadDouble();
                
                // Any bytes left after the period mean the sender used another layout.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Factory method that creates an instance of the DataCollectStartResponse.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming response.</param>
        DataCollectStartResponse IRequest<DataCollectStartResponse>.CreateResponse(Message message)
        {
            return DataCollectStartResponse.CreateFrom(message);
        }

        /// <summary>
        /// Factory method that creates an instance of the DataCollectStartResponse.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming response.</param>
        IResponse IRequest.CreateResponse(Message message)
        {
           return DataCollectStartResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes the contents of the DataCollectStart request into a Message instance.
        /// This is helpful because we can factor out common code that works with Message instances.
        /// For example, see the MessageDispatcher class.
        /// </summary>
        /// <param name="contextKey">The context key that will be used to route the final message.</param>
        /// <returns>A new Message instance that contains the contents of the serialized DataCollectStart request.</returns>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) 
            {
                writer.Write(RequestVersion);
                // The byte length is written, not the character count. For example, "é" counts as
                // 1 character but is sent as 2 bytes.
                writer.Write(this.FilePath_Length);
                SerializationHelper.SerializeArray(this.FilePath, serialize_value =>
                {
                    writer.Write(serialize_value);
                });
                writer.Write(NumberOfSamples);
                writer.Write(SamplePeriod);
                // If the size formula and the writes drift apart, this throws before a malformed
                // message is sent.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.DataCollectStart, contextKey), data);            
        }

        #endregion  

        #region Private Members

        /// <summary>
        /// Request version
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)517467463);

        private int getMessageDataSize()
        {
            // For a 10-byte path the size is 4 + 4 + 10 + 8 + 8 = 34 bytes. checked makes an
            // overflowing total throw instead of wrapping.
            return checked(sizeof(int) + sizeof(int) + this.FilePath_Length + sizeof(Int64) + sizeof(double));
        }

        #endregion

    }
}
