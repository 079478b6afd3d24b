using Garvaren.Automation1.Communication.ClientServer;
using System.IO;
using System.Linq;
using System.Text;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Implementation of the FileCount request.
    /// </summary>
    public sealed class FileCountRequest : Garvaren.Automation1.Communication.IRequest<FileCountResponse>
    {

        #region Internal Members

        /// <summary>
        /// Both paths are kept as UTF-8 byte arrays. Each defaults to empty, so it serializes as
        /// length 0.
        /// </summary>
        internal byte[] RootedUserBaseFile { get; set; } = new byte[0];

        internal int RootedUserBaseFile_Length { get { return this.RootedUserBaseFile.Length; } }

        /// <summary>
        /// This string view re-encodes on every access.
        /// </summary>
        public string RootedUserBaseFile_String
        {
            get => Encoding.UTF8.GetString(RootedUserBaseFile);
            internal set => RootedUserBaseFile = Encoding.UTF8.GetBytes(value);
        }

        internal byte[] RelativeUserPath { get; set; } = new byte[0];

        internal int RelativeUserPath_Length { get { return this.RelativeUserPath.Length; } }

        public string RelativeUserPath_String
        {
            get => Encoding.UTF8.GetString(RelativeUserPath);
            internal set => RelativeUserPath = Encoding.UTF8.GetBytes(value);
        }

        /// <summary>
        /// On the wire this flag is a single byte.
        /// </summary>
        public bool IsRecursive { get; internal set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the FileCount request.
        /// </summary>
        private FileCountRequest()
        {
        }
        /// <summary>
        /// Initializes a new instance of the FileCount request.
        /// </summary>
        /// <param name="rootedUserBaseFile">Absolute path for the project.</param>
        /// <param name="relativeUserPath">Relative path for the project.</param>
        /// <param name="isRecursive">Flag to include sub-directories in the count.</param>
        public FileCountRequest(string rootedUserBaseFile, string relativeUserPath, bool isRecursive)
        {
            // The string setters fill the byte arrays that are actually serialized.
            this.RootedUserBaseFile_String = rootedUserBaseFile;
            this.RelativeUserPath_String = relativeUserPath;
            this.IsRecursive = isRecursive;
        }


        /// <summary>
        /// Initialize a new instance of the FileCount request from an existing message.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming request.</param>
        internal static FileCountRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Callback) // Ensure the opcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)CallbackSubcode.FileCount) // Ensure the subcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileCountRequest request = new FileCountRequest();
            // The layout is version, length-prefixed base file, length-prefixed relative path,
            // then one flag byte.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check request version
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw Garvaren.Automation1.Communication.ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Fill properties
                request.RootedUserBaseFile = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () =>
                {
                    return 0;
                });
                SerializationHelper.DeserializeArray(request.RootedUserBaseFile, () =>
                {
                    return reader.ReadByte();
                });
                // The second length prefix is read only after every byte of the first path, so the
                // order must not change.
                request.RelativeUserPath = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () =>
                {
                    return 0;
                });
                SerializationHelper.DeserializeArray(request.RelativeUserPath, () =>
                {
                    return reader.ReadByte();
                });
                // Any nonzero byte counts as true, although ToMessage writes 255.
                if (reader.ReadByte() == 0)
                {
                    request.IsRecursive = false;
                }
                else 
                {
                    request.IsRecursive = true;
                }
                
                // The flag byte must be the last byte of the payload.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Factory method that creates an instance of the FileCountResponse.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming response.</param>
        FileCountResponse IRequest<FileCountResponse>.CreateResponse(Message message)
        {
            return FileCountResponse.CreateFrom(message);
        }

        /// <summary>
        /// Factory method that creates an instance of the FileCountResponse.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming response.</param>
        IResponse IRequest.CreateResponse(Message message)
        {
           return FileCountResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes the contents of the FileCount request into a Message instance.
        /// This is helpful because we can factor out common code that works with Message instances.
        /// For example, see the MessageDispatcher class.
        /// </summary>
        /// <param name="contextKey">The context key that will be used to route the final message.</param>
        /// <returns>A new Message instance that contains the contents of the serialized FileCount request.</returns>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) 
            {
                writer.Write(RequestVersion);
                // Each path is prefixed with its UTF-8 byte count.
                writer.Write(this.RootedUserBaseFile_Length);
                SerializationHelper.SerializeArray(this.RootedUserBaseFile, serialize_value =>
                {
                    writer.Write(serialize_value);
                });
                writer.Write(this.RelativeUserPath_Length);
                SerializationHelper.SerializeArray(this.RelativeUserPath, serialize_value =>
                {
                    writer.Write(serialize_value);
                });
                // false is sent as 0 and true as 255. The reader accepts any nonzero value as
                // true.
                if (!IsRecursive)
                {
                    writer.Write((byte)0);
                }
                else 
                {
                    writer.Write((byte)255);
                }
                // This throws if the writes disagree with getMessageDataSize.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing key matches the FileCount subcode checked in CreateFrom.
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileCount, contextKey), data);            
        }

        #endregion  

        #region Private Members

        /// <summary>
        /// Request version
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)-2025992865);

        private int getMessageDataSize()
        {
            // A 6-byte base file and a 3-byte relative path give 4 + 4 + 6 + 4 + 3 + 1 = 22 bytes.
            // checked throws on overflow.
            return checked(sizeof(int) + sizeof(int) + this.RootedUserBaseFile_Length + sizeof(int) + this.RelativeUserPath_Length + sizeof(byte));
        }

        #endregion

    }
}
