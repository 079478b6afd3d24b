/*
 * Builds and parses the binary messages for an operation routed under opcode 3, subcode 64, where
 * request and reply each carry just a 4-byte version header. ToMessage writes that header into a
 * buffer whose size comes from getMessageDataSize and attaches a routing key with the caller's
 * context key. CreateFrom accepts a message only if it is not null, uses opcode 3 and subcode 64,
 * starts with the matching header and contains nothing else. The request's CreateResponse routes a
 * reply to the response's CreateFrom, so the version value and codes must be identical in both
 * classes.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;

    public sealed class ResetStartParameterDownloadRequest : IRequest<ResetStartParameterDownloadResponse>
    {
        /// <summary>
        /// Compared against the first four bytes on every parse; the response holds the same
        /// number, and a mismatch between the two copies breaks every round trip.
        /// </summary>
        internal static readonly int RequestVersion = 1615827040;

        /// <summary> Initializes an instance of the <see cref="ResetStartParameterDownloadRequest"/> class. </summary>
        public ResetStartParameterDownloadRequest()
        {
        }

        #region Interface

        /// <summary>
        /// The routing checks come before any read, so a message meant for another operation is
        /// refused without touching its data.
        /// </summary>
        internal static ResetStartParameterDownloadRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 64)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetStartParameterDownloadRequest();
            // A payload of fewer than four bytes throws EndOfStreamException from ReadInt32
            // instead of reaching the version comparison.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // The position must reach the end of the data; for example a 7-byte payload stops
                // at 4 and is rejected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse forms use one parser, so a reply must carry opcode 3, subcode 64 and
        /// only the matching header.
        /// </summary>
        ResetStartParameterDownloadResponse IRequest<ResetStartParameterDownloadResponse>.CreateResponse(ClientServer.Message message)
        {
            return ResetStartParameterDownloadResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return ResetStartParameterDownloadResponse.CreateFrom(message);
        }

        ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            // The stream over this fixed array is not expandable, so writing past
            // getMessageDataSize throws rather than growing the buffer.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);


                // Detects writes shorter than the allocated size, which would leave zero bytes at
                // the end.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Routing codes here must equal the ones both CreateFrom methods check; the context
            // key is not verified on receipt.
            var message = new ClientServer.Message(new ClientServer.RoutingKey(3, 64, contextKey), data);
            return message;
        }

        #region Helpers

        /// <summary>
        /// Only the header is written, so messages of this type are always 4 bytes and CreateFrom
        /// accepts no other length.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int);
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Reply to subcode 64; without fields, a successful parse only confirms codes, header and
    /// length.
    /// </summary>
    public sealed class ResetStartParameterDownloadResponse : IResponse
    {
        internal static readonly int RequestVersion = 1615827040;

        public ResetStartParameterDownloadResponse()
        {
        }

        #region Interface

        internal static ResetStartParameterDownloadResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 64)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetStartParameterDownloadResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any byte after the 4-byte header makes the reply invalid.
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

            var message = new ClientServer.Message(new ClientServer.RoutingKey(3, 64, contextKey), data);
            return message;
        }

        #region Helpers

        /// <summary>
        /// The reply writes only its header, giving a 4-byte payload.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int);
        }

        #endregion

        #endregion
    }
}
