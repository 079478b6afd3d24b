namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    using System;
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>Configures a data collection.</summary>
    public sealed class DataCollectionConfigureRequest : IRequest<DataCollectionConfigureResponse>, IRequest
    {
        /// <summary>
        /// The version of this request.
        /// </summary>
        /// <remarks>
        /// This number should be at least the timestamp of last modification for this request.
        /// </remarks>
        internal static readonly int RequestVersion = 1416258222;

        /// <summary>Prevents a default instance of the <see cref="DataCollectionConfigureRequest"/> class from being created.</summary>
        /// <remarks>Threads using this default constructor are exclusively responsible for populating all fields before accessing other members.</remarks>
        private DataCollectionConfigureRequest()
        {
        }
        
        /// <summary>Initializes a new instance of the <see cref="DataCollectionConfigureRequest"/> class.</summary>
        /// <param name="configuration">The configuration. The configuration to use.</param>
        public DataCollectionConfigureRequest(DataCollectionConfiguration configuration)
        {
            // Passing null here makes later serialization throw, because it reads through
            // Configuration.
            this.Configuration = configuration;
        }

        /// <summary>Gets the configuration. The configuration to use.</summary>
        /// <value>The configuration. The configuration to use.</value>
        public DataCollectionConfiguration Configuration { get; internal set; } = new DataCollectionConfiguration();

        /// <summary>Generates a new instance of this request given the raw data of a message.</summary>
        /// <param name="message">The raw data, coming from a <see cref="Message"/>, to parse.</param>
        /// <returns>A valid request of this type, filled in with the given data.</returns>
        internal static DataCollectionConfigureRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (Int32)Opcode.Sequence) 
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)SequenceSubcode.DataCollectionConfigure)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnValue = new DataCollectionConfigureRequest();
            
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != DataCollectionConfigureRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // The field order must match ToMessage exactly: the sample count, the two UInt16
                // rate fields, the Period double, then the four trigger fields.
                returnValue.Configuration.NumberOfSamples = reader.ReadUInt32();
                returnValue.Configuration.MillisecondsBetweenSamples = reader.ReadUInt16();
                returnValue.Configuration.SamplesPerMillisecond = reader.ReadUInt16();
                returnValue.Configuration.Period = reader.ReadDouble();
                returnValue.Configuration.SampleTrigger.Optional = reader.ReadUInt32();
                returnValue.Configuration.SampleTrigger.DataItem = reader.ReadUInt16();
                returnValue.Configuration.SampleTrigger.Index = reader.ReadUInt16();
                returnValue.Configuration.SampleTrigger.TriggerType = reader.ReadUInt16();
                
                // The record count is a signed Int32 read from the wire. Each record then takes 8
                // bytes: a UInt32 and two UInt16 values.
                returnValue.Configuration.Records = SerializationHelper.CreateArray<DataCollectionRecord>(
                    SerializationHelper.ReadArrayLength(reader, 1), 
                    () => new DataCollectionRecord());
                // The loop bound uses the array just created, so the number of records read always
                // equals the length prefix.
                for (int index = 0; index < returnValue.Configuration.Records_Length; index++) 
                {
                    returnValue.Configuration.Records[index].AdditionalInfo = reader.ReadUInt32();
                    returnValue.Configuration.Records[index].DataId = reader.ReadUInt16();
                    returnValue.Configuration.Records[index].Index = reader.ReadUInt16();}
                
                // A trailing byte or a missing record shows up here or as an EndOfStreamException
                // from the reader.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            
            return returnValue;
        }

        /// <summary>The create response strongly typed.</summary>
        /// <param name="message">The response recieved from the equipment.</param>
        /// <returns>The <see cref="DataCollectionConfigureResponse"/>.</returns>
        DataCollectionConfigureResponse IRequest<DataCollectionConfigureResponse>.CreateResponse(Message message)
        {
            return DataCollectionConfigureResponse.CreateFrom(message);
        }

        /// <summary>Creates an interface response from a message.</summary>
        /// <param name="message">The response recieved from teh equipment</param>
        /// <returns>An interface implementation.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return DataCollectionConfigureResponse.CreateFrom(message);
        }

        /// <summary>Generates a new message with all the data from this request serialized into a raw message.</summary>
        /// <param name="contextKey">The context key to store inside the message routing key.</param>
        /// <returns>A valid <see cref="Message"/> with the data from this request inside.</returns>
        Message IRequest.ToMessage(Int32 contextKey)
        {
            // With 3 records the buffer is 34 + 3 * 8 = 58 bytes, since the fixed part is
            // 4+4+2+2+8+4+2+2+2+4 = 34.
            var reqData = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(reqData)))
            {
                writer.Write(DataCollectionConfigureRequest.RequestVersion);
                writer.Write(this.Configuration.NumberOfSamples);
                writer.Write(this.Configuration.MillisecondsBetweenSamples);
                writer.Write(this.Configuration.SamplesPerMillisecond);
                writer.Write(this.Configuration.Period);
                writer.Write(this.Configuration.SampleTrigger.Optional);
                writer.Write(this.Configuration.SampleTrigger.DataItem);
                writer.Write(this.Configuration.SampleTrigger.Index);
                writer.Write(this.Configuration.SampleTrigger.TriggerType);
                // The count is written before the records so that the reader can allocate before
                // it reads them.
                writer.Write(this.Configuration.Records_Length);
                for (int index = 0; index < this.Configuration.Records_Length; index++) 
                {
                    writer.Write(this.Configuration.Records[index].AdditionalInfo);
                    writer.Write(this.Configuration.Records[index].DataId);
                    writer.Write(this.Configuration.Records[index].Index);}
                
                // This confirms that the write sequence and getMessageDataSize agree byte for
                // byte.
                if (writer.BaseStream.Position != reqData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(
                new RoutingKey(
                    opcode: (Int32)Opcode.Sequence,
                    subcode: (int)SequenceSubcode.DataCollectionConfigure,
                    contextKey: contextKey),
                reqData);
        }

        /// <summary>The get message data size.</summary>
        /// <returns>The <see cref="int"/>.</returns>
        private Int32 getMessageDataSize()
        {
            // Every line here mirrors one write in ToMessage. Add a size line and a write
            // together, or serialization throws.
            int messageDataSize = 0;
            messageDataSize += sizeof(Int32); // Version
            messageDataSize += sizeof(UInt32); // NumberOfSamples
            // Only the width matters here. The comment allows either unit, but the layout is the
            // same two bytes either way.
            messageDataSize += sizeof(UInt16); // MillisecondsBetweenSamples OR MicrosecondsBetweenSamples
            messageDataSize += sizeof(UInt16); // SamplesPerMillisecond OR SamplesPerMicrosecond
            messageDataSize += sizeof(Double); // Period
            messageDataSize += sizeof(UInt32); // Optional
            messageDataSize += sizeof(UInt16); // DataItem
            messageDataSize += sizeof(UInt16); // Index
            messageDataSize += sizeof(UInt16); // TriggerType
            messageDataSize += sizeof(Int32); // Records Length
            for (int index = 0; index < Configuration.Records_Length; index++) {
                messageDataSize += sizeof(UInt32); // AdditionalInfo
                messageDataSize += sizeof(UInt16); // DataId
                messageDataSize += sizeof(UInt16); // Index
            }
            return messageDataSize;
        }
    }
}
