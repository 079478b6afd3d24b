//
// This file was automatically generated.
//
namespace Garvaren.Automation1.Communication.Requests.Sequence {
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    using Garvaren.Automation1.Communication;
    
    /// <summary>
    /// Request that carries an axis, a starting address, a data type code and an array of doubles.
    /// ToMessage packs these fields into a fixed-size buffer, and CreateFrom rebuilds them from the
    /// same byte layout, so any change to one must be made to the other.
    /// </summary>
    public sealed class DriveArraySendToSmcRequest : IRequest<DriveArraySendToSmcResponse> {
        
        /// <summary>
        /// The request version.
        /// </summary>
        internal static readonly int RequestVersion = 788707984;
        
        /// <summary>
        /// Parameterless constructor used only by CreateFrom, which then fills each property
        /// through its internal setter while reading the buffer.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private DriveArraySendToSmcRequest() {
        }
        
        public DriveArraySendToSmcRequest(
                uint axis, 
                uint startingAddress, 
                DriveArrayDataType dataType, 
                double[] values) {
            this.Axis = axis;
            this.StartingAddress = startingAddress;
            this.DataType = dataType;
            // The array is stored as given, not copied. It must not be null, because Values_Length
            // dereferences it when ToMessage sizes and writes the message.
            this.Values = values;
        }
        
        /// <summary>
        /// The axis index
        /// </summary>
        public uint Axis { get; internal set; }
        
        /// <summary>
        /// The starting address in SMC Memory
        /// </summary>
        public uint StartingAddress { get; internal set; }
        
        /// <summary>
        /// The drive array data type to send (Int16, UInt16, Int32, Single, Double)
        /// </summary>
        public DriveArrayDataType DataType { get; internal set; }
        
        /// <summary>
        /// The list of Drive Array values
        /// </summary>
        public double[] Values { get; internal set; } = new double[0];
        
        /// <summary>
        /// The length of Drive Array values
        /// </summary>
        internal int Values_Length {
            get {
                // This count is written as the int prefix ahead of the elements, and
                // getMessageDataSize multiplies it by 8 bytes per value.
                return this.Values.Length;
            }
        }
        
        /// <summary>
        /// Rebuilds a request from a received message. The routing key is checked first, and then
        /// the fields are read in exactly the order ToMessage writes them.
        /// </summary>
        internal static DriveArraySendToSmcRequest CreateFrom(Message message) {
            if ((message == null)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Opcode 8 and subcode 36 must match the RoutingKey that ToMessage builds. A message
            // with any other opcode or subcode is rejected before its data is read.
            if ((message.RoutingKey.Opcode != 8)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if ((message.RoutingKey.Subcode != 36)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            DriveArraySendToSmcRequest request = new DriveArraySendToSmcRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
                // The first four bytes must equal RequestVersion. A sender using a different
                // layout is rejected here instead of having its later fields misread.
                if ((reader.ReadInt32() != DriveArraySendToSmcRequest.RequestVersion)) {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                request.Axis = reader.ReadUInt32();
                request.StartingAddress = reader.ReadUInt32();
                // The int read here is cast to DriveArrayDataType without a range check, so
                // whatever number the sender wrote comes through as the enum value.
                request.DataType = ((DriveArrayDataType)(reader.ReadInt32()));
                // The count prefix is read through ReadArrayLength, with 8 passed as the
                // per-element size of a double. An array of that many zeros is allocated, and the
                // next line overwrites its values in order.
                request.Values = SerializationHelper.CreateArray<double>(SerializationHelper.ReadArrayLength(reader, 8), (() => 0D));
                SerializationHelper.DeserializeArray(request.Values, () => {return reader.ReadDouble();});
                // Every byte must have been consumed, so a buffer with trailing bytes fails
                // instead of being partly accepted. A buffer that is too short fails earlier,
                // because BinaryReader throws EndOfStreamException when it reads past the end.
                if ((reader.BaseStream.Position != message.Data.Length)) {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }
        
        DriveArraySendToSmcResponse IRequest<DriveArraySendToSmcResponse>.CreateResponse(Message message) {
            // Both CreateResponse implementations pass the reply to
            // DriveArraySendToSmcResponse.CreateFrom, which expects the same opcode, subcode and
            // version as this request.
            return DriveArraySendToSmcResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message) {
            return DriveArraySendToSmcResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// contextKey is placed only in the RoutingKey and is not written into the data bytes.
        /// </summary>
        Message IRequest.ToMessage(int contextKey) {
            // The buffer is sized before anything is written. A MemoryStream over a fixed array
            // cannot grow, so writing more bytes than getMessageDataSize counted throws instead of
            // extending the buffer.
            byte[] data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) {
                // BinaryWriter writes each value little-endian. The order (version, axis, address,
                // type, count, values) is the layout CreateFrom reads back.
                writer.Write(DriveArraySendToSmcRequest.RequestVersion);
                writer.Write(this.Axis);
                writer.Write(this.StartingAddress);
                // The enum is written as its 4-byte int value, which matches the ReadInt32 cast in
                // CreateFrom.
                writer.Write(((int)(this.DataType)));
                writer.Write(this.Values_Length);
                SerializationHelper.SerializeArray(this.Values, (double serialize_value) => {writer.Write(serialize_value);});
                // This catches a size calculation that counts more bytes than were written.
                // Without it, the buffer would carry trailing zeros that CreateFrom would later
                // reject.
                if ((writer.BaseStream.Position != data.Length)) {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 36, contextKey), data);
        }

        /// <summary>
        /// Five 4-byte fields (version, axis, address, type and count) plus 8 bytes per value. For
        /// example, 3 values give 20 + 24 = 44 bytes.
        /// </summary>
        private int getMessageDataSize() {
            return (
                    +(4 
                    +(4 
                    +(4 
                    +(4 
                    +(4 + (8 * this.Values_Length)))))));
        }
    }

    /// <summary>
    /// Response message for DriveArraySendToSmc.
    /// </summary>
    public sealed class DriveArraySendToSmcResponse : IResponse {
        
        /// <summary>
        /// The request version.
        /// </summary>
        internal static readonly int RequestVersion = 788707984;
        
        /// <summary>
        /// The response has no payload fields, so its data is only the 4-byte version.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DriveArraySendToSmcResponse() {
        }
        
        /// <summary>
        /// Decodes a reply under opcode 8 and subcode 36. Nothing is read after the version check,
        /// so a reply longer than 4 bytes fails the final position check.
        /// </summary>
        internal static DriveArraySendToSmcResponse CreateFrom(Message message) {
            if ((message == null)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if ((message.RoutingKey.Opcode != 8)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if ((message.RoutingKey.Subcode != 36)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            DriveArraySendToSmcResponse response = new DriveArraySendToSmcResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
                if ((reader.ReadInt32() != DriveArraySendToSmcResponse.RequestVersion)) {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                if ((reader.BaseStream.Position != message.Data.Length)) {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }
        
        Message IResponse.ToMessage(int contextKey) {
            byte[] data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) {
                // The version is the entire reply, so this write fills the 4 bytes that
                // getMessageDataSize returns.
                writer.Write(DriveArraySendToSmcResponse.RequestVersion);
                if ((writer.BaseStream.Position != data.Length)) {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 36, contextKey), data);
        }
        
        private int getMessageDataSize() {
            return 
                +(4);
        }
    }
}
