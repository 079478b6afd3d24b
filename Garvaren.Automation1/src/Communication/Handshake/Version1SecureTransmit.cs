/*
 * A handshake record carrying a nonce and a secure data block. Its binary form is an int32 type id
 * followed by two length-prefixed byte arrays. CreateFrom checks the type id, validates each array
 * length against the bytes still unread and rejects trailing bytes. ToBytes allocates exactly
 * _getDataSize bytes and checks that it filled them.
 */
namespace Garvaren.Automation1.Communication.Handshake
{
    internal class Version1SecureTransmit : IHandshakeType
    {
        /// <summary>
        /// Written first in the serialized form and compared on read, so bytes belonging to another
        /// handshake step are rejected with an unexpected-step error.
        /// </summary>
        internal static readonly int HandshakeTypeId = -1673216198;

        /// <summary>
        /// Empty by default, so the length properties and ToBytes work on an instance built with
        /// the parameterless constructor.
        /// </summary>
        public byte[] Nonce { get; internal set; } = new byte[0];

        public byte[] SecureData { get; internal set; } = new byte[0];

        internal Version1SecureTransmit()
        {
        }

        internal Version1SecureTransmit(byte[] nonce, byte[] secureData)
        {
            Nonce = nonce;
            SecureData = secureData;
        }

        internal int Nonce_Length
        {
            get{ return Nonce.Length; }
        }

        internal int SecureData_Length
        {
            get{ return SecureData.Length; }
        }

        public static Version1SecureTransmit CreateFrom(byte[] data)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException("data");
            }

            var result = new Version1SecureTransmit();

            // Layout is int32 type id, int32 nonce length, nonce bytes, int32 secure data length,
            // then secure data bytes. Integers are little-endian, as BinaryReader reads them.
            using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data)))
            {
                var readHandshakeTypeId = reader.ReadInt32();
                if (readHandshakeTypeId != HandshakeTypeId)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_UnexpectedStep(string.Format("expected {0}, got {1}", HandshakeTypeId, readHandshakeTypeId));
                }
                result.Nonce = SerializationHelper.CreateArray<byte>(_readArrayLength(reader), () => 0);
                SerializationHelper.DeserializeArray<byte>(result.Nonce, () => reader.ReadByte());
                result.SecureData = SerializationHelper.CreateArray<byte>(_readArrayLength(reader), () => 0);
                SerializationHelper.DeserializeArray<byte>(result.SecureData, () => reader.ReadByte());
                // Leftover bytes after the last field make the record invalid, even when every
                // field parsed.
                if (reader.BaseStream.Position != data.Length)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_StepDeserializationNotAllData();
                }
            }

            return result;
        }

        public byte[] ToBytes()
        {
            // The size is known up front: a 12-byte nonce and 32 bytes of secure data give 4 + 4 +
            // 12 + 4 + 32 = 56 bytes.
            var result = new byte[_getDataSize()];

            using (var writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(result)))
            {
                writer.Write(HandshakeTypeId);
                writer.Write(Nonce_Length);
                SerializationHelper.SerializeArray(Nonce, (serialize_value) => writer.Write(serialize_value));
                writer.Write(SecureData_Length);
                SerializationHelper.SerializeArray(SecureData, (serialize_value) => writer.Write(serialize_value));

                // Catches a buffer left partly unfilled; writing past its end would already have
                // thrown from the fixed-size MemoryStream.
                if (writer.BaseStream.Position != result.Length)
                {
                    throw ExceptionResolver.InternalErrorException_Connect_StepSerializationNotAllData();
                }
            }

            return result;
        }

        private int _getDataSize()
        {
            return ((((((4 + 4) + Nonce_Length) + 4) + SecureData_Length)));
        }

        /// <summary>
        /// Rejects a negative length, or one larger than the bytes still unread, before any array
        /// is allocated, so a corrupt prefix cannot ask for an oversized buffer.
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
