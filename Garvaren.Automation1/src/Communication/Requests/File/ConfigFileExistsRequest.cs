/*
 * Carries a query for whether a configuration file of a given ConfigurationFileType exists, and
 * turns it to and from the wire. ToMessage sizes a byte buffer with getMessageDataSize, then
 * writes the version constant and the file type as two little-endian 32-bit integers. It wraps
 * them in a Message routed by the File opcode and the ConfigFileExists subcode. CreateFrom
 * reverses this on the receiving side, checking routing and version before it reads anything.
 * CreateResponse hands the reply message to ConfigFileExistsResponse.CreateFrom.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class ConfigFileExistsRequest : IRequest<ConfigFileExistsResponse>
    {
        /// <summary>
        /// Written first in every message and compared on read, so a peer built with a different
        /// value is refused before any field is read.
        /// </summary>
        internal static readonly int RequestVersion = -124366297;

        /// <summary>
        /// Used by CreateFrom, which builds an empty instance and then fills FileType from the
        /// message.
        /// </summary>
        private ConfigFileExistsRequest() { }

        public ConfigFileExistsRequest(ConfigurationFileType fileType)
        {
            FileType = fileType;
        }

        public ConfigurationFileType FileType{ get; internal set; }


        internal static ConfigFileExistsRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Opcode and subcode are checked before the payload is touched, so a message for
            // another request type fails here instead of being misread.
            if (message.RoutingKey.Opcode != (int)Opcode.File)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)FileSubcode.ConfigFileExists)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            ConfigFileExistsRequest request = new ConfigFileExistsRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                    // The cast does not check the number against the defined members of
                    // ConfigurationFileType, so an unknown value from the wire is kept as is.
                    int value_fileType = new int();
                    value_fileType = reader.ReadInt32();
                    request.FileType = (ConfigurationFileType)value_fileType;

                // With an 8-byte payload the reader stands at 8 here, and any trailing byte makes
                // the lengths differ. A payload shorter than 8 bytes fails earlier, with
                // EndOfStreamException from ReadInt32.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse forms decode the reply the same way; this one gives callers the
        /// typed response.
        /// </summary>
        ConfigFileExistsResponse IRequest<ConfigFileExistsResponse>.CreateResponse(Message message)
        {
            return ConfigFileExistsResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return ConfigFileExistsResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer has exactly the computed size. A MemoryStream over a fixed array cannot
            // grow, so writing more throws, and the position check below catches writing less.
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                    writer.Write((int)FileType);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.File, (int)FileSubcode.ConfigFileExists, contextKey), data);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;
            // Version header, 4 bytes.
            messageDataSize += sizeof(int);
            // FileType, sent as its underlying int, for 8 bytes in total.
            messageDataSize += sizeof(int);
            return messageDataSize;
        }

    }
}
