/*
 * Builds and parses the binary messages for an operation routed under opcode 3, subcode 61, where
 * the request and its reply each carry only a 4-byte version header. ToMessage on either type
 * allocates a buffer of exactly the computed size, writes the header into it and wraps it in a
 * routing key that carries the caller's context key. CreateFrom checks the routing codes first,
 * then the header, then that nothing follows it, and only then returns a new instance. A request
 * hands a received reply to the response's CreateFrom through CreateResponse, so both classes must
 * keep the same codes and the same version value.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;

    public sealed class ResetCacheStaticDriveInfoRequest : IRequest<ResetCacheStaticDriveInfoResponse>
    {
        /// <summary>
        /// Written as the first four bytes of every payload and compared on read; the response
        /// class holds its own copy, and both copies must stay equal or every reply is rejected.
        /// </summary>
        internal static readonly int RequestVersion = 653449426;

        /// <summary> Initializes an instance of the <see cref="ResetCacheStaticDriveInfoRequest"/> class. </summary>
        public ResetCacheStaticDriveInfoRequest()
        {
        }

        #region Interface

        /// <summary>
        /// Checks run from cheapest to most specific, so a null or misrouted message fails before
        /// any byte of its data is read.
        /// </summary>
        internal static ResetCacheStaticDriveInfoRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 61)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetCacheStaticDriveInfoRequest();
            // The reader covers exactly message.Data; a payload shorter than four bytes makes
            // ReadInt32 throw EndOfStreamException before the version test runs.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Rejects trailing bytes: a 6-byte payload with a correct header leaves the
                // position at 4 and fails here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse forms use the same parser, so a reply is accepted only under opcode
        /// 3 and subcode 61 and with nothing but the matching header.
        /// </summary>
        ResetCacheStaticDriveInfoResponse IRequest<ResetCacheStaticDriveInfoResponse>.CreateResponse(ClientServer.Message message)
        {
            return ResetCacheStaticDriveInfoResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return ResetCacheStaticDriveInfoResponse.CreateFrom(message);
        }

        ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            // The MemoryStream over a fixed array cannot grow, so writing more bytes than
            // getMessageDataSize reports throws instead of extending the buffer.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);


                // Catches writes that fall short of the computed size, which would otherwise leave
                // zero bytes at the end of the payload.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The context key is passed through unchanged; CreateFrom never checks it.
            var message = new ClientServer.Message(new ClientServer.RoutingKey(3, 61, contextKey), data);
            return message;
        }

        #region Helpers

        /// <summary>
        /// Must equal the sum of the sizes written in ToMessage; here that is only the header, so
        /// every message of this type is 4 bytes long.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int);
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Reply side of subcode 61; it has no fields, so parsing it only confirms the routing codes,
    /// the header and the length.
    /// </summary>
    public sealed class ResetCacheStaticDriveInfoResponse : IResponse
    {
        internal static readonly int RequestVersion = 653449426;

        public ResetCacheStaticDriveInfoResponse()
        {
        }

        #region Interface

        internal static ResetCacheStaticDriveInfoResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 61)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetCacheStaticDriveInfoResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Same trailing-byte rule as the request: any byte after the header makes the
                // reply invalid.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);


                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            var message = new ClientServer.Message(new ClientServer.RoutingKey(3, 61, contextKey), data);
            return message;
        }

        #region Helpers

        private int getMessageDataSize()
        {
            return sizeof(int);
        }

        #endregion

        #endregion
    }
}
