/*
 * Serializes a request and deserializes it again, whose fields are an axis number, a file path,
 * start and end frequencies, a division count, an amplitude, a measurement type, a motion flag,
 * and a travel distance and speed. It travels inside a Message routed by the Callback opcode and
 * the AppFrequencyResponseTriggerSinusoid subcode. ToMessage sizes a buffer with
 * getMessageDataSize, writes RequestVersion and then each field in a fixed order, and CreateFrom
 * reads the same fields back in that same order, so the two methods and the size sum must change
 * together. The path is held and sent as a length-prefixed UTF-8 byte array, while the public side
 * sees a string. Replies are decoded through
 * AppFrequencyResponseTriggerSinusoidResponse.CreateFrom.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    public sealed class AppFrequencyResponseTriggerSinusoidRequest : IRequest<AppFrequencyResponseTriggerSinusoidResponse>
    {
        /// <summary>
        /// Private and parameterless so that CreateFrom can start from an empty instance and fill
        /// its properties through their internal setters.
        /// </summary>
        private AppFrequencyResponseTriggerSinusoidRequest()
        {
        }
        
        /// <summary>Creates an instance of AppFrequencyResponseTriggerSinusoidRequest.</summary>
        public AppFrequencyResponseTriggerSinusoidRequest(uint axis, string mdkFilePath, double startFrequency, double endFrequency, long numDivisions, double amplitude, uint measurementType, bool enableMotion, double travelDistance, double travelSpeed)
        {
            Axis = axis;
            // Goes through the string setter, which stores the UTF-8 bytes at once; a null path
            // makes Encoding.GetBytes throw ArgumentNullException here, so an empty string is the
            // way to send no path.
            MdkFilePath_String = mdkFilePath;
            StartFrequency = startFrequency;
            EndFrequency = endFrequency;
            NumDivisions = numDivisions;
            Amplitude = amplitude;
            MeasurementType = measurementType;
            EnableMotion = enableMotion;
            TravelDistance = travelDistance;
            TravelSpeed = travelSpeed;
        }
        
        /// <summary>Gets or sets the value of the Axis property.</summary>
        public uint Axis { get; internal set; }
        /// <summary>
        /// These raw UTF-8 bytes are what is actually sent. The empty default lets the length and
        /// the string getter work on an instance from the private constructor, giving 0 and an
        /// empty string.
        /// </summary>
        internal byte[] MdkFilePath { get; set; } = new byte[0];
        /// <summary>
        /// Counts bytes, not characters: a path of "é" gives 2, because UTF-8 encodes that
        /// character in two bytes. This same count is the 4-byte prefix on the wire and the term in
        /// getMessageDataSize.
        /// </summary>
        internal int MdkFilePath_Length => MdkFilePath.Length;
        /// <summary>Gets or sets the value of the MdkFilePath property, which is a C# string.</summary>
        public string MdkFilePath_String
        {
            // Decoded anew on every read; bytes that are not valid UTF-8 come back as replacement
            // characters rather than raising an exception.
            get => System.Text.Encoding.UTF8.GetString(MdkFilePath);
            internal set => MdkFilePath = System.Text.Encoding.UTF8.GetBytes(value);
        }
        /// <summary>Gets or sets the value of the StartFrequency property.</summary>
        public double StartFrequency { get; internal set; }
        /// <summary>Gets or sets the value of the EndFrequency property.</summary>
        public double EndFrequency { get; internal set; }
        /// <summary>Gets or sets the value of the NumDivisions property.</summary>
        public long NumDivisions { get; internal set; }
        /// <summary>Gets or sets the value of the Amplitude property.</summary>
        public double Amplitude { get; internal set; }
        /// <summary>Gets or sets the value of the MeasurementType property.</summary>
        public uint MeasurementType { get; internal set; }
        /// <summary>Gets or sets the value of the EnableMotion property.</summary>
        public bool EnableMotion { get; internal set; }
        /// <summary>Gets or sets the value of the TravelDistance property.</summary>
        public double TravelDistance { get; internal set; }
        /// <summary>Gets or sets the value of the TravelSpeed property.</summary>
        public double TravelSpeed { get; internal set; }
        
        /// <summary>
        /// Rebuilds a request from a received message. A null message, a wrong opcode or a wrong
        /// subcode are rejected before the data is touched, and a payload whose leading Int32
        /// differs from RequestVersion is rejected next. The fields are then read in the order
        /// ToMessage writes them, and the reader must stop exactly at the end of the data, so
        /// trailing bytes raise InvalidDataException and a short payload fails when BinaryReader
        /// runs out of bytes.
        /// </summary>
        internal static AppFrequencyResponseTriggerSinusoidRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            
            if (message.RoutingKey.Opcode != (int)Opcode.Callback)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            
            if (message.RoutingKey.Subcode != (int)CallbackSubcode.AppFrequencyResponseTriggerSinusoid)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            // Built empty through the private constructor and returned only after every check
            // below has passed.
            AppFrequencyResponseTriggerSinusoidRequest request = new AppFrequencyResponseTriggerSinusoidRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                request.Axis = reader.ReadUInt32();
                
                // The element count comes from SerializationHelper.ReadArrayLength over the 4-byte
                // prefix that ToMessage wrote from MdkFilePath_Length. CreateArray builds an array
                // of that length with a zero factory, and DeserializeArray fills it one byte at a
                // time from the reader.
                request.MdkFilePath = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(request.MdkFilePath, () => reader.ReadByte());
                
                request.StartFrequency = reader.ReadDouble();
                
                request.EndFrequency = reader.ReadDouble();
                
                request.NumDivisions = reader.ReadInt64();
                
                request.Amplitude = reader.ReadDouble();
                
                request.MeasurementType = reader.ReadUInt32();
                
                // Any nonzero byte decodes as true, so the 255 that ToMessage writes for true is
                // accepted, and so is any other nonzero value.
                if (reader.ReadByte() == 0)
                {
                    request.EnableMotion = false;
                }
                else
                {
                    request.EnableMotion = true;
                }
                
                request.TravelDistance = reader.ReadDouble();
                
                request.TravelSpeed = reader.ReadDouble();
                
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }
        
        /// <summary>
        /// Both CreateResponse implementations hand the reply to the paired response type, whose
        /// CreateFrom checks the same opcode and subcode, so a reply routed to another subcode is
        /// rejected there.
        /// </summary>
        AppFrequencyResponseTriggerSinusoidResponse IRequest<AppFrequencyResponseTriggerSinusoidResponse>.CreateResponse(Message message)
        {
            return AppFrequencyResponseTriggerSinusoidResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return AppFrequencyResponseTriggerSinusoidResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// Encodes the request for sending. The buffer is exactly getMessageDataSize bytes and is
        /// wrapped in a MemoryStream that cannot grow, so writing past the computed size throws,
        /// and writing less is caught by the position check at the end. contextKey goes only into
        /// the RoutingKey, not into the payload.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            Byte[] data = new Byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                // BinaryWriter writes little-endian, so this Int32 fills the first 4 bytes, which
                // the receiving CreateFrom compares against its own RequestVersion.
                writer.Write(RequestVersion);
                writer.Write(Axis);
                writer.Write(MdkFilePath_Length);
                SerializationHelper.SerializeArray(MdkFilePath, (serialize_value) => writer.Write(serialize_value));
                writer.Write(StartFrequency);
                writer.Write(EndFrequency);
                writer.Write(NumDivisions);
                writer.Write(Amplitude);
                writer.Write(MeasurementType);
                // True is written as 255 and false as 0, one byte either way.
                if (EnableMotion == false)
                {
                    writer.Write((Byte)0);
                }
                else
                {
                    writer.Write(Byte.MaxValue);
                }
                writer.Write(TravelDistance);
                writer.Write(TravelSpeed);
                
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.AppFrequencyResponseTriggerSinusoid, contextKey), data);
        }
        
        /// <summary>
        /// Sums the bytes ToMessage writes: 4 for the version, 4 for Axis, 4 plus the path bytes,
        /// four 8-byte values, 4 for MeasurementType, 1 for the flag, and two more doubles. That is
        /// 65 plus the path length, so a 10-byte path gives 75.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 0
                + 4
                // serialize Axis
                + 4
                + 4 + MdkFilePath_Length
                // serialize StartFrequency
                + 8
                // serialize EndFrequency
                + 8
                // serialize NumDivisions
                + 8
                // serialize Amplitude
                + 8
                // serialize MeasurementType
                + 4
                // 1 byte for bool EnableMotion
                + 1
                // serialize TravelDistance
                + 8
                // serialize TravelSpeed
                + 8
                ;
        }
        
        /// <summary>
        /// Written first and checked first, both by this class and by
        /// AppFrequencyResponseTriggerSinusoidResponse, which holds the same value; a payload that
        /// starts with any other value is refused with a version mismatch.
        /// </summary>
        internal static readonly Int32 RequestVersion = 60542206;
    }
}
