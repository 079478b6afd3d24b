using System;
using Garvaren.Automation1.Communication.ClientServer;
using System.IO;
namespace Garvaren.Automation1.Communication.Requests.ControllerCapabilities
{
    /// <summary>
    /// BEGIN(GetEthernetConfigurationSupportResponseDocBlock)
    /// GetEthernetConfigurationSupportResponse
    /// BEGIN(Description)
    /// Get whether the controller supports modifications to the configuration file, and
    /// if it has any Ethernet modules.
    /// 
    /// If so, get the IDs of those Ethernet modules.
    /// END(Description)
    ///
    /// BEGIN(Properties)
    ///  : IsEthernetConfigurable
    ///      Non-nullable : @"System.Boolean"
    ///      Default value : write-only
    /// 
    ///    Indicator if the controller supports modifications to the configuration file
    /// 
    ///  : EthernetIds
    ///      Non-nullable : @"System.UInt32[]"
    ///      Default value : write-only
    /// 
    ///    Array of IDs for the Ethernet modules in the controller
    /// END(Properties)
    /// END(GetEthernetConfigurationSupportResponseDocBlock)
    /// 
    /// BEGIN(GetEthernetConfigurationSupportRequestDocBlock)
    /// GetEthernetConfigurationSupportRequest
    /// BEGIN(Description)
    /// To determine whether the controller supports modifications to the configuration file,
    /// and whether or not the controller has any Ethernet modules.
    /// 
    /// If so, find the IDs for those Ethernet modules.
    /// END(Description)
    ///
    /// BEGIN(Properties)
    ///  (None)
    /// END(Properties)
    /// END(GetEthernetConfigurationSupportRequestDocBlock)
    /// </summary>
    public sealed class GetEthernetConfigurationSupportRequest : IRequest<GetEthernetConfigurationSupportResponse>
    {
        /// <summary>
        /// Constructor for the GetEthernetConfigurationSupportRequest request.
        /// </summary>
        public GetEthernetConfigurationSupportRequest()
        {
        }

        /// <summary>
        /// Decodes the request with opcode 11 and subcode 3. Its payload is only the 4-byte
        /// version.
        /// </summary>
        internal static GetEthernetConfigurationSupportRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 11)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new GetEthernetConfigurationSupportRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse overloads decode with
        /// GetEthernetConfigurationSupportResponse.CreateFrom.
        /// </summary>
        GetEthernetConfigurationSupportResponse IRequest<GetEthernetConfigurationSupportResponse>.CreateResponse(ClientServer.Message message)
        {
            return GetEthernetConfigurationSupportResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return GetEthernetConfigurationSupportResponse.CreateFrom(message);
        }

        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing key (11, 3) must match the checks in both CreateFrom methods of this
            // file.
            return new ClientServer.Message(new RoutingKey(11, 3, contextKey), messageData);
        }

        /// <summary>
        /// The payload is 4 bytes: the version only.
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
        internal static readonly int RequestVersion = 1046562763;
    }

    /// <inheritdoc cref="GetEthernetConfigurationSupportRequest" />
    public sealed class GetEthernetConfigurationSupportResponse : IResponse
    {
        /// <summary>
        /// Array of IDs for the Ethernet modules in the controller
        /// </summary>
        public uint[] EthernetIds { get; internal set; } = new uint[0];

        /// <summary>
        /// Used only by CreateFrom, which replaces the default empty EthernetIds array.
        /// </summary>
        private GetEthernetConfigurationSupportResponse()
        {
        }

        /// <summary>
        /// Constructor for the GetEthernetConfigurationSupportResponse response.
        /// </summary>
        /// <param name="isEthernetConfigurable">Indicator if the controller supports modifications to the configuration file</param>
        /// <param name="ethernetIds">Array of IDs for the Ethernet modules in the controller</param>
        public GetEthernetConfigurationSupportResponse(bool isEthernetConfigurable, uint[] ethernetIds)
        {
            IsEthernetConfigurable = isEthernetConfigurable;
            // The array is stored by reference. A null value makes EthernetIds_Length throw during
            // serialization.
            EthernetIds = ethernetIds;
        }

        /// <summary>
        /// Indicator if the controller supports modifications to the configuration file
        /// </summary>
        public bool IsEthernetConfigurable { get; internal set; }

        /// <summary>
        /// This count is the int32 prefix written before the IDs. getMessageDataSize also uses it
        /// to size the buffer.
        /// </summary>
        internal int EthernetIds_Length
        {
            get
            {
                return EthernetIds.Length;
            }
        }

        /// <summary>
        /// The payload is the version, then a one-byte flag, then an int32 count, then that many
        /// uint32 IDs.
        /// </summary>
        internal static GetEthernetConfigurationSupportResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 11)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new GetEthernetConfigurationSupportResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Any nonzero byte decodes as true. ToMessage writes 0xFF for true, but this
                // reader accepts other nonzero values too.
                if (reader.ReadByte() == 0)
                {
                    response.IsEthernetConfigurable = false;
                }
                else
                {
                    response.IsEthernetConfigurable = true;
                }
                // A count of zero yields an empty array, and nothing more is read for the IDs.
                response.EthernetIds = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 4), () => new uint());
                SerializationHelper.DeserializeArray(response.EthernetIds, () => reader.ReadUInt32());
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
                writer.Write(RequestVersion);
                // The flag is one byte: 0 for false and 0xFF for true. It is not BinaryWriter's
                // bool encoding.
                if (!this.IsEthernetConfigurable)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte) 0xFF);
                }
                writer.Write(EthernetIds_Length);
                SerializationHelper.SerializeArray(EthernetIds, (uint serialize_value) => writer.Write(serialize_value));
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new RoutingKey(11, 3, contextKey), messageData);
        }

        /// <summary>
        /// For example, three IDs give 4 + 1 + 4 + 3×4 = 21 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += sizeof(int);
            size += sizeof(byte);
            size += sizeof(int);
            size += sizeof(uint) * this.EthernetIds_Length;
            return size;
        }

        /// <summary>
        /// The version number of this request class.
        /// </summary>
        internal static readonly int RequestVersion = 1046562763;
    }
}
