/*
 * Holds an Ethernet interface's configuration as returned by the sequence service and converts it
 * to and from a flat binary payload. The text values (IP address, subnet mask, gateway, MAC
 * address, status) are stored as UTF-8 byte arrays and exposed to callers through the *_String
 * properties. On the wire each one is an Int32 byte count followed by the bytes. ToMessage sizes
 * its buffer with getMessageDataSize, which uses the same *_Length values the writer emits, then
 * writes the fields in a fixed order that CreateFrom must read back in exactly the same order.
 * Both directions check the version word and require the buffer to be filled or consumed exactly.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "message", Justification = "This is a generated code snippet. The argument checks need to be generated elsewhere.")]
    public sealed class EthernetGetConfigurationResponse : IResponse
    {
        /// <summary>
        /// Each string goes through a UTF-8 setter, so a null string makes Encoding.UTF8.GetBytes
        /// throw ArgumentNullException here rather than at send time.
        /// </summary>
        public EthernetGetConfigurationResponse(bool dhcp, string ipAddress, string subnetMask, string gateway, string macAddress, uint mtu, uint speed, string status)
        {
            this.Dhcp = dhcp;
            this.IpAddress_String = ipAddress;
            this.SubnetMask_String = subnetMask;
            this.Gateway_String = gateway;
            this.MacAddress_String = macAddress;
            this.Mtu = mtu;
            this.Speed = speed;
            this.Status_String = status;
        }

        /// <summary>
        /// Used only by CreateFrom. Every byte-array property starts as an empty array, not null,
        /// so the length getters work before the payload fills them.
        /// </summary>
        private EthernetGetConfigurationResponse()
        {
        }

        /// <summary>
        /// Written as the first Int32 of the payload and compared on read; a mismatch throws before
        /// any field is decoded.
        /// </summary>
        internal static readonly int RequestVersion = -830694736;

        public bool Dhcp
        {
            get;
            internal set;
        }

        /// <summary>
        /// The raw UTF-8 bytes as sent on the wire; the public string view decodes them on every
        /// get.
        /// </summary>
        internal byte[] IpAddress
        {
            get;
            set;
        } = new byte[0];


        /// <summary>
        /// Counts bytes, not characters, so a string with non-ASCII characters gives a larger value
        /// than its Length. This count is what is written as the prefix and added to the buffer
        /// size.
        /// </summary>
        internal int IpAddress_Length
        {
            get
            {
                return this.IpAddress.Length;
            }
        }

        /// <summary>
        /// Each get decodes again, so bytes that are not valid UTF-8 come back as replacement
        /// characters instead of throwing.
        /// </summary>
        public string IpAddress_String
        {
            get
            {
                return Encoding.UTF8.GetString(this.IpAddress);
            }
            internal set
            {
                this.IpAddress = Encoding.UTF8.GetBytes(value);
            }
        }

        internal byte[] SubnetMask
        {
            get;
            set;
        } = new byte[0];


        internal int SubnetMask_Length
        {
            get
            {
                return this.SubnetMask.Length;
            }
        }

        public string SubnetMask_String
        {
            get
            {
                return Encoding.UTF8.GetString(this.SubnetMask);
            }
            internal set
            {
                this.SubnetMask = Encoding.UTF8.GetBytes(value);
            }
        }

        internal byte[] Gateway
        {
            get;
            set;
        } = new byte[0];


        internal int Gateway_Length
        {
            get
            {
                return this.Gateway.Length;
            }
        }

        public string Gateway_String
        {
            get
            {
                return Encoding.UTF8.GetString(this.Gateway);
            }
            internal set
            {
                this.Gateway = Encoding.UTF8.GetBytes(value);
            }
        }

        internal byte[] MacAddress
        {
            get;
            set;
        } = new byte[0];


        internal int MacAddress_Length
        {
            get
            {
                return this.MacAddress.Length;
            }
        }

        public string MacAddress_String
        {
            get
            {
                return Encoding.UTF8.GetString(this.MacAddress);
            }
            internal set
            {
                this.MacAddress = Encoding.UTF8.GetBytes(value);
            }
        }

        /// <summary>
        /// Written and read as a raw 4-byte unsigned integer, with no range check.
        /// </summary>
        public uint Mtu
        {
            get;
            internal set;
        }

        public uint Speed
        {
            get;
            internal set;
        }

        /// <summary>
        /// Like the address fields, Status travels as length-prefixed UTF-8 bytes, and it sits last
        /// in the payload after Mtu and Speed.
        /// </summary>
        internal byte[] Status
        {
            get;
            set;
        } = new byte[0];


        internal int Status_Length
        {
            get
            {
                return this.Status.Length;
            }
        }

        public string Status_String
        {
            get
            {
                return Encoding.UTF8.GetString(this.Status);
            }
            internal set
            {
                this.Status = Encoding.UTF8.GetBytes(value);
            }
        }

        /// <summary>
        /// Throws the resolver's exceptions for a null message or a wrong opcode or subcode before
        /// reading any data, so a reply routed to the wrong response type is never decoded.
        /// </summary>
        internal static EthernetGetConfigurationResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Sequence)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SequenceSubcode.EthernetGetConfiguration)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            EthernetGetConfigurationResponse result = new EthernetGetConfigurationResponse();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any nonzero byte decodes as true. ToMessage writes 255 for true, but a byte such
                // as 1 also yields Dhcp true.
                if (reader.ReadByte() == (byte)0)
                {
                    result.Dhcp = false;
                }
                else
                {
                    result.Dhcp = true;
                }

                // The lambda only supplies the zero value for each slot. The DeserializeArray call
                // that follows fills the array, and its lambda reads one byte from the reader each
                // time it is invoked.
                result.IpAddress = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () =>
                {
                    return default(byte);
                });
                SerializationHelper.DeserializeArray(result.IpAddress, () =>
                {
                    return reader.ReadByte();
                });

                result.SubnetMask = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () =>
                {
                    return default(byte);
                });
                SerializationHelper.DeserializeArray(result.SubnetMask, () =>
                {
                    return reader.ReadByte();
                });

                result.Gateway = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () =>
                {
                    return default(byte);
                });
                SerializationHelper.DeserializeArray(result.Gateway, () =>
                {
                    return reader.ReadByte();
                });

                result.MacAddress = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () =>
                {
                    return default(byte);
                });
                SerializationHelper.DeserializeArray(result.MacAddress, () =>
                {
                    return reader.ReadByte();
                });

                // Mtu and Speed sit between MacAddress and Status, matching the order ToMessage
                // writes them; swapping any two reads here would shift every later field.
                result.Mtu = reader.ReadUInt32();

                result.Speed = reader.ReadUInt32();

                result.Status = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () =>
                {
                    return default(byte);
                });
                SerializationHelper.DeserializeArray(result.Status, () =>
                {
                    return reader.ReadByte();
                });

                // Catches payloads with trailing bytes; a payload that is too short fails earlier,
                // while reading.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        [SuppressMessage("Microsoft.Security", "CA5351:Do not use insecure cryptographic algorithm MD5.", MessageId = "System.Security.Cryptography.HashAlgorithm.ComputeHash(System.IO.Stream)", Justification = "This is a generated request, and is not generated to be a security object.")]
        Message IResponse.ToMessage(int contextKey)
        {
            // The buffer is sized once, up front, and the MemoryStream over it cannot grow, so
            // getMessageDataSize must count every byte written below.
            Byte[] _messageBytes = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(_messageBytes)))
            {
                writer.Write(RequestVersion);

                // Booleans travel as a single byte, 0 for false and 255 for true.
                if (!this.Dhcp)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }

                // The Int32 byte count comes before the bytes so that CreateFrom can size the
                // array before reading them.
                writer.Write(this.IpAddress_Length);
                SerializationHelper.SerializeArray(this.IpAddress, (serialize_value) =>
                {
                    writer.Write(serialize_value);
                });

                writer.Write(this.SubnetMask_Length);
                SerializationHelper.SerializeArray(this.SubnetMask, (serialize_value) =>
                {
                    writer.Write(serialize_value);
                });

                writer.Write(this.Gateway_Length);
                SerializationHelper.SerializeArray(this.Gateway, (serialize_value) =>
                {
                    writer.Write(serialize_value);
                });

                writer.Write(this.MacAddress_Length);
                SerializationHelper.SerializeArray(this.MacAddress, (serialize_value) =>
                {
                    writer.Write(serialize_value);
                });

                writer.Write(this.Mtu);

                writer.Write(this.Speed);

                writer.Write(this.Status_Length);
                SerializationHelper.SerializeArray(this.Status, (serialize_value) =>
                {
                    writer.Write(serialize_value);
                });

                // Fails if getMessageDataSize counts more bytes than were written; counting fewer
                // makes a write throw earlier, because the stream cannot grow.
                if (writer.BaseStream.Position != _messageBytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Sequence, (int)SequenceSubcode.EthernetGetConfiguration, contextKey), _messageBytes);
        }

        /// <summary>
        /// Worked example: with strings of 8, 13, 8, 17 and 2 UTF-8 bytes, the fixed part is 4 + 1
        /// + 4 × 4 + 4 + 4 + 4 = 33, and adding the 48 string bytes gives an 81-byte buffer.
        /// </summary>
        private int getMessageDataSize()
        {
            return
                4 // Version
                + 1 // this.Dhcp
                + 4 // IpAddress Length
                + this.IpAddress_Length // IpAddress
                + 4 // SubnetMask Length
                + this.SubnetMask_Length // SubnetMask
                + 4 // Gateway Length
                + this.Gateway_Length // Gateway
                + 4 // MacAddress Length
                + this.MacAddress_Length // MacAddress
                + 4 // this.Mtu
                + 4 // this.Speed
                + 4 // Status Length
                + this.Status_Length // Status
                ;
        }
    }
} // namespace Garvaren.Automation1.Communication.Requests.Sequence
