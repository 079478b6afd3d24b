/*
 * Carries a FileId string and a StartingFilePosition as a request whose reply is a
 * UserFileStreamSizeResponse. FileId is held as UTF-8 bytes behind a string property. The payload
 * is the version integer, the FileId byte count and bytes, and then the starting position as an
 * int. ToMessage and CreateFrom keep this order under the File opcode and the UserFileStreamSize
 * subcode.
 */
using System.Collections.Concurrent;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class UserFileStreamSizeRequest : IRequest<UserFileStreamSizeResponse>
    {
        /// <summary>
        /// Written first and compared on read, so a peer with another value is refused before the
        /// FileId is read.
        /// </summary>
        internal static readonly int RequestVersion = -1721666899;

        /// <summary>
        /// Used by CreateFrom, which sets FileId as bytes and StartingPosition directly.
        /// </summary>
        private UserFileStreamSizeRequest() { }

        public UserFileStreamSizeRequest(string fileId, StartingFilePosition startingPosition)
        {
            FileId_String = fileId;
            StartingPosition = startingPosition;
        }

        /// <summary>
        /// Counts UTF-8 bytes, not characters; both the wire count and the buffer size use it.
        /// </summary>
        internal int FileId_Length 
        {
            get { return FileId.Length; }
        }
        public string FileId_String
        {
            // Decodes on every call. Invalid UTF-8 from the wire comes back as replacement
            // characters instead of an error.
            get { return Encoding.UTF8.GetString(FileId); }
            internal set { FileId = Encoding.UTF8.GetBytes(value); }
        }
        /// <summary>
        /// Starts empty, so an instance without a value sends a zero-length id.
        /// </summary>
        internal byte[] FileId{ get; set; } = new byte[] { };
        public StartingFilePosition StartingPosition{ get; internal set; }


        internal static UserFileStreamSizeRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.File)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)FileSubcode.UserFileStreamSize)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            UserFileStreamSizeRequest request = new UserFileStreamSizeRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                    // The FileId byte count comes first. Its bytes follow, read one per call by
                    // the element reader below.
                    int value_FileId = SerializationHelper.ReadArrayLength(reader, 1);
                    request.FileId = SerializationHelper.CreateArray<byte>(
                        value_FileId,
                        () => new byte());
                    SerializationHelper.DeserializeArray<byte>(
                        request.FileId,
                        () =>
                        {
                            byte value = new byte();
                            value = reader.ReadByte();
                            return value;
                        });

                    // The cast does not check the value against StartingFilePosition's members, so
                    // an unknown number is kept.
                    int value_startingPosition = new int();
                    value_startingPosition = reader.ReadInt32();
                    request.StartingPosition = (StartingFilePosition)value_startingPosition;

                // Anything after the starting position is refused.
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
        UserFileStreamSizeResponse IRequest<UserFileStreamSizeResponse>.CreateResponse(Message message)
        {
            return UserFileStreamSizeResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return UserFileStreamSizeResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer has exactly the computed size, so writing more throws and writing less is
            // caught below.
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                    // The byte count is written before the bytes so that CreateFrom can size the
                    // array first.
                    writer.Write(FileId_Length);
                    SerializationHelper.SerializeArray<byte>(
                        FileId,
                        (value) => { writer.Write(value); });

                    writer.Write((int)StartingPosition);

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.File, (int)FileSubcode.UserFileStreamSize, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // Example: FileId "abc" is 3 bytes, which gives 4 + 4 + 3 + 4 = 15 bytes.
            int messageDataSize = 0;
            messageDataSize += sizeof(int);
            messageDataSize += sizeof(int);
            messageDataSize += FileId_Length;
            messageDataSize += sizeof(int);
            return messageDataSize;
        }

    }
}
