namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System;
    using System.Linq;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    
    /// <summary>
    /// Gets raw samples from the most recent data collection export.
    /// </summary>
    public sealed class DataCollectionGetRawSamplesRequest : IRequest<DataCollectionGetRawSamplesResponse>
    {
        /// <summary>
        /// The same value appears in DataCollectionGetRawSamplesResponse. Both sides compare it, so
        /// it must be changed in both places.
        /// </summary>
        internal static readonly int RequestVersion = 1513453587;
        
        private DataCollectionGetRawSamplesRequest()
        {
        }
		
        /// <summary>
        /// Creates an instance of DataCollectionGetRawSamplesRequest
        /// </summary>
        /// <param name="firstSample">Index of the first sample to retrieve.</param>
        /// <param name="numberOfSamples">Number of samples to retrieve.</param>
        /// <param name="queued">True indicates retrieving samples after the most recent data collection, or False indicates reading samples while data collection is still in progress.</param>
        public DataCollectionGetRawSamplesRequest(
            uint firstSample,
            uint numberOfSamples,
            bool queued)
        {
            this.FirstSample = firstSample;
            this.NumberOfSamples = numberOfSamples;
            this.Queued = queued;
        }
        
        /// <summary>
        /// Index of the first sample to retrieve.
        /// </summary>
        public uint FirstSample { get; internal set; }
        
        /// <summary>
        /// Number of samples to retrieve.
        /// </summary>
        public uint NumberOfSamples { get; internal set; }
        
        /// <summary>
        /// True indicates retrieving samples after the most recent data collection, or False indicates reading samples while data collection is still in progress.
        /// </summary>
        public bool Queued { get; internal set; }
        
        /// <summary>
        /// Payload layout is version, first sample, count and one flag byte, 13 bytes in all.
        /// </summary>
        internal static DataCollectionGetRawSamplesRequest CreateFrom(Message message)
        {
            if (message == null) { throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven(); }
            if (message.RoutingKey.Opcode != 0x3) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
            if (message.RoutingKey.Subcode != 0x38) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }
    
            DataCollectionGetRawSamplesRequest @object = new DataCollectionGetRawSamplesRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int requestVersion = reader.ReadInt32();
                if (requestVersion != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }
                @object.FirstSample = reader.ReadUInt32();
                @object.NumberOfSamples = reader.ReadUInt32();
                // Only 0 decodes as false. Any other byte value decodes as true, which tolerates
                // senders that use 1 instead of 0xFF.
                if (reader.ReadByte() == 0x0)
                {
                    @object.Queued = false;
                }
                else
                {
                    @object.Queued = true;
                }
                if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
            }
            return @object;
        }
        
        #region IRequest Interface Methods
        DataCollectionGetRawSamplesResponse IRequest<DataCollectionGetRawSamplesResponse>.CreateResponse(Message message)
        {
            return DataCollectionGetRawSamplesResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message)
        {
            return DataCollectionGetRawSamplesResponse.CreateFrom(message);
        }
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] buffer = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.FirstSample);
                writer.Write(this.NumberOfSamples);
                // True is encoded as 0xFF and false as 0. Readers treat any nonzero byte as true.
                if (this.Queued == false)
                {
                    writer.Write(((byte)(0x0)));
                }
                else
                {
                    writer.Write(((byte)(0xFF)));
                }
                if (writer.BaseStream.Position != buffer.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
            }
            
            return new Message(new RoutingKey(0x3, 0x38, contextKey), buffer);
        }
        #endregion
        
        #region Malloc Helper Methods
        /// <summary>
        /// 4 + 4 + 4 + 1 = 13 bytes. The bool takes one byte, matching the single byte written by
        /// ToMessage.
        /// </summary>
        private int getMessageDataSize()
        {
            int messageSize = 4; //RequestVersion
            messageSize += 4; //FirstSample
            messageSize += 4; //NumberOfSamples
            messageSize += 1; //Queued
            return messageSize;
        }
        #endregion
    }
}
