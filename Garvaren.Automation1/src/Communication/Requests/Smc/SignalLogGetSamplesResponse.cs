/*
 * Returns signal log sample values as a length-prefixed array of doubles in a
 * Smc/SignalLogGetSamples reply. ToMessage writes the version stamp, the length and each value
 * into a buffer sized by getMessageDataSize. CreateFrom reads them back in the same order and
 * rejects leftover bytes. The stamp holds the same value as the request's, so both halves are
 * checked against one number.
 */
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class SignalLogGetSamplesResponse : IResponse
    {
        public SignalLogGetSamplesResponse(double[] dataPoints)
        {
            DataPoints = dataPoints;
        }
        
        /// <summary>
        /// Starts empty, and CreateFrom replaces it through the private constructor. The public
        /// constructor stores the caller's array reference.
        /// </summary>
        public double[] DataPoints { get; internal set; } = new double[0];
        
        // Used to write array lengths
        internal int DataPoints_Length { get{ return DataPoints.Length; } }
        
        internal static SignalLogGetSamplesResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.SignalLogGetSamples)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            var result = new SignalLogGetSamplesResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The length prefix written by ToMessage sizes the array, and DeserializeArray
                // fills it with one 8-byte double per point.
                result.DataPoints = SerializationHelper.CreateArray<double>(SerializationHelper.ReadArrayLength(reader, 8), () => { return default(double); });
                SerializationHelper.DeserializeArray(result.DataPoints, () =>
                {
                    return reader.ReadDouble();
                });

                // Bytes left after the last point mean the length prefix and the body disagree, so
                // decoding fails.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        private SignalLogGetSamplesResponse()
        {
        }
        
        internal static readonly int RequestVersion = 291123527;
        
        Message IResponse.ToMessage(int contextKey)
        {
            var messageDataSize = getMessageDataSize();
            var result = new byte[messageDataSize];
            using (var writer = new BinaryWriter(new MemoryStream(result)))
            {
                writer.Write(RequestVersion);
                // Length prefix that CreateFrom reads back to size DataPoints.
                writer.Write(this.DataPoints_Length);
                SerializationHelper.SerializeArray(this.DataPoints, serialize_value =>
                {
                    writer.Write(serialize_value);
                });

                if(writer.BaseStream.Position != result.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.SignalLogGetSamples, contextKey), result);
        }
        
        private int getMessageDataSize()
        {
            // 8 bytes for the version and length prefix plus 8 per point. Five points give 8 + 40
            // = 48 bytes, and an empty array gives 8.
            return unchecked((int)(4 // version
                             + 4 // dataPoints_length
                             )) + (sizeof(double)*(DataPoints_Length));
        }
    }
}
