/*
 * Carries the yes-or-no answer to a user file existence query, under the same File opcode and
 * UserFileExists subcode as the request. ToMessage writes the version constant and one flag byte,
 * 0 for false and 255 for true, into a 5-byte buffer. CreateFrom checks routing and version, then
 * reads that byte back and treats any nonzero value as true.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class UserFileExistsResponse : IResponse
    {
        /// <summary>
        /// Written first and compared on read, so a reply from a peer with another value is refused
        /// before the flag is read.
        /// </summary>
        internal static readonly int RequestVersion = 865766951;

        /// <summary>
        /// Used by CreateFrom, which sets DoesExist after building the instance.
        /// </summary>
        private UserFileExistsResponse() { }

        public UserFileExistsResponse(bool doesExist)
        {
            DoesExist = doesExist;
        }

        public bool DoesExist{ get; internal set; }


        internal static UserFileExistsResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.File)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)FileSubcode.UserFileExists)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileExistsResponse response = new UserFileExistsResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                    byte value_doesExist = new byte();
                    value_doesExist = reader.ReadByte();
                    // Only 0 maps to false; any other byte, such as 1 or 255, maps to true.
                    if (value_doesExist == 0)
                    {
                        response.DoesExist = false;   
                    }
                    else
                    {
                        response.DoesExist = true;
                    }

                // The payload must be exactly 5 bytes, the version plus the flag. Trailing bytes
                // are refused.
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

                    // True goes out as 255, but since the reader only tests for zero, any nonzero
                    // byte would decode the same.
                    if (!DoesExist)
                    {
                        writer.Write((byte)0);
                    }
                    else
                    {
                        writer.Write((byte)255);
                    }

                // Catches a size calculation that does not match the bytes written.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.File, (int)FileSubcode.UserFileExists, contextKey), data);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;
            messageDataSize += sizeof(int);
            // sizeof(bool) is 1, which matches the single flag byte and gives 5 bytes in total.
            messageDataSize += sizeof(bool);
            return messageDataSize;
        }

    }
}
