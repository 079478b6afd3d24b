namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    using System;
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>Returns data that has been collected.</summary>
    public sealed class DataCollectionGetSamplesRequest : IRequest<DataCollectionGetSamplesResponse>, IRequest
    {
        /// <summary>
        /// The version of this request.
        /// </summary>
        /// <remarks>
        /// This number should be at least the timestamp of last modification for this request.
        /// </remarks>
        internal static readonly int RequestVersion = -499952429;

        /// <summary>Prevents a default instance of the <see cref="DataCollectionGetSamplesRequest"/> class from being created.</summary>
        /// <remarks>Threads using this default constructor are exclusively responsible for populating all fields before accessing other members.</remarks>
        private DataCollectionGetSamplesRequest()
        {
        }
        
        /// <summary>Initializes a new instance of the <see cref="DataCollectionGetSamplesRequest"/> class.</summary>
        /// <param name="configuration">The configuration. The configuration to use.</param>
        /// <param name="firstSample">The first sample index to retrieve.</param>
        /// <param name="numberOfSamples">The number of samples to retrieve.</param>
        /// <param name="queued">The queued. Only valid if <paramref name="numberOfSamples"/> is 1. If false, returns the latest sample that was collected. If true, returns the next oldest sample that was collected and remove from cache once read.</param>
        public DataCollectionGetSamplesRequest(DataCollectionConfiguration configuration, UInt32 firstSample, UInt32 numberOfSamples, Boolean queued)
        {
            // The whole configuration is sent again with every sample request. It must not be
            // null, or serialization throws.
            this.Configuration = configuration;
            this.FirstSample = firstSample;
            this.NumberOfSamples = numberOfSamples;
            // The constructor does not enforce that Queued only matters when numberOfSamples is 1.
            this.Queued = queued;
        }

        /// <summary>Gets the configuration. The configuration to use.</summary>
        /// <value>The configuration. The configuration to use.</value>
        public DataCollectionConfiguration Configuration { get; internal set; } = new DataCollectionConfiguration();

        /// <summary>Gets the first sample index to retrieve.</summary>
        /// <value>The first sample index to retrieve.</value>
        public UInt32 FirstSample { get; internal set; }

        /// <summary>Gets the number of samples to retrieve.</summary>
        /// <value>The number of samples to retrieve.</value>
        public UInt32 NumberOfSamples { get; internal set; }

        /// <summary>Gets the queued. Only valid if <see cref="NumberOfSamples"/> is 1. If false, returns the latest sample that was collected. If true, returns the next oldest sample that was collected and remove from cache once read.</summary>
        /// <value>The queued. Only valid if <see cref="NumberOfSamples"/> is 1. If false, returns the latest sample that was collected. If true, returns the next oldest sample that was collected and remove from cache once read.</value>
        public Boolean Queued { get; internal set; }

        /// <summary>Generates a new instance of this request given the raw data of a message.</summary>
        /// <param name="message">The raw data, coming from a <see cref="Message"/>, to parse.</param>
        /// <returns>A valid request of this type, filled in with the given data.</returns>
        internal static DataCollectionGetSamplesRequest CreateFrom(Message message)
        {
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

            var returnValue = new DataCollectionGetSamplesRequest();
            
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != DataCollectionGetSamplesRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // The configuration block uses the same layout as DataCollectionConfigureRequest.
                // Any change there must be mirrored here.
                returnValue.Configuration.NumberOfSamples = reader.ReadUInt32();
                returnValue.Configuration.MillisecondsBetweenSamples = reader.ReadUInt16();
                returnValue.Configuration.SamplesPerMillisecond = reader.ReadUInt16();
                returnValue.Configuration.Period = reader.ReadDouble();
                returnValue.Configuration.SampleTrigger.Optional = reader.ReadUInt32();
                returnValue.Configuration.SampleTrigger.DataItem = reader.ReadUInt16();
                returnValue.Configuration.SampleTrigger.Index = reader.ReadUInt16();
                returnValue.Configuration.SampleTrigger.TriggerType = reader.ReadUInt16();
                
                returnValue.Configuration.Records = SerializationHelper.CreateArray<DataCollectionRecord>(
                    SerializationHelper.ReadArrayLength(reader, 1), 
                    () => new DataCollectionRecord());
                for (int index = 0; index < returnValue.Configuration.Records_Length; index++) 
                {
                    returnValue.Configuration.Records[index].AdditionalInfo = reader.ReadUInt32();
                    returnValue.Configuration.Records[index].DataId = reader.ReadUInt16();
                    returnValue.Configuration.Records[index].Index = reader.ReadUInt16();}
                // FirstSample and NumberOfSamples come after the variable-length records, so they
                // are only at a fixed offset once the record count is known.
                returnValue.FirstSample = reader.ReadUInt32();
                returnValue.NumberOfSamples = reader.ReadUInt32();
                
                // Any nonzero byte reads as true, while the writer only emits 0x00 or 0xFF.
                if (reader.ReadByte() == 0)
                {
                    returnValue.Queued = false;
                }
                else 
                {
                    returnValue.Queued = true;
                }
                
                // Each record adds 8 bytes. A count that does not match the bytes sent fails here
                // or at a read.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            
            return returnValue;
        }

        /// <summary>The create response strongly typed.</summary>
        /// <param name="message">The response recieved from the equipment.</param>
        /// <returns>The <see cref="DataCollectionGetSamplesResponse"/>.</returns>
        DataCollectionGetSamplesResponse IRequest<DataCollectionGetSamplesResponse>.CreateResponse(Message message)
        {
            return DataCollectionGetSamplesResponse.CreateFrom(message);
        }

        /// <summary>Creates an interface response from a message.</summary>
        /// <param name="message">The response recieved from teh equipment</param>
        /// <returns>An interface implementation.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return DataCollectionGetSamplesResponse.CreateFrom(message);
        }

        /// <summary>Generates a new message with all the data from this request serialized into a raw message.</summary>
        /// <param name="contextKey">The context key to store inside the message routing key.</param>
        /// <returns>A valid <see cref="Message"/> with the data from this request inside.</returns>
        Message IRequest.ToMessage(Int32 contextKey)
        {
            // The fixed part is 34 + 9 = 43 bytes, plus 8 per record. With 2 records that is 59
            // bytes.
            var reqData = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(reqData)))
            {
                writer.Write(DataCollectionGetSamplesRequest.RequestVersion);
                writer.Write(this.Configuration.NumberOfSamples);
                writer.Write(this.Configuration.MillisecondsBetweenSamples);
                writer.Write(this.Configuration.SamplesPerMillisecond);
                writer.Write(this.Configuration.Period);
                writer.Write(this.Configuration.SampleTrigger.Optional);
                writer.Write(this.Configuration.SampleTrigger.DataItem);
                writer.Write(this.Configuration.SampleTrigger.Index);
                writer.Write(this.Configuration.SampleTrigger.TriggerType);
                writer.Write(this.Configuration.Records_Length);
                for (int index = 0; index < this.Configuration.Records_Length; index++) 
                {
                    writer.Write(this.Configuration.Records[index].AdditionalInfo);
                    writer.Write(this.Configuration.Records[index].DataId);
                    writer.Write(this.Configuration.Records[index].Index);}
                writer.Write(this.FirstSample);
                writer.Write(this.NumberOfSamples);
                
                // True is written as 0xFF and false as 0x00. It takes one byte, matching the size
                // line for Queued.
                if (!this.Queued)
                {
                    writer.Write((byte)0x00);
                }
                else 
                {
                    writer.Write((byte)0xFF);
                }
                
                // This confirms the write sequence matched the computed size.
                if (writer.BaseStream.Position != reqData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(
                new RoutingKey(
                    opcode: (Int32)Opcode.Sequence,
                    subcode: (int)SequenceSubcode.DataCollectionGetSamples,
                    contextKey: contextKey),
                reqData);
        }

        /// <summary>The get message data size.</summary>
        /// <returns>The <see cref="int"/>.</returns>
        private Int32 getMessageDataSize()
        {
            // The lines mirror ToMessage in order. The trailing FirstSample, NumberOfSamples and
            // Queued come after the per-record loop.
            int messageDataSize = 0;
            messageDataSize += sizeof(Int32); // Version
            messageDataSize += sizeof(UInt32); // NumberOfSamples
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
            // These three trailing fields add 4 + 4 + 1 = 9 bytes.
            messageDataSize += sizeof(UInt32); // FirstSample
            messageDataSize += sizeof(UInt32); // NumberOfSamples
            messageDataSize += sizeof(byte); // Queued
            return messageDataSize;
        }
    }
}
