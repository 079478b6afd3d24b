/*
 * Serializes a set of authorized features into a fixed 28-byte payload under opcode 3, subcode 60,
 * and parses it back, while the reply carries only a 4-byte version header. The request's
 * ToMessage writes the header, one 32-bit unsigned value, four flags as single bytes and two
 * 64-bit values, in a fixed order with no tags or lengths. CreateFrom reads the same fields in the
 * same order into the SmcAuthorizedFeatures supplied by the property initializer, so read order,
 * write order and getMessageDataSize must all change together. CreateResponse forwards the reply
 * to the response's CreateFrom, which checks the same codes and version. Both sides reject a
 * payload whose length differs from what they read or wrote.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System;
    using System.IO;

    public sealed class ResetSetAuthorizedFeaturesRequest : IRequest<ResetSetAuthorizedFeaturesResponse>
    {
        /// <summary>
        /// Leads every payload in both directions; the response class repeats the value and the two
        /// must stay equal.
        /// </summary>
        internal static readonly int RequestVersion = -694665913;

        /// <summary> Gets or sets the authorized features to set. </summary>
        /// <returns> The authorized features that are set. </returns>
        public SmcAuthorizedFeatures AuthorizedFeatures { get; internal set; } = new SmcAuthorizedFeatures();

        /// <summary>
        /// Called only from CreateFrom; the object it leaves in AuthorizedFeatures is the one the
        /// reads below fill in.
        /// </summary>
        private ResetSetAuthorizedFeaturesRequest()
        {
        }

        /// <summary> Initializes an instance of the <see cref="ResetSetAuthorizedFeaturesRequest"/> class. </summary>
        /// <param name="authorizedFeatures"> The authorized features to set. </param>
        public ResetSetAuthorizedFeaturesRequest(SmcAuthorizedFeatures authorizedFeatures)
        {
            // The given features replace the instance created by the property initializer.
            this.AuthorizedFeatures = authorizedFeatures;
        }

        #region Interface

        /// <summary>
        /// Routing codes are checked before reading, so a message for another subcode never reaches
        /// the field reads.
        /// </summary>
        internal static ResetSetAuthorizedFeaturesRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 60)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetSetAuthorizedFeaturesRequest();
            // A payload that ends early throws EndOfStreamException from whichever read runs past
            // the end.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Field layout: header at offsets 0 to 3, this 32-bit value at 4 to 7, four flag
                // bytes at 8 to 11, then two 64-bit values at 12 to 19 and 20 to 27.
                request.AuthorizedFeatures.ConnectedHyperWireAxes = reader.ReadUInt32();
                // Any nonzero byte reads as true, so 1 and 255 both give true even though
                // ToMessage writes only 0 or 255.
                if (reader.ReadByte() == 0)
                {
                    request.AuthorizedFeatures.ContouredMotion = false;
                }
                else
                {
                    request.AuthorizedFeatures.ContouredMotion = true;
                }
                // Flags are positional: byte 9 is ControllerPlus, byte 10 HexapodSupport and byte
                // 11 FiveAxisScanHeadSupport, matching the write order.
                if (reader.ReadByte() == 0)
                {
                    request.AuthorizedFeatures.ControllerPlus = false;
                }
                else
                {
                    request.AuthorizedFeatures.ControllerPlus = true;
                }
                if (reader.ReadByte() == 0)
                {
                    request.AuthorizedFeatures.HexapodSupport = false;
                }
                else
                {
                    request.AuthorizedFeatures.HexapodSupport = true;
                }
                if (reader.ReadByte() == 0)
                {
                    request.AuthorizedFeatures.FiveAxisScanHeadSupport = false;
                }
                else
                {
                    request.AuthorizedFeatures.FiveAxisScanHeadSupport = true;
                }
                // BinaryReader reads these two 64-bit values little-endian, as BinaryWriter wrote
                // them.
                request.AuthorizedFeatures.BasicFlashAccessKey = reader.ReadUInt64();
                request.AuthorizedFeatures.FullFlashAccessKey = reader.ReadUInt64();
                // A valid payload ends exactly at byte 28; a longer one fails here, a shorter one
                // has already thrown in a read.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// The reply for subcode 60 has no fields, so a successful parse only confirms the
        /// operation was answered with a matching header.
        /// </summary>
        ResetSetAuthorizedFeaturesResponse IRequest<ResetSetAuthorizedFeaturesResponse>.CreateResponse(ClientServer.Message message)
        {
            return ResetSetAuthorizedFeaturesResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return ResetSetAuthorizedFeaturesResponse.CreateFrom(message);
        }

        ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            // Buffer is exactly 28 bytes; the stream over it cannot grow, so an extra write
            // throws.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                // Writes must follow the read order in CreateFrom; reordering either side alone
                // swaps fields on the other end.
                writer.Write(RequestVersion);
                writer.Write(this.AuthorizedFeatures.ConnectedHyperWireAxes);
                // True is sent as 255 and false as 0; the reader treats any nonzero byte as true.
                if (!this.AuthorizedFeatures.ContouredMotion)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                if (!this.AuthorizedFeatures.ControllerPlus)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                if (!this.AuthorizedFeatures.HexapodSupport)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                if (!this.AuthorizedFeatures.FiveAxisScanHeadSupport)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                // The two 64-bit values close the payload at offsets 12 and 20.
                writer.Write(this.AuthorizedFeatures.BasicFlashAccessKey);
                writer.Write(this.AuthorizedFeatures.FullFlashAccessKey);

                // Catches a write sequence shorter than getMessageDataSize, which would leave zero
                // bytes that the reader would misread as false flags or zero values.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Subcode 60 here must equal the subcode tested in both CreateFrom methods.
            var message = new ClientServer.Message(new ClientServer.RoutingKey(3, 60, contextKey), data);
            return message;
        }

        #region Helpers

        /// <summary>
        /// Adds up to 4 + 4 + 4 × 1 + 8 + 8 = 28 bytes; the sizes assume the types read in
        /// CreateFrom, so a changed field type must be reflected here.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int) + sizeof(uint) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(UInt64) + sizeof(UInt64);
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Reply to subcode 60; it carries only the version header.
    /// </summary>
    public sealed class ResetSetAuthorizedFeaturesResponse : IResponse
    {
        internal static readonly int RequestVersion = -694665913;

        public ResetSetAuthorizedFeaturesResponse()
        {
        }

        #region Interface

        internal static ResetSetAuthorizedFeaturesResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 60)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetSetAuthorizedFeaturesResponse();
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

            var message = new ClientServer.Message(new ClientServer.RoutingKey(3, 60, contextKey), data);
            return message;
        }

        #region Helpers

        /// <summary>
        /// Only the header is written, so every reply is 4 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int);
        }

        #endregion

        #endregion
    }
}
