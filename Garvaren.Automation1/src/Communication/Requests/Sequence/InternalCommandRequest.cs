//
// This file was automatically generated.
//
namespace Garvaren.Automation1.Communication.Requests.Sequence {
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    using Garvaren.Automation1.Communication;
    
    /// <summary>
    /// Request whose only payload is an array of ulongs. ToMessage writes the version, the count
    /// and then the elements, and CreateFrom reads them back in that order under opcode 8 and
    /// subcode 37.
    /// </summary>
    public sealed class InternalCommandRequest : IRequest<InternalCommandResponse> {
        
        /// <summary>
        /// The request version.
        /// </summary>
        internal static readonly int RequestVersion = -1811422304;
        
        /// <summary>
        /// Used by CreateFrom, which sets Arguments through its internal setter after reading them.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private InternalCommandRequest() {
        }
        
        public InternalCommandRequest(ulong[] arguments) {
            // The array is kept by reference. A null array makes Arguments_Length throw
            // NullReferenceException, and ToMessage with it.
            this.Arguments = arguments;
        }
        
        /// <summary>
        /// Internal opcode and arguments serialized as an array of ulongs.
        /// </summary>
        public ulong[] Arguments { get; internal set; } = new ulong[0];
        
        /// <summary>
        /// The length of Internal opcode and arguments serialized as an array of ulongs.
        /// </summary>
        internal int Arguments_Length {
            get {
                // This count drives both the prefix that ToMessage writes and the
                // 8-bytes-per-element term in getMessageDataSize.
                return this.Arguments.Length;
            }
        }
        
        /// <summary>
        /// Rebuilds the request. All three guard checks run before the buffer is opened, so a
        /// message with the wrong routing key never reaches the reader.
        /// </summary>
        internal static InternalCommandRequest CreateFrom(Message message) {
            if ((message == null)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if ((message.RoutingKey.Opcode != 8)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            // Subcode 37 separates this request from the neighbouring opcode 8 requests, which use
            // 36, 38, 39 and 40.
            if ((message.RoutingKey.Subcode != 37)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            InternalCommandRequest request = new InternalCommandRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
                // A version mismatch raises a communication exception, whereas the routing checks
                // above raise internal-error exceptions.
                if ((reader.ReadInt32() != InternalCommandRequest.RequestVersion)) {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // The count prefix is read through ReadArrayLength, with 8 passed as the size of
                // each ulong. That many zero entries are allocated, and the next line overwrites
                // them in order.
                request.Arguments = SerializationHelper.CreateArray<ulong>(SerializationHelper.ReadArrayLength(reader, 8), (() => (ulong)0));
                SerializationHelper.DeserializeArray(request.Arguments, () => {return reader.ReadUInt64();});
                // An empty array gives an 8-byte buffer (the version plus a zero count), and the
                // position then lands exactly on 8.
                if ((reader.BaseStream.Position != message.Data.Length)) {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }
        
        /// <summary>
        /// The generic and non-generic CreateResponse both call InternalCommandResponse.CreateFrom,
        /// so callers get the same result whichever interface they hold.
        /// </summary>
        InternalCommandResponse IRequest<InternalCommandResponse>.CreateResponse(Message message) {
            return InternalCommandResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message) {
            return InternalCommandResponse.CreateFrom(message);
        }
        
        Message IRequest.ToMessage(int contextKey) {
            // The buffer is sized before writing. The MemoryStream over it has a fixed size and
            // throws if the writes exceed it.
            byte[] data = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) {
                writer.Write(InternalCommandRequest.RequestVersion);
                // The count is written first, as an int, so the reader knows how many 8-byte
                // values follow.
                writer.Write(this.Arguments_Length);
                SerializationHelper.SerializeArray(this.Arguments, (ulong serialize_value) => {writer.Write(serialize_value);});
                // This fails when getMessageDataSize counts more bytes than the writes produced.
                if ((writer.BaseStream.Position != data.Length)) {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 37, contextKey), data);
        }

        /// <summary>
        /// 4 bytes for the version, 4 for the count and 8 per ulong. For example, two arguments
        /// give 4 + 4 + 16 = 24 bytes.
        /// </summary>
        private int getMessageDataSize() {
            return (
                    +(4 
                    +(4 + (8 * this.Arguments_Length))));
        }
    }

    /// <summary>
    /// Response message for Internal.
    /// </summary>
    public sealed class InternalCommandResponse : IResponse {
        
        /// <summary>
        /// The request version.
        /// </summary>
        internal static readonly int RequestVersion = -1811422304;
        
        /// <summary>
        /// The response has no payload fields, so its data is only the version.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public InternalCommandResponse() {
        }
        
        /// <summary>
        /// Applies the same routing and version checks as the request. Because there are no fields,
        /// any byte past the first four fails the final check.
        /// </summary>
        internal static InternalCommandResponse CreateFrom(Message message) {
            if ((message == null)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if ((message.RoutingKey.Opcode != 8)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if ((message.RoutingKey.Subcode != 37)) {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            InternalCommandResponse response = new InternalCommandResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data))) {
                if ((reader.ReadInt32() != InternalCommandResponse.RequestVersion)) {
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
                // The version is the only field written, so it exactly fills the 4 bytes that
                // getMessageDataSize returns.
                writer.Write(InternalCommandResponse.RequestVersion);
                if ((writer.BaseStream.Position != data.Length)) {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 37, contextKey), data);
        }
        
        private int getMessageDataSize() {
            return 
                +(4);
        }
    }
}
