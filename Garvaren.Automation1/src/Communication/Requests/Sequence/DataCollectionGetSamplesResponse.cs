namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    using System;
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>The response to a call to get for samples that have been collected.</summary>
    public sealed class DataCollectionGetSamplesResponse : IResponse
    {
        /// <summary>
        /// The version of this request.
        /// </summary>
        /// <remarks>
        /// This number should be at least the timestamp of last modification for this request.
        /// </remarks>
        internal static readonly int RequestVersion = -499952429;

        /// <summary>Prevents a default instance of the <see cref="DataCollectionGetSamplesResponse"/> class from being created.</summary>
        /// <remarks>Threads using this default constructor are exclusively responsible for populating all fields before accessing other members.</remarks>
        private DataCollectionGetSamplesResponse()
        {
        }
        
        /// <summary>Initializes a new instance of the <see cref="DataCollectionGetSamplesResponse"/> class.</summary>
        /// <param name="dataPoints">The data points. The collected data points.</param>
        public DataCollectionGetSamplesResponse(double[] dataPoints)
        {
            // Null is not rejected. DataPoints_Length, and so ToMessage, would then throw.
            this.DataPoints = dataPoints;
        }

        /// <summary>Gets or sets the data points. The collected data points.</summary>
        /// <value>The data points. The collected data points.</value>
        public double[] DataPoints { get; internal set; } = new double[0];

        /// <summary>The length of DataPoints</summary>
        internal Int32 DataPoints_Length
        {
            get
            {
                return this.DataPoints.Length;
            }
        }

        /// <summary>Generates a new instance of this response given the raw data of a message.</summary>
        /// <param name="message">The raw data, coming from a <see cref="Message"/>, to parse.</param>
        /// <returns>A valid response of this type, filled in with the given data.</returns>
        internal static DataCollectionGetSamplesResponse CreateFrom(Message message)
        {
            // This rejects null, a wrong opcode or a wrong subcode before any byte is read.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (Int32)Opcode.Sequence) 
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)SequenceSubcode.DataCollectionGetSamples)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnValue = new DataCollectionGetSamplesResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != DataCollectionGetSamplesResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // The sample count is a signed Int32 from the wire. Each value then takes 8 bytes
                // as a double.
                returnValue.DataPoints = SerializationHelper.CreateArray<double>(
                    SerializationHelper.ReadArrayLength(reader, 8), 
                    () => default(double));
                // The values are read in index order, one ReadDouble each.
                SerializationHelper.DeserializeArray(returnValue.DataPoints, () => reader.ReadDouble());
                
                // Fewer doubles than the count makes ReadDouble throw. Extra bytes fail here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            
            return returnValue;
        }

        /// <summary>Generates a new message with all the data from this response serialized into a raw message.</summary>
        /// <param name="contextKey">The context key to store inside the message routing key.</param>
        /// <returns>A valid <see cref="Message"/> with the data from this response inside.</returns>
        Message IResponse.ToMessage(Int32 contextKey)
        {
            // With 100 points the buffer is 4 + 4 + 800 = 808 bytes.
            var resData = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(resData)))
            {
                writer.Write(DataCollectionGetSamplesResponse.RequestVersion);
                
                writer.Write(this.DataPoints_Length);
                // The count is written first so the reader can allocate before it reads the
                // values.
                SerializationHelper.SerializeArray(this.DataPoints, (serialize_value) => writer.Write(serialize_value));
                
                if (writer.BaseStream.Position != resData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(
                new RoutingKey(
                    opcode: (Int32)Opcode.Sequence,
                    subcode: (int)SequenceSubcode.DataCollectionGetSamples,
                    contextKey: contextKey),
                resData);
        }

        /// <summary>The get message data size.</summary>
        /// <returns>The <see cref="int"/>.</returns>
        private Int32 getMessageDataSize()
        {
            // The 8 is the size of a double. It must match the ReadDouble and Write(double) calls.
            return /*Version: */sizeof(Int32)
                 + /*DataPoints Length*/sizeof(Int32)
                 + 8 * DataPoints_Length;
        }
    }
}
