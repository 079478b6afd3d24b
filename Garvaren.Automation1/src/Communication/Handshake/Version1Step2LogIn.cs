/*
 * The second handshake step. The client sends a login record with user name, password, client
 * software version and instance number; the server replies with the assigned client id, its
 * software version, its instance number and a connect error id. Strings are held as UTF-8 bytes
 * and sent as length-prefixed arrays, and each version is four int32 fields in the order Major,
 * Minor, Patch, Build. As in the other handshake records, CreateFrom checks the leading type id,
 * bounds each array length by the bytes left and rejects trailing bytes, while ToBytes writes into
 * a buffer sized exactly by _getDataSize.
 */
using System;

namespace Garvaren.Automation1.Communication.Handshake
{
    internal class Version1Step2LogInSend : IHandshakeType
    {
        internal static readonly int HandshakeTypeId = 1371495792;

        /// <summary>
        /// Raw UTF-8 bytes as sent. The _String properties convert to and from them, and the
        /// _Length properties count bytes, which can exceed characters: "é" is one character but
        /// two bytes.
        /// </summary>
        internal byte[] UserName { get; set; } = new byte[0];
        internal byte[] Password { get; set; } = new byte[0];

        /// <summary>
        /// Each record gets its own instance, which CreateFrom fills part by part.
        /// </summary>
        public VersionNumber ClientSoftwareVersion { get; internal set; } = new VersionNumber();

        internal Version1Step2LogInSend()
        {
        }

        /// <summary>
        /// Both strings are encoded to UTF-8 here; a null userName or password throws from
        /// Encoding.GetBytes.
        /// </summary>
        internal Version1Step2LogInSend(string userName, string password, VersionNumber clientSoftwareVersion, int clientInstanceNumber)
        {
            UserName_String = userName;
            Password_String = password;
            ClientSoftwareVersion = clientSoftwareVersion;
            ClientInstanceNumber = clientInstanceNumber;
        }

        internal int UserName_Length
        {
            get{ return UserName.Length; }
        }

        public string UserName_String
        {
            // Encoding.UTF8 replaces invalid byte sequences instead of throwing, so received bytes
            // always decode to some string.
            get => System.Text.Encoding.UTF8.GetString(UserName);
            internal set => UserName = System.Text.Encoding.UTF8.GetBytes(value);
        }

        internal int Password_Length
        {
            get{ return Password.Length; }
        }

        public string Password_String
        {
            get => System.Text.Encoding.UTF8.GetString(Password);
            internal set => Password = System.Text.Encoding.UTF8.GetBytes(value);
        }

        public int ClientInstanceNumber { get; internal set; }

        public static Version1Step2LogInSend CreateFrom(byte[] data)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException("data");
            }

            var result = new Version1Step2LogInSend();

