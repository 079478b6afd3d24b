/*
 * Converts a data collection setup, held in a DataCollectionConfiguration, to and from the payload
 * of a message with opcode 0x3 and subcode 0x37. ToMessage first gets the exact payload length
 * from getMessageDataSize. It then writes a version stamp, the sampling fields, the trigger
 * fields, a record count and eight bytes per record. CreateFrom checks the routing codes and the
 * stamp, then reads the same fields back in the same order. The write order, the read order and
 * the size sum must therefore change together.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System;
    using System.Linq;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    
    /// <summary>
    /// Configures data collection.
    /// </summary>
    public sealed class DataCollectionConfigureSmcAndDrivesRequest : IRequest<DataCollectionConfigureSmcAndDrivesResponse>
    {
        /// <summary>
        /// Written as the first four bytes of every payload and compared on read, so a payload with
        /// any other value is refused. The response class holds the same number.
        /// </summary>
        internal static readonly int RequestVersion = 42105311;
        
        /// <summary>
        /// The configuration of the controller.
        /// </summary>
        public DataCollectionConfiguration Configuration { get; internal set; } = new DataCollectionConfiguration();
        
        /// <summary>
        /// Used only by CreateFrom, which fills the Configuration instance created by the property
        /// initializer.
        /// </summary>
        private DataCollectionConfigureSmcAndDrivesRequest()
        {
        }
		
        /// <summary>
        /// Creates an instance of DataCollectionConfigureSmcAndDrivesRequest
        /// </summary>
        /// <param name="configuration">The configuration of the controller.</param>
        public DataCollectionConfigureSmcAndDrivesRequest(DataCollectionConfiguration configuration)
        {
            // The reference is stored as given; a null configuration makes ToMessage throw a
            // NullReferenceException when getMessageDataSize reads Records_Length.
            this.Configuration = configuration;
        }
        
        /// <summary>
        /// A null message, a wrong opcode, a wrong subcode or a wrong version stamp each raise the
        /// matching ExceptionResolver exception before any field is set.
        /// </summary>
        internal static DataCollectionConfigureSmcAndDrivesRequest CreateFrom(Message message)
        {
            if (message == null) { throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven(); }
            if (message.RoutingKey.Opcode != 0x3) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
            if (message.RoutingKey.Subcode != 0x37) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }
    
            DataCollectionConfigureSmcAndDrivesRequest @object = new DataCollectionConfigureSmcAndDrivesRequest();
            // BinaryReader reads little-endian values, as BinaryWriter writes them in ToMessage; a
            // payload that ends early makes a read throw EndOfStreamException.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int requestVersion = reader.ReadInt32();
                if (requestVersion != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }
                @object.Configuration.NumberOfSamples = reader.ReadUInt32();
                @object.Configuration.MillisecondsBetweenSamples = reader.ReadUInt16();
                @object.Configuration.SamplesPerMillisecond = reader.ReadUInt16();
                @object.Configuration.Period = reader.ReadDouble();
                @object.Configuration.SampleTrigger.Optional = reader.ReadUInt32();
                @object.Configuration.SampleTrigger.DataItem = reader.ReadUInt16();
                @object.Configuration.SampleTrigger.Index = reader.ReadUInt16();
                @object.Configuration.SampleTrigger.TriggerType = reader.ReadUInt16();
                // The record count follows the trigger fields in the stream; the factory lambda
                // supplies the DataCollectionRecord instances that the loop below fills.
                @object.Configuration.Records = SerializationHelper.CreateArray<DataCollectionRecord>(SerializationHelper.ReadArrayLength(reader, 1), () => {return new DataCollectionRecord();});
                for (int index = 0; index < @object.Configuration.Records_Length; index++)
                {
                    @object.Configuration.Records[index].AdditionalInfo = reader.ReadUInt32();
                    @object.Configuration.Records[index].DataId = reader.ReadUInt16();
                    @object.Configuration.Records[index].Index = reader.ReadUInt16();
                }
                // Rejects bytes left after the last record, so a count that disagrees with the
                // payload length is reported rather than ignored.
                if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
            }
            return @object;
        }
        
        #region IRequest Interface Methods
        /// <summary>
        /// The generic and non-generic CreateResponse both parse the reply with the response
        /// class's CreateFrom.
        /// </summary>
        DataCollectionConfigureSmcAndDrivesResponse IRequest<DataCollectionConfigureSmcAndDrivesResponse>.CreateResponse(Message message)
        {
            return DataCollectionConfigureSmcAndDrivesResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message)
        {
            return DataCollectionConfigureSmcAndDrivesResponse.CreateFrom(message);
        }
        /// <summary>
        /// A MemoryStream wrapped around a fixed byte array cannot grow, so writing more than
        /// getMessageDataSize predicted throws NotSupportedException. Writing less is caught by the
        /// position check below.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] buffer = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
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
                    writer.Write(this.Configuration.Records[index].Index);
                }
                if (writer.BaseStream.Position != buffer.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
            }
            
            // The routing codes match those CreateFrom checks, and contextKey goes into the
            // routing key unchanged.
            return new Message(new RoutingKey(0x3, 0x37, contextKey), buffer);
        }
        #endregion
        
        #region Malloc Helper Methods
        /// <summary>
        /// Gives 34 fixed bytes plus 8 per record; for example, 3 records give 34 + 3 × 8 = 58
        /// bytes. A new field needs its width added here as well as in ToMessage and CreateFrom.
        /// </summary>
        private int getMessageDataSize()
        {
            int messageSize = 4; //RequestVersion
            messageSize += 4; //Configuration.NumberOfSamples
            messageSize += 2; //Configuration.MillisecondsBetweenSamples
            messageSize += 2; //Configuration.SamplesPerMillisecond
            messageSize += 8; //Configuration.Period
            messageSize += 4; //Configuration.SampleTrigger.Optional
            messageSize += 2; //Configuration.SampleTrigger.DataItem
            messageSize += 2; //Configuration.SampleTrigger.Index
            messageSize += 2; //Configuration.SampleTrigger.TriggerType
            messageSize += 4; //Configuration.Records
            for (int index = 0; index < this.Configuration.Records_Length; index++)
            {
                messageSize += 4; //Configuration.Records[index].AdditionalInfo
                messageSize += 2; //Configuration.Records[index].DataId
                messageSize += 2; //Configuration.Records[index].Index
            }
            return messageSize;
        }
        #endregion
    }
}
