/*
 * Converts a request carrying white-noise frequency-response parameters for one axis to and from a
 * binary Message routed by opcode 0x06 and subcode 0x20. getMessageDataSize fixes the buffer
 * length, ToMessage writes the version value followed by every field in a set order, and
 * CreateFrom reads that order back while checking routing codes, version and total length. The
 * layout matches the multisine request except that the eight-byte count field is NumAverages.
 */
using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Serialization and Deserialization code for AppFrequencyResponseTriggerWhiteNoiseRequest
    /// </summary>
    public sealed partial class AppFrequencyResponseTriggerWhiteNoiseRequest : IRequest<AppFrequencyResponseTriggerWhiteNoiseResponse>
    {
        /// <summary>
        /// Lets CreateFrom build an empty instance and then set each property from the buffer in
        /// turn.
        /// </summary>
        private AppFrequencyResponseTriggerWhiteNoiseRequest() { }

        /// <summary>
        /// Serialization and Deserialization code for AppFrequencyResponseTriggerWhiteNoiseRequest
        /// </summary>
        public AppFrequencyResponseTriggerWhiteNoiseRequest(UInt32 axis, String mdkFilePath, Double startFrequency, Double endFrequency, Int64 numAverages, Double maxCurrentPercentage, UInt32 measurementType, Boolean enableMotion, Double travelDistance, Double travelSpeed)
        {
            Axis = axis;
            // Stored through the string setter as UTF-8 bytes; passing null makes
            // Encoding.UTF8.GetBytes throw ArgumentNullException.
            MdkFilePath_String = mdkFilePath;
            StartFrequency = startFrequency;
            EndFrequency = endFrequency;
            NumAverages = numAverages;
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
        /// Keeps the path as the UTF-8 bytes that are sent; the empty default gives a length of 0
        /// instead of a null reference when nothing was assigned.
        /// </summary>
        internal Byte[] MdkFilePath { get; set; } = new Byte[0];

        /// <summary>
        /// A byte count, not a character count, so a path with non-ASCII characters is longer here
        /// than its string length.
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
        /// Number of averages.
        /// </summary>
        public Int64 NumAverages { get; internal set; }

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

    public sealed partial class AppFrequencyResponseTriggerWhiteNoiseRequest : IRequest<AppFrequencyResponseTriggerWhiteNoiseResponse>
    {
        #region Serializer

        /// <summary>
        /// An identifier that is used to help identifying serious incompatibilities in a request.
        /// This typically does not change.
        /// </summary>
        internal static readonly int RequestVersion = 585353229;

        /// <summary>
        /// Given a message, return an object that represents the full request.
        /// </summary>
        internal static AppFrequencyResponseTriggerWhiteNoiseRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 0x06)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 0x20)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var output = new AppFrequencyResponseTriggerWhiteNoiseRequest();

            using (var binReader = new BinaryReader((Stream)new MemoryStream(message.Data)))
            {
                // Reading and comparing the version before any field means a buffer from a
                // different layout is rejected rather than misread.
                if (binReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                output.Axis = binReader.ReadUInt32();
                // Uses the Int32 length prefix written by ToMessage to allocate a zeroed byte
                // array, filled by the following line one byte per element.
                output.MdkFilePath = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(binReader, 1), () => (Byte)0);
                SerializationHelper.DeserializeArray(output.MdkFilePath, () => binReader.ReadByte());
                output.StartFrequency = binReader.ReadDouble();
                output.EndFrequency = binReader.ReadDouble();
                output.NumAverages = binReader.ReadInt64();
                output.MaxCurrentPercentage = binReader.ReadDouble();
                output.MeasurementType = binReader.ReadUInt32();
                // Only a zero byte means false; every other value, not just the 255 written by
                // ToMessage, gives true.
                if (binReader.ReadByte() == 0) {
                    output.EnableMotion = false;
                } else {
                    output.EnableMotion = true;
                }

                output.TravelDistance = binReader.ReadDouble();
                output.TravelSpeed = binReader.ReadDouble();

                // A longer buffer fails here; a shorter one has already made BinaryReader throw
                // EndOfStreamException.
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
        AppFrequencyResponseTriggerWhiteNoiseResponse IRequest<AppFrequencyResponseTriggerWhiteNoiseResponse>.CreateResponse(Message message)
        {
            // The response's CreateFrom demands opcode 0x06, subcode 0x20 and the same version
            // value as this request.
            return AppFrequencyResponseTriggerWhiteNoiseResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from the given message.
        /// </summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return AppFrequencyResponseTriggerWhiteNoiseResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes the request and returns a new message.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is allocated at its exact size and the MemoryStream over it cannot
            // expand, so overrunning it throws and underfilling it is caught by the position
            // check.
            var dataSize = getMessageDataSize();
            var data = new byte[dataSize];

            using (var binWriter = new BinaryWriter((Stream)new MemoryStream(data)))
            {
                // Field order here must match CreateFrom exactly, as nothing in the format labels
                // the fields.
                binWriter.Write(RequestVersion);
                binWriter.Write(Axis);
                // Writing the length first lets CreateFrom know how many path bytes follow.
                binWriter.Write(MdkFilePath_Length);
                SerializationHelper.SerializeArray(MdkFilePath, serialize_value => binWriter.Write(serialize_value));
                binWriter.Write(StartFrequency);
                binWriter.Write(EndFrequency);
                binWriter.Write(NumAverages);
                binWriter.Write(MaxCurrentPercentage);
                binWriter.Write(MeasurementType);
                // Each boolean is one byte: 0 when false, 255 when true.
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

                // Fails when these writes and getMessageDataSize disagree, for instance after one
                // is edited without the other.
                if (binWriter.BaseStream.Position != dataSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Subcode 0x20 must stay in step with the checks in CreateFrom and in the response;
            // contextKey is passed through untouched.
            return new Message(new RoutingKey(0x06, 0x20, contextKey), data);
        }

        /// <summary>
        /// Returns the total number of bytes required to serialize this object and all parent objects.
        /// </summary>
        private int getMessageDataSize()
        {
            // Adds the width of each field in write order; an empty path gives 4 + 4 + 4 + 0 + 8 +
            // 8 + 8 + 8 + 4 + 1 + 8 + 8 = 65 bytes, and each path byte adds one.
            var size = RequestVersion.SizeOf();

            size += Axis.SizeOf();
            // The 4 covers the Int32 length prefix; the rest is one per UTF-8 byte of the path.
            size += 4 + MdkFilePath_Length;
            size += StartFrequency.SizeOf();
            size += EndFrequency.SizeOf();
            size += NumAverages.SizeOf();
            size += MaxCurrentPercentage.SizeOf();
            size += MeasurementType.SizeOf();
            // One byte for EnableMotion, the single Byte that ToMessage writes for it.
            size += sizeof(Byte);
            size += TravelDistance.SizeOf();
            size += TravelSpeed.SizeOf();

            return size;
        }

        #endregion
    }
}
