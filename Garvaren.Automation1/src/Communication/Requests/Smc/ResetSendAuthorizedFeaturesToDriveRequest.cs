/*
 * Builds and parses the binary messages for an operation routed under opcode 3, subcode 62, whose
 * request and reply each consist of a single 4-byte version header. ToMessage fills a buffer of
 * the size from getMessageDataSize and pairs it with a routing key that includes the caller's
 * context key. CreateFrom validates the message in a fixed order: not null, opcode 3, subcode 62,
 * matching header, no trailing bytes. After a request is sent, CreateResponse passes the reply to
 * the response's CreateFrom, so the two classes share both the codes and the version value.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;

    public sealed class ResetSendAuthorizedFeaturesToDriveRequest : IRequest<ResetSendAuthorizedFeaturesToDriveResponse>
    {
        /// <summary>
        /// First four bytes of the payload on both sides; the response keeps an equal copy, and
        /// changing one without the other makes every reply fail the version check.
        /// </summary>
        internal static readonly int RequestVersion = 1347718804;

        /// <summary> Initializes an instance of the <see cref="ResetSendAuthorizedFeaturesToDriveRequest"/> class. </summary>
        public ResetSendAuthorizedFeaturesToDriveRequest()
        {
        }

        #region Interface

        /// <summary>
        /// Parses an incoming request; routing codes are tested before the data so that a message
        /// for another operation is refused without reading it.
        /// </summary>
        internal static ResetSendAuthorizedFeaturesToDriveRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 62)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetSendAuthorizedFeaturesToDriveRequest();
            // If message.Data holds fewer than four bytes, ReadInt32 throws EndOfStreamException
            // before the comparison.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // The payload must end right after the header; for example 8 bytes with a good
                // header stop at position 4 and are rejected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse implementations forward to the same parser, which requires the reply
        /// to use opcode 3 and subcode 62.
        /// </summary>
        ResetSendAuthorizedFeaturesToDriveResponse IRequest<ResetSendAuthorizedFeaturesToDriveResponse>.CreateResponse(ClientServer.Message message)
        {
            return ResetSendAuthorizedFeaturesToDriveResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return ResetSendAuthorizedFeaturesToDriveResponse.CreateFrom(message);
        }

        ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            // Writing into a MemoryStream over a fixed array means any write past its end throws
            // rather than growing the data.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);


                // Guards the other direction: fewer bytes written than allocated would leave zeros
                // at the end of the message.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // These routing codes must agree with the ones tested in CreateFrom on both classes;
            // the context key is not validated on receipt.
            var message = new ClientServer.Message(new ClientServer.RoutingKey(3, 62, contextKey), data);
            return message;
        }

        #region Helpers

        /// <summary>
        /// Only the 4-byte header is written, so this size and the length every CreateFrom accepts
        /// are both 4.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int);
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Reply to subcode 62; with no fields, its parse only confirms codes, header and length.
    /// </summary>
    public sealed class ResetSendAuthorizedFeaturesToDriveResponse : IResponse
    {
        internal static readonly int RequestVersion = 1347718804;

        public ResetSendAuthorizedFeaturesToDriveResponse()
        {
        }

        #region Interface

        internal static ResetSendAuthorizedFeaturesToDriveResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 62)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetSendAuthorizedFeaturesToDriveResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Anything past the header makes the reply invalid.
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

            var message = new ClientServer.Message(new ClientServer.RoutingKey(3, 62, contextKey), data);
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
