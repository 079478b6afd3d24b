/*
 * Carries batches of file-system change notices as a message with opcode 4 and subcode 17, with
 * one list for user files and one for configuration files. The payload starts with a 32-bit count
 * of user changes. Each user change is a length-prefixed byte path followed by a 32-bit change
 * kind. Then comes a count of configuration changes, each made of two 32-bit values. ToMessage
 * asks getMessageDataSize for the exact byte total, allocates that buffer and writes the fields in
 * the same order CreateFrom reads them, so the size method, the writer and the reader must be
 * changed together.
 */
namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed class FileSystemChangedEvent : Garvaren.Automation1.Communication.IEvent
    {
        /// <summary>
        /// Starts as an empty array. The public constructor overwrites it with whatever it is
        /// given, and the _Length helpers dereference it, so it must be non-null whenever ToMessage
        /// runs.
        /// </summary>
        public UserFileChange[] UserFileChanges { get; internal set; } = new UserFileChange[0];

        public ConfigurationFileChange[] ConfigurationFileChanges { get; internal set; } = new ConfigurationFileChange[0];

        private FileSystemChangedEvent()
        {
        }

        public FileSystemChangedEvent(UserFileChange[] userFileChanges, ConfigurationFileChange[] configurationFileChanges)
        {
            this.UserFileChanges = userFileChanges;
            this.ConfigurationFileChanges = configurationFileChanges;
        }

        internal int UserFileChanges_Length
        {
            get { return this.UserFileChanges.Length; }
        }

        internal int ConfigurationFileChanges_Length
        {
            get { return this.ConfigurationFileChanges.Length; }
        }

        internal static FileSystemChangedEvent CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 4)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 17)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            FileSystemChangedEvent value = new FileSystemChangedEvent();
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                value.UserFileChanges = Garvaren.Automation1.Communication.SerializationHelper.CreateArray<UserFileChange>(Garvaren.Automation1.Communication.SerializationHelper.ReadArrayLength(reader, 1), () => new UserFileChange());
                // Each element is a fresh UserFileChange, and its fields are read in wire order:
                // the path prefix and path bytes first, then the 32-bit kind.
                for (int i = 0; i < value.UserFileChanges_Length; i++)
                {
                    value.UserFileChanges[i].RootedUserFilePath = Garvaren.Automation1.Communication.SerializationHelper.CreateArray<System.Byte>(Garvaren.Automation1.Communication.SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0);
                    Garvaren.Automation1.Communication.SerializationHelper.DeserializeArray<System.Byte>(value.UserFileChanges[i].RootedUserFilePath, () => reader.ReadByte());
                    // The integer is cast to the enum without a range check, so any value from the
                    // wire is kept even if it names no defined member.
                    value.UserFileChanges[i].ChangeKind = (Garvaren.Automation1.Communication.FileSystemChangeKind)reader.ReadInt32();
                }

                value.ConfigurationFileChanges = Garvaren.Automation1.Communication.SerializationHelper.CreateArray<ConfigurationFileChange>(Garvaren.Automation1.Communication.SerializationHelper.ReadArrayLength(reader, 1), () => new ConfigurationFileChange());
                for (int i = 0; i < value.ConfigurationFileChanges_Length; i++)
                {
                    value.ConfigurationFileChanges[i].FileType.Value = (Garvaren.Automation1.Communication.ConfigurationFileType)reader.ReadInt32();
                    value.ConfigurationFileChanges[i].ChangeKind = (Garvaren.Automation1.Communication.FileSystemChangeKind)reader.ReadInt32();
                }

                // Bytes left over after the last configuration change make the whole message fail
                // instead of being ignored.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new System.IO.InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return value;
        }

        Garvaren.Automation1.Communication.ClientServer.Message Garvaren.Automation1.Communication.IEvent.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(data)))
            {
                // Both list counts are written as 32-bit ints, which is why getMessageDataSize
                // charges 4 bytes for each of them.
                writer.Write(this.UserFileChanges_Length);
                for (int i = 0; i < this.UserFileChanges_Length; i++)
                {
                    writer.Write(this.UserFileChanges[i].RootedUserFilePath_Length);
                    Garvaren.Automation1.Communication.SerializationHelper.SerializeArray(this.UserFileChanges[i].RootedUserFilePath, (System.Byte serialize_value) =>
                    {
                        writer.Write(serialize_value);
                    });

                    writer.Write((int)this.UserFileChanges[i].ChangeKind);
                }

                writer.Write(this.ConfigurationFileChanges_Length);
                for (int i = 0; i < this.ConfigurationFileChanges_Length; i++)
                {
                    writer.Write((int)this.ConfigurationFileChanges[i].FileType.Value);
                    writer.Write((int)this.ConfigurationFileChanges[i].ChangeKind);
                }

                if (writer.BaseStream.Position != data.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(4, 17, contextKey), data);
        }

        /// <summary>
        /// Example: two user changes with 10- and 3-byte paths plus one configuration change give 4
        /// + (4+10+4) + (4+3+4) + 4 + (4+4) = 45 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int result = 0;
            result += 4;
            for (int i = 0; i < this.UserFileChanges_Length; i++)
            {
                result += 4;
                // Only the path bytes vary in size. Every other field counted here is a fixed 4
                // bytes, including the path's own length prefix.
                result += this.UserFileChanges[i].RootedUserFilePath_Length;
                result += 4;
            }

            result += 4;
            for (int i = 0; i < this.ConfigurationFileChanges_Length; i++)
            {
                result += 4;
                result += 4;
            }

            return result;
        }
    }
}
