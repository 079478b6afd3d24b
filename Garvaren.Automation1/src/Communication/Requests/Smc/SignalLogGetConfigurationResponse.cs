/*
 * Returns the signal log configuration in a Smc/SignalLogGetConfiguration reply and converts it to
 * and from binary. The body is the version stamp, two one-byte flags, five 4-byte fields and a
 * length-prefixed list of 8-byte records. ToMessage writes these into a buffer sized by
 * getMessageDataSize, which walks the same record list. CreateFrom reads them back, in the same
 * order, into the Configuration created by the property initializer.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class SignalLogGetConfigurationResponse : IResponse
    {
        public SignalLogGetConfigurationResponse(SignalLogConfiguration configuration)
        {
            Configuration = configuration;
        }
        
        /// <summary>
        /// CreateFrom goes through the private constructor and so fills this default instance in
        /// place. The public constructor replaces it with the caller's object.
        /// </summary>
        public SignalLogConfiguration Configuration { get; internal set; } = new SignalLogConfiguration();
        
        internal static SignalLogGetConfigurationResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.SignalLogGetConfiguration)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            var result = new SignalLogGetConfigurationResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any nonzero byte reads as true, while ToMessage writes 0 or 255, so both
                // directions agree on the flag.
                if (reader.ReadByte() == 0)
                {
                    result.Configuration.Enabled = false;
                }
                else
                {
                    result.Configuration.Enabled = true;
                }

                if (reader.ReadByte() == 0)
                {
                    result.Configuration.Timestamped = false;
                }
                else
                {
                    result.Configuration.Timestamped = true;
                }
                
                // These five fields must be read in the order ToMessage writes them: axis mask,
                // task mask, record count, sample count, sample period.
                result.Configuration.AxisMask = reader.ReadUInt32();
                result.Configuration.TaskMask = reader.ReadUInt32();
                result.Configuration.NumberOfRecords = reader.ReadUInt32();
                result.Configuration.NumberOfSamples = reader.ReadUInt32();
                result.Configuration.SamplePeriodMsec = reader.ReadUInt32();
                // The length prefix creates that many empty records. The loop then fills each one
                // with its 4-byte additional info and two 2-byte fields, which is 8 bytes per
                // record.
                result.Configuration.Records = SerializationHelper.CreateArray<DataCollectionRecord>(SerializationHelper.ReadArrayLength(reader, 1), () => { return new DataCollectionRecord(); });
                for (var record_index = 0; record_index < result.Configuration.Records_Length; ++record_index)
                {
                    result.Configuration.Records[record_index].AdditionalInfo = reader.ReadUInt32();
                    result.Configuration.Records[record_index].DataId = reader.ReadUInt16();
                    result.Configuration.Records[record_index].Index = reader.ReadUInt16();
                }

                // Rejects a body with bytes after the last record, for example one whose length
                // prefix is smaller than the number of records actually sent.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        private SignalLogGetConfigurationResponse()
        {
        }

        internal static readonly int RequestVersion = 573237784;
        
        Message IResponse.ToMessage(int contextKey)
        {
            var messageDataSize = getMessageDataSize();
            var result = new byte[messageDataSize];
            using (var writer = new BinaryWriter(new MemoryStream(result)))
            {
                writer.Write(RequestVersion);
                // False is written as 0 and true as 255, each as a single byte.
                if (!this.Configuration.Enabled)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                if (!this.Configuration.Timestamped)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                writer.Write(this.Configuration.AxisMask);
                writer.Write(this.Configuration.TaskMask);
                // NumberOfRecords is written as its own field, apart from the record list's length
                // prefix written after SamplePeriodMsec. Neither method compares the two.
                writer.Write(this.Configuration.NumberOfRecords);
                writer.Write(this.Configuration.NumberOfSamples);
                writer.Write(this.Configuration.SamplePeriodMsec);
                // Length prefix that CreateFrom reads back to size Records.
                writer.Write(this.Configuration.Records_Length);
                for (var record_index = 0; record_index < this.Configuration.Records_Length; ++record_index)
                {
                    writer.Write(this.Configuration.Records[record_index].AdditionalInfo);
                    writer.Write(this.Configuration.Records[record_index].DataId);
                    writer.Write(this.Configuration.Records[record_index].Index);
                }

                if(writer.BaseStream.Position != result.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.SignalLogGetConfiguration, contextKey), result);
        }
        
        private int getMessageDataSize()
        {
            // The fixed part is 4 + 1 + 1 + 5 × 4 + 4 = 30 bytes, and each record adds 4 + 2 + 2 =
            // 8. Two records give 46 bytes.
            var result = 4; // version
            result += 1; // enabled
            result += 1; // timestamped
            result += 4; // axisMask
            result += 4; // taskMask
            result += 4; // numberOfRecords
            result += 4; // numberOfSamples
            result += 4; // samplePeriodMsec
            result += 4; // records_length
            for (var record_index = 0; record_index < Configuration.Records_Length; ++record_index)
            {
               result += 4; // additionalInfo
               result += 2; // dataId
               result += 2; // index
            }

            return result;
        }
    }
}
