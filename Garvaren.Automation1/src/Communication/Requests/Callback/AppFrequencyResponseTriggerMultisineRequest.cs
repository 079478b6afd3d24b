/*
 * Converts a request carrying multisine frequency-response parameters for one axis to and from a
 * binary Message routed by opcode 0x06 and subcode 0x1F. ToMessage sizes a byte array with
 * getMessageDataSize, writes the version value and then each field in a fixed order, and
 * CreateFrom reads them back in that same order, so those three members must change together. The
 * reply is decoded by the paired response type, whose CreateFrom checks the same routing codes and
 * version value.
 */
using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Serialization and Deserialization code for AppFrequencyResponseTriggerMultisineRequest
    /// </summary>
    public sealed partial class AppFrequencyResponseTriggerMultisineRequest : IRequest<AppFrequencyResponseTriggerMultisineResponse>
    {
        /// <summary>
        /// Used only by CreateFrom, which starts from an empty object and assigns each property as
        /// it is read from the buffer.
        /// </summary>
        private AppFrequencyResponseTriggerMultisineRequest() { }

        /// <summary>
        /// Serialization and Deserialization code for AppFrequencyResponseTriggerMultisineRequest
        /// </summary>
        public AppFrequencyResponseTriggerMultisineRequest(UInt32 axis, String mdkFilePath, Double startFrequency, Double endFrequency, Int64 numPeriods, Double maxCurrentPercentage, UInt32 measurementType, Boolean enableMotion, Double travelDistance, Double travelSpeed)
        {
            Axis = axis;
            // Goes through the string setter, which stores UTF-8 bytes; a null path makes
            // Encoding.UTF8.GetBytes throw ArgumentNullException.
            MdkFilePath_String = mdkFilePath;
            StartFrequency = startFrequency;
            EndFrequency = endFrequency;
            NumPeriods = numPeriods;
            MaxCurrentPercentage = maxCurrentPercentage;
            MeasurementType = measurementType;
            EnableMotion = enableMotion;
            TravelDistance = travelDistance;
            TravelSpeed = travelSpeed;
        }

        #region Serialization

        /// <summary>
        /// Axis name.
        /// </summary>
        public UInt32 Axis { get; internal set; }

        /// <summary>
        /// The path travels on the wire as these raw UTF-8 bytes; starting with an empty array
        /// means the length and size calculations see 0 rather than null when no path was set.
        /// </summary>
        internal Byte[] MdkFilePath { get; set; } = new Byte[0];

        /// <summary>
        /// Counts bytes, not characters: a path of four ASCII characters plus one character that
        /// takes two bytes in UTF-8 has length 6.
        /// </summary>
        internal int MdkFilePath_Length { get { return MdkFilePath.Length; } }

        /// <summary>
        /// MDK file path.
        /// </summary>
        public String MdkFilePath_String { get { return Encoding.UTF8.GetString(MdkFilePath); } internal set { MdkFilePath = Encoding.UTF8.GetBytes(value); } }

        /// <summary>
        /// Start frequency.
        /// </summary>
        public Double StartFrequency { get; internal set; }

        /// <summary>
        /// End frequency.
        /// </summary>
        public Double EndFrequency { get; internal set; }

        /// <summary>
        /// Number of periods.
        /// </summary>
        public Int64 NumPeriods { get; internal set; }

        /// <summary>
        /// Max current percentage.
        /// </summary>
        public Double MaxCurrentPercentage { get; internal set; }

        /// <summary>
        /// Measurement type.
        /// </summary>
        public UInt32 MeasurementType { get; internal set; }

        /// <summary>
        /// Enable motion.
        /// </summary>
        public Boolean EnableMotion { get; internal set; }

        /// <summary>
        /// Travel distance.
        /// </summary>
        public Double TravelDistance { get; internal set; }

        /// <summary>
        /// Travel speed.
        /// </summary>
        public Double TravelSpeed { get; internal set; }

        #endregion
    }

    public sealed partial class AppFrequencyResponseTriggerMultisineRequest : IRequest<AppFrequencyResponseTriggerMultisineResponse>
    {
        #region Serializer

        /// <summary>
        /// An identifier that is used to help identifying serious incompatibilities in a request.
        /// This typically does not change.
        /// </summary>
        internal static readonly int RequestVersion = 1288283781;

        /// <summary>
        /// Given a message, return an object that represents the full request.
        /// </summary>
        internal static AppFrequencyResponseTriggerMultisineRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 0x06)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 0x1F)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var output = new AppFrequencyResponseTriggerMultisineRequest();

            using (var binReader = new BinaryReader((Stream)new MemoryStream(message.Data)))
            {
                // The version value occupies the first four bytes, and checking it before any
                // field stops a buffer with a different layout from being read into the wrong
                // fields.
                if (binReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                output.Axis = binReader.ReadUInt32();
                // Reads the length prefix that ToMessage wrote and allocates a zeroed byte array
                // of that size, which the next line fills one byte at a time.
                output.MdkFilePath = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(binReader, 1), () => (Byte)0);
                SerializationHelper.DeserializeArray(output.MdkFilePath, () => binReader.ReadByte());
                output.StartFrequency = binReader.ReadDouble();
                output.EndFrequency = binReader.ReadDouble();
                output.NumPeriods = binReader.ReadInt64();
                output.MaxCurrentPercentage = binReader.ReadDouble();
                output.MeasurementType = binReader.ReadUInt32();
                // Any nonzero byte decodes as true, so a sender writing 1 instead of the 255 that
                // ToMessage writes is still read correctly.
                if (binReader.ReadByte() == 0) {
                    output.EnableMotion = false;
                } else {
                    output.EnableMotion = true;
                }

                output.TravelDistance = binReader.ReadDouble();
                output.TravelSpeed = binReader.ReadDouble();

                // Rejects trailing bytes; a buffer that is too short has already failed above,
                // because BinaryReader throws EndOfStreamException.
                if (binReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return output;
        }

        /// <summary>
        /// Creates a response from the given message.
        /// </summary>
        AppFrequencyResponseTriggerMultisineResponse IRequest<AppFrequencyResponseTriggerMultisineResponse>.CreateResponse(Message message)
        {
            // The response type accepts only opcode 0x06, subcode 0x1F and the same version value
            // that this request sends.
            return AppFrequencyResponseTriggerMultisineResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from the given message.
        /// </summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return AppFrequencyResponseTriggerMultisineResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes the request and returns a new message.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // The array has its exact final size and the MemoryStream over it cannot grow, so
            // writing too many bytes throws and writing too few is caught by the position check
            // below.
            var dataSize = getMessageDataSize();
            var data = new byte[dataSize];

            using (var binWriter = new BinaryWriter((Stream)new MemoryStream(data)))
            {
                // The format has no field tags, so this write order must match the read order in
                // CreateFrom field for field.
                binWriter.Write(RequestVersion);
                binWriter.Write(Axis);
                // The byte count goes before the bytes so CreateFrom knows how many to read back.
                binWriter.Write(MdkFilePath_Length);
                SerializationHelper.SerializeArray(MdkFilePath, serialize_value => binWriter.Write(serialize_value));
                binWriter.Write(StartFrequency);
                binWriter.Write(EndFrequency);
                binWriter.Write(NumPeriods);
                binWriter.Write(MaxCurrentPercentage);
                binWriter.Write(MeasurementType);
                // Booleans take one byte on the wire: 0 for false and 255 for true.
                if (EnableMotion == false)
                {
                    binWriter.Write((Byte)0);
                }
                else
                {
                    binWriter.Write((Byte)255);
                }
                binWriter.Write(TravelDistance);
                binWriter.Write(TravelSpeed);

                // Catches a mismatch between these writes and getMessageDataSize, such as a field
                // added to one but not the other.
                if (binWriter.BaseStream.Position != dataSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The contextKey is carried in the routing key unchanged; the opcode and subcode must
            // equal those checked in CreateFrom and in the response.
            return new Message(new RoutingKey(0x06, 0x1F, contextKey), data);
        }

        /// <summary>
        /// Returns the total number of bytes required to serialize this object and all parent objects.
        /// </summary>
        private int getMessageDataSize()
        {
            // Sums each field's width in write order; with a five-byte path the writes come to 4 +
            // 4 + 4 + 5 + 8 + 8 + 8 + 8 + 4 + 1 + 8 + 8 = 70 bytes, which this total must equal.
            var size = RequestVersion.SizeOf();

            size += Axis.SizeOf();
            // Four bytes for the Int32 length prefix plus one per UTF-8 byte of the path.
            size += 4 + MdkFilePath_Length;
            size += StartFrequency.SizeOf();
            size += EndFrequency.SizeOf();
            size += NumPeriods.SizeOf();
            size += MaxCurrentPercentage.SizeOf();
            size += MeasurementType.SizeOf();
            // EnableMotion is counted as one byte, matching the single Byte that ToMessage writes
            // for it.
            size += sizeof(Byte);
            size += TravelDistance.SizeOf();
            size += TravelSpeed.SizeOf();

            return size;
        }

        #endregion
    }
}
