/*
 * Asks the sequence service to apply an interface identifier, a DHCP flag and IP address, subnet
 * mask and gateway strings, and decodes the same request on the receiving side. The strings are
 * held as UTF-8 byte arrays, and each is sent as an Int32 byte count followed by its bytes. They
 * come after a version word, the 4-byte interface identifier and a one-byte flag. ToMessage sizes
 * its buffer through getMessageDataSize and writes in that fixed order. CreateFrom reads the same
 * order and rejects a wrong opcode, subcode or version, or leftover bytes. The reply is built by
 * EthernetSetConfigurationResponse.CreateFrom, which expects an empty payload.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "message", Justification = "This is a generated code snippet. The argument checks need to be generated elsewhere.")]
    public sealed class EthernetSetConfigurationRequest : IRequest<EthernetSetConfigurationResponse>
    {
        /// <summary>
        /// A null ipAddress, subnetMask or gateway makes the UTF-8 setter throw
        /// ArgumentNullException. An empty string is accepted and sends a zero length prefix with
        /// no bytes.
        /// </summary>
        public EthernetSetConfigurationRequest(uint interfaceId, bool dhcp, string ipAddress, string subnetMask, string gateway)
        {
            this.InterfaceId = interfaceId;
            this.Dhcp = dhcp;
            this.IpAddress_String = ipAddress;
            this.SubnetMask_String = subnetMask;
            this.Gateway_String = gateway;
        }

        /// <summary>
        /// Used only by CreateFrom; the byte-array properties start empty, so the object is usable
        /// before they are filled.
        /// </summary>
        private EthernetSetConfigurationRequest()
        {
        }

        /// <summary>
        /// Shared with EthernetSetConfigurationResponse, which compares the reply's leading Int32
        /// against this same value.
        /// </summary>
        internal static readonly int RequestVersion = 160151164;

        public uint InterfaceId
        {
            get;
            internal set;
        }

        public bool Dhcp
        {
            get;
            internal set;
        }

        internal byte[] IpAddress
        {
            get;
            set;
        } = new byte[0];


        /// <summary>
        /// A byte count of the UTF-8 encoding, so it can exceed the string's character count. It is
        /// both the written prefix and part of the buffer size.
        /// </summary>
        internal int IpAddress_Length
        {
            get
            {
                return this.IpAddress.Length;
            }
        }

        /// <summary>
        /// Decodes on every get, so a caller always sees the current bytes; invalid UTF-8 becomes
        /// replacement characters.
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

        /// <summary>
        /// The routing and version checks run before any field is touched, so a message for another
        /// subcode never reaches the field reads.
        /// </summary>
        internal static EthernetSetConfigurationRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Sequence)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SequenceSubcode.EthernetSetConfiguration)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            EthernetSetConfigurationRequest result = new EthernetSetConfigurationRequest();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // InterfaceId comes before the flag on the wire, unlike the Ethernet response,
                // which has no identifier and starts with the flag.
                result.InterfaceId = reader.ReadUInt32();

                // Any nonzero byte counts as true, while ToMessage writes 255, so a byte of 1 from
                // another sender still reads as DHCP on.
                if (reader.ReadByte() == (byte)0)
                {
                    result.Dhcp = false;
                }
                else
                {
                    result.Dhcp = true;
                }

                // The length prefix is read first and then exactly that many bytes. A prefix
                // larger than the remaining payload is refused.
                result.IpAddress = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () =>
                {
                    return default(byte);
                });
                // The array created above already has the prefix's size. This call fills it, and
                // its lambda reads one byte from the reader per invocation.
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

                // Trailing bytes after the gateway are refused rather than ignored.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        [SuppressMessage("Microsoft.Security", "CA5351:Do not use insecure cryptographic algorithm MD5.", MessageId = "System.Security.Cryptography.HashAlgorithm.ComputeHash(System.IO.Stream)", Justification = "This is a generated request, and is not generated to be a security object.")]
        EthernetSetConfigurationResponse IRequest<EthernetSetConfigurationResponse>.CreateResponse(Message message)
        {
            // Both CreateResponse forms decode the reply the same way; the generic one gives
            // callers the concrete response type.
            return EthernetSetConfigurationResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return EthernetSetConfigurationResponse.CreateFrom(message);
        }

        [SuppressMessage("Microsoft.Security", "CA5351:Do not use insecure cryptographic algorithm MD5.", MessageId = "System.Security.Cryptography.HashAlgorithm.ComputeHash(System.IO.Stream)", Justification = "This is a generated request, and is not generated to be a security object.")]
        Message IRequest.ToMessage(int contextKey)
        {
            // The MemoryStream wraps a fixed array and cannot grow, so getMessageDataSize must
            // match the writes below byte for byte.
            Byte[] _messageBytes = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(_messageBytes)))
            {
                writer.Write(RequestVersion);

                writer.Write(this.InterfaceId);

                if (!this.Dhcp)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }

                // Each string is written as its byte count and then its bytes, in the order
                // CreateFrom reads them: address, mask, gateway.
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

                if (writer.BaseStream.Position != _messageBytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Sequence, (int)SequenceSubcode.EthernetSetConfiguration, contextKey), _messageBytes);
        }

        /// <summary>
        /// Worked example: three strings of 10 UTF-8 bytes each give 4 + 4 + 1 + 3 × 4 = 21 fixed
        /// bytes plus 30, which is a 51-byte payload.
        /// </summary>
        private int getMessageDataSize()
        {
            return
                4 // Version
                + 4 // this.InterfaceId
                + 1 // this.Dhcp
                + 4 // IpAddress Length
                + this.IpAddress_Length // IpAddress
                + 4 // SubnetMask Length
                + this.SubnetMask_Length // SubnetMask
                + 4 // Gateway Length
                + this.Gateway_Length // Gateway
                ;
        }
    }
} // namespace Garvaren.Automation1.Communication.Requests.Sequence
