/*
 * Asks whether a user file exists, given a rooted base file and a path relative to it. Both
 * strings are held as UTF-8 byte arrays: the public string properties encode on set and decode on
 * every get. getMessageDataSize measures the byte arrays and ToMessage writes them. The payload is
 * the version integer, then for each string its byte count followed by its bytes. CreateFrom reads
 * these back in the same order under the File opcode and the UserFileExists subcode, and replies
 * are decoded by UserFileExistsResponse.CreateFrom.
 */
using System.Collections.Concurrent;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class UserFileExistsRequest : IRequest<UserFileExistsResponse>
    {
        /// <summary>
        /// Written first and compared on read, so a mismatched peer is refused before any length is
        /// read.
        /// </summary>
        internal static readonly int RequestVersion = 865766951;

        /// <summary>
        /// Used by CreateFrom, which sets the byte arrays directly instead of going through the
        /// string properties.
        /// </summary>
        private UserFileExistsRequest() { }

        /// <summary>
        /// Both strings are encoded to UTF-8 here, so all later length and size calculations work
        /// on bytes.
        /// </summary>
        public UserFileExistsRequest(string rootedBaseFile, string relativePath)
        {
            RootedBaseFile_String = rootedBaseFile;
            RelativePath_String = relativePath;
        }

        /// <summary>
        /// Counts bytes, not characters: 'é' is one string character but two UTF-8 bytes. The wire
        /// count and the buffer size both use this byte count.
        /// </summary>
        internal int RootedBaseFile_Length 
        {
            get { return RootedBaseFile.Length; }
        }
        public string RootedBaseFile_String
        {
            // Decodes again on each call. Bytes received that are not valid UTF-8 come back as
            // replacement characters instead of raising an error.
            get { return Encoding.UTF8.GetString(RootedBaseFile); }
            internal set { RootedBaseFile = Encoding.UTF8.GetBytes(value); }
        }
        /// <summary>
        /// Starts empty, so an instance without a value serializes as a zero-length string.
        /// </summary>
        internal byte[] RootedBaseFile{ get; set; } = new byte[] { };
        internal int RelativePath_Length 
        {
            get { return RelativePath.Length; }
        }
        public string RelativePath_String
        {
            get { return Encoding.UTF8.GetString(RelativePath); }
            internal set { RelativePath = Encoding.UTF8.GetBytes(value); }
        }
        internal byte[] RelativePath{ get; set; } = new byte[] { };


        internal static UserFileExistsRequest CreateFrom(Message message)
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

            UserFileExistsRequest request = new UserFileExistsRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                    // The byte count comes from the wire. A count that runs past the end of the
                    // data is refused before the array is created.
                    int value_RootedBaseFile = SerializationHelper.ReadArrayLength(reader, 1);
                    request.RootedBaseFile = SerializationHelper.CreateArray<byte>(
                        value_RootedBaseFile,
                        () => new byte());
                    SerializationHelper.DeserializeArray<byte>(
                        request.RootedBaseFile,
                        () =>
                        {
                            byte value = new byte();
                            value = reader.ReadByte();
                            return value;
                        });

                    // The relative path follows directly after the base file bytes. The layout has
                    // no offsets, so this order must match ToMessage.
                    int value_RelativePath = SerializationHelper.ReadArrayLength(reader, 1);
                    request.RelativePath = SerializationHelper.CreateArray<byte>(
                        value_RelativePath,
                        () => new byte());
                    SerializationHelper.DeserializeArray<byte>(
                        request.RelativePath,
                        () =>
                        {
                            byte value = new byte();
                            value = reader.ReadByte();
                            return value;
                        });

                // Any byte left after the second string is refused.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse forms decode the reply through the same CreateFrom.
        /// </summary>
        UserFileExistsResponse IRequest<UserFileExistsResponse>.CreateResponse(Message message)
        {
            return UserFileExistsResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return UserFileExistsResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer has exactly the computed size, so writing more throws and writing less is
            // caught below.
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                    // The byte count goes first so that CreateFrom can size the array before it
                    // reads the bytes.
                    writer.Write(RootedBaseFile_Length);
                    SerializationHelper.SerializeArray<byte>(
                        RootedBaseFile,
                        (value) => { writer.Write(value); });

                    writer.Write(RelativePath_Length);
                    SerializationHelper.SerializeArray<byte>(
                        RelativePath,
                        (value) => { writer.Write(value); });

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.File, (int)FileSubcode.UserFileExists, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // Example: a 12-byte base file and a 5-byte relative path give 4 + 4 + 12 + 4 + 5 = 29
            // bytes.
            int messageDataSize = 0;
            messageDataSize += sizeof(int);
            messageDataSize += sizeof(int);
            messageDataSize += RootedBaseFile_Length;
            messageDataSize += sizeof(int);
            messageDataSize += RelativePath_Length;
            return messageDataSize;
        }

    }
}
