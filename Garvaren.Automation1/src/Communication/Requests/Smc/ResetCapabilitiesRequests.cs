/*
 * Converts SMC capability reset requests and their replies to and from Message objects under
 * opcode 3, using subcode 60 for the ResetSetCapabilities pair and subcode 62 for the
 * ResetSendCapabilitiesToDrive pair. Only ResetSetCapabilitiesRequest has a payload: a 32-bit axis
 * count, two flag bytes and two 64-bit keys, 22 bytes in all. The other three types have empty
 * payloads, so their ToMessage yields zero-length data and their CreateFrom rejects any message
 * that has data. Each ToMessage and CreateFrom checks routing, writes or reads fields in a fixed
 * order, then checks the exact length; each request's CreateResponse parses the reply with its
 * matching response type.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Request for resetting the SMC capabilities to a controller.
    /// </summary>
    public sealed class ResetSetCapabilitiesRequest : IRequest<ResetSetCapabilitiesResponse>
    {
        /// <summary>
        /// Used by CreateFrom so that the Capabilities initializer provides a fresh SmcCapabilities
        /// whose properties the reader sets in place.
        /// </summary>
        private ResetSetCapabilitiesRequest()
        {
        }

        /// <summary>
        /// Creates a new instance of ResetSetCapabilitiesRequest.
        /// </summary>
        /// <param name="capabilities">New SMC capabilities.</param>
        public ResetSetCapabilitiesRequest(SmcCapabilities capabilities)
        {
            // The given object is held by reference, so changes made to it before ToMessage appear
            // in the serialized payload; a null value makes ToMessage throw
            // NullReferenceException.
            Capabilities = capabilities;
        }

        /// <summary>
        /// New SMC capabilities.
        /// </summary>
        public SmcCapabilities Capabilities { get; internal set; } = new SmcCapabilities();

        /// <summary>
        /// Decodes the 22-byte layout written by ToMessage: bytes 0 to 3 hold the axis count, bytes
        /// 4 and 5 the two flags, bytes 6 to 13 and 14 to 21 the two keys, with multi-byte values
        /// little-endian.
        /// </summary>
        internal static ResetSetCapabilitiesRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 60)
            {
                throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            var retVal = new ResetSetCapabilitiesRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                retVal.Capabilities.ConnectedHyperWireAxes = reader.ReadUInt32();
                // Any nonzero byte reads as true, so 0x01 and 0xff both decode to true even though
                // ToMessage writes only 0xff.
                retVal.Capabilities.ContouredMotion = reader.ReadByte() != 0;
                retVal.Capabilities.ControllerPlus = reader.ReadByte() != 0;
                retVal.Capabilities.BasicFlashAccessKey = reader.ReadUInt64();
                retVal.Capabilities.FullFlashAccessKey = reader.ReadUInt64();

                // Exactly 22 bytes pass; a shorter buffer makes BinaryReader throw
                // EndOfStreamException before this point, and a longer one throws
                // InvalidDataException here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return retVal;
        }

        /// <summary>
        /// Parses the reply as ResetSetCapabilitiesResponse, which checks the same opcode 3 and
        /// subcode 60 and requires an empty payload.
        /// </summary>
        ResetSetCapabilitiesResponse IRequest<ResetSetCapabilitiesResponse>.CreateResponse(Message message)
        {
            return ResetSetCapabilitiesResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return ResetSetCapabilitiesResponse.CreateFrom(message);
        }

        /// <summary>
        /// The payload carries no field tags, so the write order must match the reads in CreateFrom
        /// field for field.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(Capabilities.ConnectedHyperWireAxes);
                // Each flag takes one byte, 0xff for true and 0x00 for false, which CreateFrom
                // reads back as nonzero or zero.
                if (Capabilities.ContouredMotion)
                {
                    writer.Write((byte)0xff);
                }
                else
                {
                    writer.Write((byte)0x0);
                }

                if (Capabilities.ControllerPlus)
                {
                    writer.Write((byte)0xff);
                }
                else
                {
                    writer.Write((byte)0x0);
                }

                writer.Write(Capabilities.BasicFlashAccessKey);
                writer.Write(Capabilities.FullFlashAccessKey);

                // Catches writes that fall short of getMessageDataSize; writing past the fixed
                // 22-byte array instead throws NotSupportedException from the non-expandable
                // MemoryStream.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 60, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // 4 bytes for the axis count, 1 per flag and 8 per key: 4 + 1 + 1 + 8 + 8 = 22.
            return 0 + 4 + 1 + 1 + 8 + 8;
        }
    }

    /// <summary>
    /// Response for resetting the SMC capabilities to a controller.
    /// </summary>
    public sealed class ResetSetCapabilitiesResponse : IResponse
    {
        /// <summary>
        /// Creates a new instance of ResetSetCapabilitiesResponse.
        /// </summary>
        public ResetSetCapabilitiesResponse()
        {
        }

        /// <summary>
        /// No fields are read, so the position stays at 0 and any message with a non-empty payload
        /// throws InvalidDataException.
        /// </summary>
        internal static ResetSetCapabilitiesResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 60)
            {
                throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            var retVal = new ResetSetCapabilitiesResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return retVal;
        }

        /// <summary>
        /// Produces zero-length data under opcode 3 and subcode 60, the key that
        /// ResetSetCapabilitiesRequest.CreateResponse checks.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 60, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return 0;
        }
    }

    /// <summary>
    /// Request for resetting the SMC capabilities to a controller.
    /// </summary>
    public sealed class ResetSendCapabilitiesToDriveRequest : IRequest<ResetSendCapabilitiesToDriveResponse>
    {
        /// <summary>
        /// Creates a new instance of ResetSendCapabilitiesToDriveRequest.
        /// </summary>
        public ResetSendCapabilitiesToDriveRequest()
        {
        }

        /// <summary>
        /// Subcode 62 separates this empty request from the subcode 60 pair; like the other empty
        /// types, it accepts only zero-length data.
        /// </summary>
        internal static ResetSendCapabilitiesToDriveRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 62)
            {
                throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            var retVal = new ResetSendCapabilitiesToDriveRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return retVal;
        }

        /// <summary>
        /// Parses replies as ResetSendCapabilitiesToDriveResponse, which checks subcode 62 and
        /// requires an empty payload.
        /// </summary>
        ResetSendCapabilitiesToDriveResponse IRequest<ResetSendCapabilitiesToDriveResponse>.CreateResponse(Message message)
        {
            return ResetSendCapabilitiesToDriveResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return ResetSendCapabilitiesToDriveResponse.CreateFrom(message);
        }

        /// <summary>
        /// Sends only the routing key (3, 62, contextKey) with an empty payload.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 62, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return 0;
        }
    }

    /// <summary>
    /// Response for resetting the SMC capabilities to a controller.
    /// </summary>
    public sealed class ResetSendCapabilitiesToDriveResponse : IResponse
    {
        /// <summary>
        /// Creates a new instance of ResetSendCapabilitiesToDriveResponse.
        /// </summary>
        public ResetSendCapabilitiesToDriveResponse()
        {
        }

        /// <summary>
        /// Checks the same way the request does: codes 3 and 62 must match and the payload must be
        /// empty, or InvalidDataException is thrown.
        /// </summary>
        internal static ResetSendCapabilitiesToDriveResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 3)
            {
                throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 62)
            {
                throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            var retVal = new ResetSendCapabilitiesToDriveResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return retVal;
        }

        /// <summary>
        /// Produces a zero-length payload under (3, 62), matching what
        /// ResetSendCapabilitiesToDriveRequest.CreateResponse checks.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(3, 62, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return 0;
        }
    }
}
