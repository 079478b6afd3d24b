/*
 * Carries an array of double samples as a reply in a message with opcode 0x3 and subcode 0x38. The
 * payload is a four-byte version stamp, a four-byte count and eight bytes per sample. ToMessage
 * writes these into a buffer sized by getMessageDataSize, and CreateFrom reads them back in the
 * same order and requires the whole payload to be consumed.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    
    public sealed class DataCollectionGetRawSamplesResponse : IResponse
    {
        /// <summary>
        /// Compared with the first four bytes of a received payload; any other value is refused.
        /// </summary>
        internal static readonly int RequestVersion = 1513453587;
        
        /// <summary>
        /// Array of samples.
        /// </summary>
        public double[] DataPoints { get; internal set; } = new double[0];
        
        /// <summary>
        /// Lets CreateFrom start from the default empty array, which it replaces with one sized
        /// from the payload.
        /// </summary>
        private DataCollectionGetRawSamplesResponse()
        {
        }
		
        /// <summary>
        /// Creates an instance of DataCollectionGetRawSamplesResponse
        /// </summary>
        /// <param name="dataPoints">Array of samples.</param>
        public DataCollectionGetRawSamplesResponse(double[] dataPoints)
        {
            // The array reference is stored as given. A null array makes ToMessage throw a
            // NullReferenceException through DataPoints_Length.
            this.DataPoints = dataPoints;
        }
        
        internal int DataPoints_Length { get { return this.DataPoints.Length; } }
        
        internal static DataCollectionGetRawSamplesResponse CreateFrom(Message message)
        {
            if (message == null) { throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven(); }
            if (message.RoutingKey.Opcode != 0x3) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
            if (message.RoutingKey.Subcode != 0x38) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }
    
            DataCollectionGetRawSamplesResponse @object = new DataCollectionGetRawSamplesResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int requestVersion = reader.ReadInt32();
                if (requestVersion != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }
                // The count read from the payload sizes the array before DeserializeArray fills
                // each slot with one ReadDouble call.
                @object.DataPoints = SerializationHelper.CreateArray<double>(SerializationHelper.ReadArrayLength(reader, 8), () => {return default(double);});
                SerializationHelper.DeserializeArray<double>(@object.DataPoints, () => {return reader.ReadDouble();});
                // Bytes beyond count × 8 raise InvalidDataException; a payload shorter than that
                // makes ReadDouble throw EndOfStreamException first.
                if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
            }
            return @object;
        }
        
        #region IResponse Interface Methods
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] buffer = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.DataPoints_Length);
                SerializationHelper.SerializeArray<double>(this.DataPoints, (serialize_value) => {writer.Write(serialize_value);}
);
                if (writer.BaseStream.Position != buffer.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
            }
            
            return new Message(new RoutingKey(0x3, 0x38, contextKey), buffer);
        }
        #endregion
        
        #region Malloc Helper Methods
        private int getMessageDataSize()
        {
            int messageSize = 4; //RequestVersion
            messageSize += 4; //DataPoints
            // For 10 samples the payload is 4 + 4 + 8 × 10 = 88 bytes; the default empty array
            // gives 8.
            messageSize += (8 * this.DataPoints_Length); //DataPoints
            return messageSize;
        }
        #endregion
    }
}