            // Expects, in order: int32 type id, user name length and bytes, password length and
            // bytes, four version int32s, then the instance number int32.
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data)))
            {
                var readHandshakeTypeId = reader.ReadInt32();
                if (readHandshakeTypeId != HandshakeTypeId)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_UnexpectedStep(string.Format("expected {0}, got {1}", HandshakeTypeId, readHandshakeTypeId));
                }
                result.UserName = SerializationHelper.CreateArray<byte>(_readArrayLength(reader), () => 0);
                SerializationHelper.DeserializeArray<byte>(result.UserName, () => reader.ReadByte());
                result.Password = SerializationHelper.CreateArray<byte>(_readArrayLength(reader), () => 0);
                SerializationHelper.DeserializeArray<byte>(result.Password, () => reader.ReadByte());
                // The version parts are assigned into the existing ClientSoftwareVersion object
                // rather than a new one.
                result.ClientSoftwareVersion.Major = reader.ReadInt32();
                result.ClientSoftwareVersion.Minor = reader.ReadInt32();
                result.ClientSoftwareVersion.Patch = reader.ReadInt32();
                result.ClientSoftwareVersion.Build = reader.ReadInt32();
                result.ClientInstanceNumber = reader.ReadInt32();
                if (reader.BaseStream.Position != data.Length)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_StepDeserializationNotAllData();
                }
            }

            return result;
        }

        public byte[] ToBytes()
        {
            // The buffer is sized first, so the write order below must match both _getDataSize and
            // CreateFrom.
            var result = new byte[_getDataSize()];

            using (var writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(result)))
            {
                writer.Write(HandshakeTypeId);
                writer.Write(UserName_Length);
                SerializationHelper.SerializeArray(UserName, (serialize_value) => writer.Write(serialize_value));
                writer.Write(Password_Length);
                SerializationHelper.SerializeArray(Password, (serialize_value) => writer.Write(serialize_value));
                writer.Write(ClientSoftwareVersion.Major);
                writer.Write(ClientSoftwareVersion.Minor);
                writer.Write(ClientSoftwareVersion.Patch);
                writer.Write(ClientSoftwareVersion.Build);
                writer.Write(ClientInstanceNumber);

                if (writer.BaseStream.Position != result.Length)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_StepSerializationNotAllData();
                }
            }

            return result;
        }

        private int _getDataSize()
        {
            // Example: a 5-byte user name and a 6-byte password give 4 + 4 + 5 + 4 + 6 + 16 + 4 =
            // 43 bytes.
            return ((((((((((((4 + 4) + UserName_Length) + 4) + Password_Length) + 4) + 4) + 4) + 4) + 4))));
        }

        /// <summary>
        /// Rejects a negative length prefix, or one longer than the bytes still unread, with
        /// EndOfStreamException before allocating.
        /// </summary>
        private static int _readArrayLength(System.IO.BinaryReader reader)
        {
            var length = reader.ReadInt32();
            if (length < 0 || length > reader.BaseStream.Length - reader.BaseStream.Position)
            {
                throw new System.IO.EndOfStreamException();
            }
            return length;
        }

    }

    /// <summary>
    /// A fixed-size record with no arrays, so it needs no length checks: eight int32 values, 32
    /// bytes in all.
    /// </summary>
    internal class Version1Step2LogInReply : IHandshakeType
    {
        internal static readonly int HandshakeTypeId = 2017822814;

        /// <summary>
        /// Created empty so CreateFrom can set its four parts in place.
        /// </summary>
        public VersionNumber ServerSoftwareVersion { get; internal set; } = new VersionNumber();

        internal Version1Step2LogInReply()
        {
        }

        internal Version1Step2LogInReply(int clientId, VersionNumber serverSoftwareVersion, int serverInstanceNumber, int connectErrorId)
        {
            ClientId = clientId;
            ServerSoftwareVersion = serverSoftwareVersion;
            ServerInstanceNumber = serverInstanceNumber;
            ConnectErrorId = connectErrorId;
        }

        public int ClientId { get; internal set; }

        public int ServerInstanceNumber { get; internal set; }

        public int ConnectErrorId { get; internal set; }

        public static Version1Step2LogInReply CreateFrom(byte[] data)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException("data");
            }

            var result = new Version1Step2LogInReply();

            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data)))
            {
                var readHandshakeTypeId = reader.ReadInt32();
                if (readHandshakeTypeId != HandshakeTypeId)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_UnexpectedStep(string.Format("expected {0}, got {1}", HandshakeTypeId, readHandshakeTypeId));
                }
                // The read order must mirror ToBytes: client id, the four version parts, server
                // instance number, connect error id.
                result.ClientId = reader.ReadInt32();
                result.ServerSoftwareVersion.Major = reader.ReadInt32();
                result.ServerSoftwareVersion.Minor = reader.ReadInt32();
                result.ServerSoftwareVersion.Patch = reader.ReadInt32();
                result.ServerSoftwareVersion.Build = reader.ReadInt32();
                result.ServerInstanceNumber = reader.ReadInt32();
                result.ConnectErrorId = reader.ReadInt32();
                // Rejects records longer than 32 bytes; shorter ones fail earlier when ReadInt32
                // runs out of data.
                if (reader.BaseStream.Position != data.Length)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_StepDeserializationNotAllData();
                }
            }

            return result;
        }

        public byte[] ToBytes()
        {
            var result = new byte[_getDataSize()];

            using (var writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(result)))
            {
                writer.Write(HandshakeTypeId);
                writer.Write(ClientId);
                writer.Write(ServerSoftwareVersion.Major);
                writer.Write(ServerSoftwareVersion.Minor);
                writer.Write(ServerSoftwareVersion.Patch);
                writer.Write(ServerSoftwareVersion.Build);
                writer.Write(ServerInstanceNumber);
                writer.Write(ConnectErrorId);

                if (writer.BaseStream.Position != result.Length)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_StepSerializationNotAllData();
                }
            }

            return result;
        }

        private int _getDataSize()
        {
            // Eight int32 fields at 4 bytes each: type id, client id, four version parts, server
            // instance number and connect error id.
            return ((((((((4 + 4) + 4) + 4) + 4) + 4) + 4) + 4));
        }

    }

}
