/*
 * Builds and parses the binary messages for an operation routed under opcode 3, subcode 65, where
 * neither the request nor its reply carries anything beyond a 4-byte version header. Sending goes
 * through ToMessage, which writes the header into an exact-size buffer and attaches a routing key
 * with the caller's context key. Receiving goes through CreateFrom, which rejects a null message,
 * wrong codes, a wrong header or extra bytes, in that order. The request's CreateResponse forwards
 * the reply message to the response's CreateFrom, so the two classes must agree on subcode 65 and
 * on the version value.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;

    public sealed class ResetEndParameterDownloadRequest : IRequest<ResetEndParameterDownloadResponse>
    {
        /// <summary>
        /// Fixed header that both ends compare; it is duplicated in the response class and the two
        /// must match for a reply to parse.
        /// </summary>
        internal static readonly int RequestVersion = -64932932;

        /// <summary> Initializes an instance of the <see cref="ResetEndParameterDownloadRequest"/> class. </summary>
        public ResetEndParameterDownloadRequest()
        {
        }

        #region Interface

        /// <summary>
        /// Rebuilds the request from the wire; the opcode and subcode tests let a message meant for
        /// another operation fail before its data is touched.
        /// </summary>
        internal static ResetEndParameterDownloadRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 65)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetEndParameterDownloadRequest();
            // A payload under four bytes throws EndOfStreamException from ReadInt32 rather than
            // failing the version comparison.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // With only a header expected, the stream must end at position 4; a 5-byte payload
                // fails here even if its first four bytes are right.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Typed and untyped CreateResponse both end in the same parser, so callers get identical
        /// checks whichever interface they use.
        /// </summary>
        ResetEndParameterDownloadResponse IRequest<ResetEndParameterDownloadResponse>.CreateResponse(ClientServer.Message message)
        {
            return ResetEndParameterDownloadResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return ResetEndParameterDownloadResponse.CreateFrom(message);
        }

        ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            // The array is sized up front and the stream over it is not expandable, so overrunning
            // the size throws while writing.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);


                // Detects writes shorter than the computed size, which would send unwritten zero
                // bytes.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing codes here must match the ones CreateFrom tests; the context key rides
            // along unchecked.
            var message = new ClientServer.Message(new ClientServer.RoutingKey(3, 65, contextKey), data);
            return message;
        }

        #region Helpers

        /// <summary>
        /// Returns the header size alone; adding a field to ToMessage without adding its size here
        /// makes the write overrun the buffer.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int);
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Reply to subcode 65; it holds no data, so a successful parse means only that the codes,
    /// header and length were right.
    /// </summary>
    public sealed class ResetEndParameterDownloadResponse : IResponse
    {
        internal static readonly int RequestVersion = -64932932;

        public ResetEndParameterDownloadResponse()
        {
        }

        #region Interface

        internal static ResetEndParameterDownloadResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 65)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetEndParameterDownloadResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Rejects any reply longer than the 4-byte header.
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

            var message = new ClientServer.Message(new ClientServer.RoutingKey(3, 65, contextKey), data);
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
