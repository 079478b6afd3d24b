/*
 * Carries the yes-or-no answer to a configuration file existence query. It uses the same File
 * opcode and ConfigFileExists subcode as the request. ToMessage writes the version constant and
 * then a single flag byte, 0 for false and 255 for true, into a 5-byte buffer. CreateFrom
 * validates routing and version, then turns that byte back into DoesExist and treats any nonzero
 * byte as true.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class ConfigFileExistsResponse : IResponse
    {
        /// <summary>
        /// Written first and compared on read, so a peer using another value is refused before the
        /// flag is read.
        /// </summary>
        internal static readonly int RequestVersion = -124366297;

        /// <summary>
        /// Used by CreateFrom, which fills DoesExist after creating the instance.
        /// </summary>
        private ConfigFileExistsResponse() { }

        public ConfigFileExistsResponse(bool doesExist)
        {
            DoesExist = doesExist;
        }

        public bool DoesExist{ get; internal set; }


        internal static ConfigFileExistsResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.File)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)FileSubcode.ConfigFileExists)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            ConfigFileExistsResponse response = new ConfigFileExistsResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                    byte value_doesExist = new byte();
                    value_doesExist = reader.ReadByte();
                    // Only 0 maps to false; 1, 255 or any other byte maps to true, so the reader
                    // accepts more than the writer produces.
                    if (value_doesExist == 0)
                    {
                        response.DoesExist = false;   
                    }
                    else
                    {
                        response.DoesExist = true;
                    }

                // After the 4-byte version and the 1-byte flag, the position must equal the data
                // length of 5. Any extra byte is refused.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                    // True is sent as 255, but the reader only tests for zero, so any nonzero byte
                    // would decode the same.
                    if (!DoesExist)
                    {
                        writer.Write((byte)0);
                    }
                    else
                    {
                        writer.Write((byte)255);
                    }

                // Catches a size calculation that leaves part of the buffer unwritten.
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
            messageDataSize += sizeof(int);
            // sizeof(bool) is 1 in C#, which matches the single flag byte written above and gives
            // 5 bytes in all.
            messageDataSize += sizeof(bool);
            return messageDataSize;
        }

    }
}
