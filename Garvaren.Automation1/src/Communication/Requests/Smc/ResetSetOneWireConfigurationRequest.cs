/*
 * Serializes a one-wire configuration into a fixed 24-byte payload under opcode 3, subcode 66, and
 * parses it back; the reply carries only a 4-byte version header. The request's ToMessage writes
 * the header and then Axis, SensorNumber, Uid and Source in a fixed order with no tags, and
 * CreateFrom reads them back in that order into the OneWireConfiguration from the property
 * initializer. The size helper, the write order and the read order therefore form one contract
 * that must change together. CreateResponse passes the reply to the response's CreateFrom, which
 * checks the same codes and version.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System;
    using System.IO;

    public sealed class ResetSetOneWireConfigurationRequest : IRequest<ResetSetOneWireConfigurationResponse>
    {
        /// <summary>
        /// Fixed header at the start of both request and reply payloads; the response's copy must
        /// stay equal to this one.
        /// </summary>
        internal static readonly int RequestVersion = 35329684;

        /// <summary> Gets or sets the configuration to set. </summary>
        /// <returns> The configuration that are set. </returns>
        public OneWireConfiguration Configuration { get; internal set; } = new OneWireConfiguration();

        /// <summary>
        /// Called only from CreateFrom; the Configuration object created by the property
        /// initializer is what the reads below populate.
        /// </summary>
        private ResetSetOneWireConfigurationRequest()
        {
        }

        /// <summary> Initializes an instance of the <see cref="ResetSetOneWireConfigurationRequest"/> class. </summary>
        /// <param name="configuration"> The configuration to set. </param>
        public ResetSetOneWireConfigurationRequest(OneWireConfiguration configuration)
        {
            // The given configuration replaces the one created by the property initializer.
            this.Configuration = configuration;
        }

        #region Interface

        /// <summary>
        /// Routing codes are checked first, so a message for another subcode is refused before its
        /// bytes are read.
        /// </summary>
        internal static ResetSetOneWireConfigurationRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 66)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetSetOneWireConfigurationRequest();
            // A payload that ends early throws EndOfStreamException from whichever read runs past
            // the end.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Layout after the header: Axis at offsets 4 to 7, SensorNumber at 8 to 11, Uid at
                // 12 to 19, Source at 20 to 23, all little-endian.
                request.Configuration.Axis = reader.ReadUInt32();
                request.Configuration.SensorNumber = reader.ReadUInt32();
                request.Configuration.Uid = reader.ReadUInt64();
                request.Configuration.Source = reader.ReadUInt32();
                // A valid payload ends at byte 24; trailing data fails here, missing data has
                // already thrown in a read.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// The reply for subcode 66 has no fields, so parsing it checks only codes, header and
        /// length.
        /// </summary>
        ResetSetOneWireConfigurationResponse IRequest<ResetSetOneWireConfigurationResponse>.CreateResponse(ClientServer.Message message)
        {
            return ResetSetOneWireConfigurationResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return ResetSetOneWireConfigurationResponse.CreateFrom(message);
        }

        ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is exactly 24 bytes and its stream cannot grow, so an extra write throws
            // instead of extending it.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                // Write order must mirror the read order in CreateFrom; reordering one side alone
                // swaps field values on the other.
                writer.Write(RequestVersion);
                writer.Write(this.Configuration.Axis);
                writer.Write(this.Configuration.SensorNumber);
                writer.Write(this.Configuration.Uid);
                writer.Write(this.Configuration.Source);

                // Catches writes that stop short of 24 bytes, which would otherwise send zeros the
                // reader would take as real values.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Subcode 66 must match the value tested in both CreateFrom methods; the context key
            // is passed through unchecked.
            var message = new ClientServer.Message(new ClientServer.RoutingKey(3, 66, contextKey), data);
            return message;
        }

        #region Helpers

        /// <summary>
        /// Adds up to 4 + 4 + 4 + 8 + 4 = 24 bytes; the sizes assume the types read in CreateFrom,
        /// and a new field needs its size added here.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int) + sizeof(uint) + sizeof(uint) + sizeof(UInt64) + sizeof(uint);
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Reply to subcode 66; it holds only the version header.
    /// </summary>
    public sealed class ResetSetOneWireConfigurationResponse : IResponse
    {
        internal static readonly int RequestVersion = 35329684;

        public ResetSetOneWireConfigurationResponse()
        {
        }

        #region Interface

        internal static ResetSetOneWireConfigurationResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 66)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ResetSetOneWireConfigurationResponse();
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

            var message = new ClientServer.Message(new ClientServer.RoutingKey(3, 66, contextKey), data);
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
