/*
 * Defines the wire form of a query that takes no parameters and of its reply, which carries one
 * enum value. Both are routed under opcode 11, subcode 2. The request's ToMessage writes only a
 * 4-byte version stamp, and the receiving side rebuilds the request with CreateFrom. The reply
 * goes back through GetControllerTypeResponse.ToMessage as the stamp followed by the enum cast to
 * a 4-byte int. Either CreateResponse overload turns the returned message into a typed reply
 * through GetControllerTypeResponse.CreateFrom. Every decoder checks null, opcode, subcode and
 * version in that order, and it rejects a buffer that is not consumed exactly.
 */
using Garvaren.Automation1.Communication.ClientServer;
using System.IO;
namespace Garvaren.Automation1.Communication.Requests.ControllerCapabilities
{
    /// <summary>
    /// BEGIN(GetControllerTypeResponseDocBlock)
    /// GetControllerTypeResponse
    /// BEGIN(Description)
    /// Get the type of the current controller.
    /// END(Description)
    ///
    /// BEGIN(Properties)
    ///  : ControllerType
    ///      Non-nullable : @"ControllerType"
    ///      Default value : (0)
    /// 
    ///    The controller type
    /// 
    ///    - Legal values are `ControllerType.Undefined`, `ControllerType.A3200_Single`, `ControllerType.A3200_Core8`, `ControllerType.A3200_Core16`, `ControllerType.A3200_Core32`, `ControllerType.A3200_Core128`, `ControllerType.NDrive`, `ControllerType.NPaq_XYZ_Single_Board`, `ControllerType.NPaq_XYZ_2_Boards`, `ControllerType.NPaq_XYZ_3_Boards`, `ControllerType.NPaq_XYZ_4_Boards`, `ControllerType.NPaq_XYZ_5_Boards`, `ControllerType.NPaq_XYZ_6_Boards`, `ControllerType.NPaq_XYZ_7_Boards`, `ControllerType.NPaq_XYZ_8_Boards`, `ControllerType.NPaq_XYZ_9_Boards`, `ControllerType.NPaq_XYZ_10_Boards`, `ControllerType.NPaq_XYZ_11_Boards`, `ControllerType.NPaq_XYZ_12_Boards`, `ControllerType.NPaq_XYZ_13_Boards`, `ControllerType.NPaq_XYZ_14_Boards`, `ControllerType.NPaq_XYZ_15_Boards`, `ControllerType.NPaq_XYZ_16_Boards`.
    /// END(Properties)
    /// END(GetControllerTypeResponseDocBlock)
    /// 
    /// BEGIN(GetControllerTypeRequestDocBlock)
    /// GetControllerTypeRequest
    /// BEGIN(Description)
    /// Retrieve the type of this controller.
    /// END(Description)
    ///
    /// BEGIN(Properties)
    ///  (None)
    /// END(Properties)
    /// END(GetControllerTypeRequestDocBlock)
    /// </summary>
    public sealed class GetControllerTypeRequest : IRequest<GetControllerTypeResponse>
    {
        /// <summary>
        /// Constructor for the GetControllerTypeRequest request.
        /// </summary>
        public GetControllerTypeRequest()
        {
        }

        /// <summary>
        /// Rebuilds a request from a received message. The request has no fields, so decoding only
        /// validates the routing key and the version stamp.
        /// </summary>
        internal static GetControllerTypeRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // The routing checks run before Data is touched, so a message meant for another
            // handler is rejected without its payload being read.
            if (message.RoutingKey.Opcode != 11)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new GetControllerTypeRequest();

            // The reader starts at offset 0. A payload shorter than 4 bytes makes ReadInt32 throw
            // EndOfStreamException before any version comparison happens.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The stamp must equal this class's RequestVersion exactly. A mismatch becomes a
                // version-mismatch exception instead of a misread payload.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // After the 4-byte stamp the position must equal the data length. An 8-byte
                // payload, for example, is rejected here with 4 bytes unread.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        GetControllerTypeResponse IRequest<GetControllerTypeResponse>.CreateResponse(ClientServer.Message message)
        {
            return GetControllerTypeResponse.CreateFrom(message);
        }

        /// <summary>
        /// This non-generic overload serves callers that only know IRequest. It decodes the same
        /// way as the generic overload and returns the reply typed as IResponse.
        /// </summary>
        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return GetControllerTypeResponse.CreateFrom(message);
        }

        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is sized up front and the MemoryStream over it cannot grow. Writing more
            // than the computed size therefore throws instead of extending the array.
            byte[] messageData = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                // This catches the opposite case: a buffer left partly unwritten because
                // getMessageDataSize and the writes below disagree.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // This routing pair must match the one CreateFrom checks, or the receiving side
            // rejects the message.
            return new ClientServer.Message(new RoutingKey(11, 2, contextKey), messageData);
        }

        /// <summary>
        /// Must hold one sizeof per value written in ToMessage. For the request that is only the
        /// 4-byte version stamp.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += sizeof(int);
            return size;
        }

        /// <summary>
        /// The version number of this request class.
        /// </summary>
        internal static readonly int RequestVersion = -1039869745;
    }

    /// <inheritdoc cref="GetControllerTypeRequest" />
    public sealed class GetControllerTypeResponse : IResponse
    {
        private GetControllerTypeResponse()
        {
        }

        /// <summary>
        /// Constructor for the GetControllerTypeResponse response.
        /// </summary>
        /// <param name="controllerType">The controller type</param>
        public GetControllerTypeResponse(ControllerType controllerType)
        {
            this.ControllerType = controllerType;
        }

        /// <summary>
        /// The controller type
        /// </summary>
        public ControllerType ControllerType { get; internal set; }

        /// <summary>
        /// Decodes a reply with the same routing and version checks as the request, then reads one
        /// int and casts it to ControllerType.
        /// </summary>
        internal static GetControllerTypeResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 11)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The instance is built through the private constructor and filled through the
            // internal setter, because the payload has not been read yet.
            var response = new GetControllerTypeResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                 // The enum cast accepts any int, so a value with no named ControllerType member
                 // is kept as a bare number rather than rejected.
                 response.ControllerType = (ControllerType) reader.ReadInt32();
                // A complete reply is exactly 8 bytes: 4 for the stamp and 4 for the type.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Garvaren.Automation1.Communication.ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                // Values are written in the order CreateFrom reads them: the stamp first, then the
                // enum cast to int.
                writer.Write(RequestVersion);
                writer.Write((int) this.ControllerType);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new RoutingKey(11, 2, contextKey), messageData);
        }

        /// <summary>
        /// The 4-byte stamp plus the 4-byte enum gives 8. That is what ToMessage fills and what
        /// CreateFrom expects to consume.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += sizeof(int);
            size += sizeof(int);
            return size;
        }

        /// <summary>
        /// The version number of this request class.
        /// </summary>
        internal static readonly int RequestVersion = -1039869745;
    }
}
