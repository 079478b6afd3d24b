/*
 * Carries a notice of file system changes, split into user file changes and configuration file
 * changes, in a flat little-endian layout. After the version integer comes the user change count,
 * then for each entry a path byte count, the path bytes and the change kind. Next come the
 * configuration change count and, for each entry, the file type and the change kind.
 * getMessageDataSize walks both arrays to size the buffer exactly, ToMessage fills it in that
 * order and CreateFrom reads it back in the same order, so the three must change together. It has
 * no response and is routed under the File opcode and the OnFileSystemChanged subcode.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class OnFileSystemChangedEvent : IEvent
    {
        /// <summary>
        /// Written first and compared on read, so a message from a peer with another value is
        /// refused before any count is trusted.
        /// </summary>
        internal static readonly int RequestVersion = 1529662924;

        /// <summary>
        /// Used by CreateFrom, which replaces the empty default arrays with arrays sized from the
        /// message.
        /// </summary>
        private OnFileSystemChangedEvent() { }

        public OnFileSystemChangedEvent(UserFileChange[] userFileChanges, ConfigurationFileChange[] configurationFileChanges)
        {
            UserFileChanges = userFileChanges;
            ConfigurationFileChanges = configurationFileChanges;
        }

        /// <summary>
        /// Gives the count written on the wire and bounds every loop here. It reads the array when
        /// called, so assigning a new array changes it.
        /// </summary>
        internal int UserFileChanges_Length 
        {
            get { return UserFileChanges.Length; }
        }
        /// <summary>
        /// Defaults to an empty array, so a freshly built instance reports zero entries until an
        /// array is assigned.
        /// </summary>
        public UserFileChange[] UserFileChanges{ get; internal set; } = new UserFileChange[] { };
        internal int ConfigurationFileChanges_Length 
        {
            get { return ConfigurationFileChanges.Length; }
        }
        public ConfigurationFileChange[] ConfigurationFileChanges{ get; internal set; } = new ConfigurationFileChange[] { };


        internal static OnFileSystemChangedEvent CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.File)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)FileSubcode.OnFileSystemChanged)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            OnFileSystemChangedEvent events = new OnFileSystemChangedEvent();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                    // Reads the number of user change entries that follow. The array is created at
                    // this size and then filled in place by index.
                    int value_userFileChanges = SerializationHelper.ReadArrayLength(reader, 1);
                    events.UserFileChanges = SerializationHelper.CreateArray<UserFileChange>(
                        value_userFileChanges,
                        () => new UserFileChange());
                    // The bound comes from the array just created, so the loop runs exactly
                    // value_userFileChanges times.
                    for (int i = 0; i < events.UserFileChanges_Length; i++)
                    {
                    // Each path is a byte count followed by raw bytes. The element reader below
                    // takes one byte per call, so the bytes it consumes line up with that count.
                    int value_RootedUserFilePath = SerializationHelper.ReadArrayLength(reader, 1);
                    events.UserFileChanges[i].RootedUserFilePath = SerializationHelper.CreateArray<byte>(
                        value_RootedUserFilePath,
                        () => new byte());
                    SerializationHelper.DeserializeArray<byte>(
                        events.UserFileChanges[i].RootedUserFilePath,
                        () =>
                        {
                            byte value = new byte();
                            value = reader.ReadByte();
                            return value;
                        });

                        // The cast does not check the change kind against the defined members, so
                        // an unknown number is kept.
                        events.UserFileChanges[i].ChangeKind = (FileSystemChangeKind)reader.ReadInt32();

                        
                    }

                    // The layout has no offsets, so configuration changes begin only after every
                    // user entry has been read.
                    int value_configurationFileChanges = SerializationHelper.ReadArrayLength(reader, 1);
                    events.ConfigurationFileChanges = SerializationHelper.CreateArray<ConfigurationFileChange>(
                        value_configurationFileChanges,
                        () => new ConfigurationFileChange());
                    for (int i = 0; i < events.ConfigurationFileChanges_Length; i++)
                    {
                        // Each configuration entry is exactly two ints, file type and then change
                        // kind, and neither cast checks the range.
                        events.ConfigurationFileChanges[i].FileType.Value = (ConfigurationFileType)reader.ReadInt32();

                        events.ConfigurationFileChanges[i].ChangeKind = (FileSystemChangeKind)reader.ReadInt32();

                        
                    }

                // If a count is smaller than the number of entries sent, bytes are left unread and
                // the message is refused here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return events;
        }

        Message IEvent.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);

                    // Each count is written before its entries. CreateFrom relies on this order to
                    // size arrays before reading them.
                    writer.Write(UserFileChanges_Length);
                    for (int i = 0; i < UserFileChanges_Length; i++)
                    {
                    // Writes the path's byte count, not a character count, so the reader knows how
                    // many raw bytes follow.
                    writer.Write(UserFileChanges[i].RootedUserFilePath_Length);
                    SerializationHelper.SerializeArray<byte>(
                        UserFileChanges[i].RootedUserFilePath,
                        (value) => { writer.Write(value); });
                        writer.Write((int)UserFileChanges[i].ChangeKind);

                        
                    }

                    writer.Write(ConfigurationFileChanges_Length);
                    for (int i = 0; i < ConfigurationFileChanges_Length; i++)
                    {
                        writer.Write((int)ConfigurationFileChanges[i].FileType.Value);

                        writer.Write((int)ConfigurationFileChanges[i].ChangeKind);

                        
                    }

                // Catches any drift between getMessageDataSize and the bytes actually written.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.File, (int)FileSubcode.OnFileSystemChanged, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // Example: one user change with a 10-byte path and one configuration change gives 4 +
            // 4 + (4 + 10 + 4) + 4 + (4 + 4) = 38 bytes.
            int messageDataSize = 0;
            messageDataSize += sizeof(int);
            messageDataSize += sizeof(int);
            for (int i = 0; i < UserFileChanges_Length; i++)
            {
                // Per user entry: path count, path bytes and change kind.
                messageDataSize += sizeof(int);
                messageDataSize += UserFileChanges[i].RootedUserFilePath_Length;
                messageDataSize += sizeof(int);
            }
            // Count of configuration entries, followed by two ints for each entry.
            messageDataSize += sizeof(int);
            for (int i = 0; i < ConfigurationFileChanges_Length; i++)
            {
                messageDataSize += sizeof(int);
                messageDataSize += sizeof(int);
            }
            return messageDataSize;
        }

    }
}
