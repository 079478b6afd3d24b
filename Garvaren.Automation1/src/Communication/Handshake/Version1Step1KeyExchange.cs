/*
 * The two records of the first handshake step: the client's public key sent to the server, and the
 * server's reply with its public key and a connect error id. Both use the binary form of the other
 * handshake records: an int32 type id, then fields in a fixed order, with each byte array prefixed
 * by its int32 length. CreateFrom validates the type id and every array length and fails on
 * leftover bytes. ToBytes allocates exactly _getDataSize bytes and fails if they are not all
 * written.
 */
namespace Garvaren.Automation1.Communication.Handshake
{
    internal class Version1Step1KeyExchangeSend : IHandshakeType
    {
        /// <summary>
        /// Leads the serialized record and is checked first on read, so a reply record or any other
        /// step cannot be parsed as this one.
        /// </summary>
        internal static readonly int HandshakeTypeId = 377878648;

        public byte[] ClientPublicKey { get; internal set; } = new byte[0];

        internal Version1Step1KeyExchangeSend()
        {
        }

        internal Version1Step1KeyExchangeSend(byte[] clientPublicKey)
        {
            ClientPublicKey = clientPublicKey;
        }

        internal int ClientPublicKey_Length
        {
            get{ return ClientPublicKey.Length; }
        }

        /// <summary>
        /// Expects an int32 type id, an int32 key length, the key bytes and nothing after them.
        /// </summary>
        public static Version1Step1KeyExchangeSend CreateFrom(byte[] data)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException("data");
            }

            var result = new Version1Step1KeyExchangeSend();

            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data)))
            {
                var readHandshakeTypeId = reader.ReadInt32();
                if (readHandshakeTypeId != HandshakeTypeId)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_UnexpectedStep(string.Format("expected {0}, got {1}", HandshakeTypeId, readHandshakeTypeId));
                }
                // The length is validated before the array is created, then the array is filled
                // byte by byte from the reader.
                result.ClientPublicKey = SerializationHelper.CreateArray<byte>(_readArrayLength(reader), () => 0);
                SerializationHelper.DeserializeArray<byte>(result.ClientPublicKey, () => reader.ReadByte());
                if (reader.BaseStream.Position != data.Length)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_StepDeserializationNotAllData();
                }
            }

            return result;
        }

        public byte[] ToBytes()
        {
            // The buffer is sized before writing, so the field order below must match _getDataSize
            // and CreateFrom exactly.
            var result = new byte[_getDataSize()];

            using (var writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(result)))
            {
                writer.Write(HandshakeTypeId);
                writer.Write(ClientPublicKey_Length);
                SerializationHelper.SerializeArray(ClientPublicKey, (serialize_value) => writer.Write(serialize_value));

                if (writer.BaseStream.Position != result.Length)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_StepSerializationNotAllData();
                }
            }

            return result;
        }

        private int _getDataSize()
        {
            // Example: a 32-byte key serializes to 4 + 4 + 32 = 40 bytes.
            return ((((4 + 4) + ClientPublicKey_Length)));
        }

        /// <summary>
        /// Bounds the length prefix between zero and the bytes left in the stream, and throws
        /// EndOfStreamException otherwise.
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
    /// The server's answer to the key exchange. ConnectErrorId follows the key and is always
    /// written, whatever the key holds.
    /// </summary>
    internal class Version1Step1KeyExchangeReply : IHandshakeType
    {
        internal static readonly int HandshakeTypeId = -695464857;

        public byte[] ServerPublicKey { get; internal set; } = new byte[0];

        internal Version1Step1KeyExchangeReply()
        {
        }

        internal Version1Step1KeyExchangeReply(byte[] serverPublicKey, int connectErrorId)
        {
            ServerPublicKey = serverPublicKey;
            ConnectErrorId = connectErrorId;
        }

        internal int ServerPublicKey_Length
        {
            get{ return ServerPublicKey.Length; }
        }

        /// <summary>
        /// Occupies the last four bytes of the record, after the variable-length key.
        /// </summary>
        public int ConnectErrorId { get; internal set; }

        public static Version1Step1KeyExchangeReply CreateFrom(byte[] data)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException("data");
            }

            var result = new Version1Step1KeyExchangeReply();

            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data)))
            {
                var readHandshakeTypeId = reader.ReadInt32();
                if (readHandshakeTypeId != HandshakeTypeId)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_UnexpectedStep(string.Format("expected {0}, got {1}", HandshakeTypeId, readHandshakeTypeId));
                }
                result.ServerPublicKey = SerializationHelper.CreateArray<byte>(_readArrayLength(reader), () => 0);
                SerializationHelper.DeserializeArray<byte>(result.ServerPublicKey, () => reader.ReadByte());
                // Read after the array, so its position depends on the key length; a record cut
                // short here makes ReadInt32 throw EndOfStreamException.
                result.ConnectErrorId = reader.ReadInt32();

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
                writer.Write(ServerPublicKey_Length);
                SerializationHelper.SerializeArray(ServerPublicKey, (serialize_value) => writer.Write(serialize_value));
                // Must come after the key bytes, in the same order CreateFrom reads them.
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
            // Example: a 32-byte key gives 4 + 4 + 32 + 4 = 44 bytes.
            return ((((4 + 4) + ServerPublicKey_Length) + 4));
        }

        /// <summary>
        /// Same length guard as in the send record: a negative length or one beyond the remaining
        /// bytes throws EndOfStreamException.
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

}
