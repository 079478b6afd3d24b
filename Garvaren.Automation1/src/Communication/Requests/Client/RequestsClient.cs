/*
 * Converts client-related messages under routing opcode 7 to and from binary payloads: an
 * exclusivity request and its empty reply (subcode 1), and three events for server heartbeats (2),
 * client log-in (3) and log-out (4). Every type follows one pattern: ToMessage sizes a buffer with
 * getMessageDataSize, writes a version int and then the fields in a fixed order, and checks the
 * buffer was filled exactly. CreateFrom checks the routing key and version, reads the same fields
 * back in that order and rejects leftover bytes. The exclusivity request and reply carry nothing
 * beyond the version, so their payload is four bytes. The events implement IEvent rather than
 * IRequest, so they have no paired response type.
 */
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests;

namespace Garvaren.Automation1.Communication.Requests.Client
{
    /// <summary>
    /// <para>Attempt to take client exclusivity in the systems.</para>
    /// </summary>
    public sealed class ExclusiveClientTypeRequest : IRequest<ExclusiveClientTypeResponse>
    {
        /// <summary>
        /// Shared by the request and its reply; a received payload whose first int32 differs is
        /// rejected with a version mismatch.
        /// </summary>
        internal static readonly int RequestVersion = 161898818;

        /// <summary>
        /// <para>Attempt to take client exclusivity in the systems.</para>
        /// </summary>
        public ExclusiveClientTypeRequest()
        {
            // This constructor intentionally left empty.
        }

        /// <summary>
        /// Accepts only a 7/1 message whose payload is exactly the four-byte version; since the
        /// request has no fields, the result is just a new instance.
        /// </summary>
        internal static ExclusiveClientTypeRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Opcode and subcode are checked before the payload is read, so a message for another
            // type fails with a mismatch rather than a version error.
            if (message.RoutingKey.Opcode != 7)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 1)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            ExclusiveClientTypeRequest request = new ExclusiveClientTypeRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // With no fields, any payload longer than four bytes fails here; a shorter one
                // fails earlier inside ReadInt32.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Both CreateResponse forms return the same parse of the reply, so non-generic callers get
        /// an ExclusiveClientTypeResponse typed as IResponse.
        /// </summary>
        ExclusiveClientTypeResponse IRequest<ExclusiveClientTypeResponse>.CreateResponse(Message message)
        {
            return ExclusiveClientTypeResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message)
        {
            return ExclusiveClientTypeResponse.CreateFrom(message);
        }

        /// <summary>
        /// Builds a four-byte payload holding only the version; the end check still catches
        /// getMessageDataSize and this method falling out of step if fields are added.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] serialized_data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serialized_data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != serialized_data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // Uses the same 7/1 pair that both CreateFrom methods in this group require.
            return new Message(new RoutingKey(7, 1, contextKey), serialized_data);
        }

        private int getMessageDataSize()
        {
            return sizeof(int); // Request version
        }
    }

    /// <summary>
    /// <para>Attempt to take client exclusivity in the systems.</para>
    /// </summary>
    public sealed class ExclusiveClientTypeResponse : IResponse
    {
        internal static readonly int RequestVersion = 161898818;

        /// <summary>
        /// <para>Attempt to take client exclusivity in the systems.</para>
        /// </summary>
        public ExclusiveClientTypeResponse()
        {
            // This constructor intentionally left empty.
        }
        /// <summary>
        /// Accepts the reply only under 7/1 and with the shared version; the reply carries no data,
        /// so a successful parse is all it conveys.
        /// </summary>
        internal static ExclusiveClientTypeResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 7)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 1)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            ExclusiveClientTypeResponse response = new ExclusiveClientTypeResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }

        /// <summary>
        /// The payload bytes and routing key are identical to the request's; only the CreateFrom
        /// the receiver calls decides which type is built.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] serialized_data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serialized_data)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != serialized_data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(7, 1, contextKey), serialized_data);
        }

        private int getMessageDataSize()
        {
            return sizeof(int); // Request version
        }
    }


    /// <summary>
    /// <para>
    /// Event for receiving server communication heartbeat information.</para>
    /// </summary>
    public sealed class OnServerHeartbeatEvent : IEvent
    {
        /// <summary>
        /// Version for the heartbeat layout; compared before HeartbeatNumber is read.
        /// </summary>
        internal static readonly int RequestVersion = -914145965;

        /// <summary>
        /// Used by CreateFrom, which starts from HeartbeatNumber 0 and overwrites it with the
        /// received value.
        /// </summary>
        private OnServerHeartbeatEvent()
        {
            // This constructor intentionally left empty.
        }

        /// <summary>
        /// <para>
        /// Event for receiving server communication heartbeat information.</para>
        /// </summary>
        public OnServerHeartbeatEvent(uint heartbeatNumber)
        {
            HeartbeatNumber = heartbeatNumber;
        }

        /// <summary>
        /// <para>The number of heartbeats that have occurred since the server was started.</para>
        /// </summary>
        public uint HeartbeatNumber { get; internal set; } = 0;



        /// <summary>
        /// Parses a 7/2 message whose payload is exactly eight bytes: the version and a four-byte
        /// unsigned heartbeat number.
        /// </summary>
        internal static OnServerHeartbeatEvent CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 7)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            OnServerHeartbeatEvent eventException = new OnServerHeartbeatEvent();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // ReadUInt32 matches the uint written by ToMessage, so values above int.MaxValue
                // keep their value instead of turning negative.
                eventException.HeartbeatNumber = reader.ReadUInt32();
                // Anything after the heartbeat number makes the payload invalid.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return eventException;
        }

        /// <summary>
        /// Payload is the version followed by HeartbeatNumber, eight bytes in all; heartbeat 5, for
        /// example, follows the version as bytes 05 00 00 00 in little-endian order.
        /// </summary>
        Message IEvent.ToMessage(int contextKey)
        {
            byte[] serialized_data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serialized_data)))
            {
                writer.Write(RequestVersion);
                writer.Write(HeartbeatNumber);
                if (writer.BaseStream.Position != serialized_data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(7, 2, contextKey), serialized_data);
        }

        private int getMessageDataSize()
        {
            return sizeof(int) +  // Request version
                  sizeof(uint); // HeartbeatNumber
        }
    }

    /// <summary>
    /// <para>
    /// Event for receiving status of client login requests.</para>
    /// </summary>
    public sealed class OnClientLogInEvent : IEvent
    {
        /// <summary>
        /// Version for the log-in layout; a payload carrying any other value is rejected before the
        /// permission fields are read.
        /// </summary>
        internal static readonly int RequestVersion = 2145074364;

        /// <summary>
        /// <para>Client permissions for the login event.</para>
        /// </summary>
        public ClientPermissions Permissions { get; internal set; } = new ClientPermissions();

        /// <summary>
        /// Lets CreateFrom start from a fresh default ClientPermissions and set its fields one by
        /// one.
        /// </summary>
        private OnClientLogInEvent()
        {
            // This constructor intentionally left empty.
        }

        /// <summary>
        /// <para>
        /// Event for receiving status of client login requests.</para>
        /// </summary>
        public OnClientLogInEvent(ClientPermissions permissions)
        {
            // Stores the given permissions object; ToMessage reads ClientId and the two flags from
            // it when serialising.
            Permissions = permissions;
        }

        /// <summary>
        /// Parses a 7/3 message laid out as version, int32 ClientId and two one-byte flags, ten
        /// bytes in all.
        /// </summary>
        internal static OnClientLogInEvent CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 7)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            OnClientLogInEvent eventException = new OnClientLogInEvent();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                eventException.Permissions.ClientId = reader.ReadInt32();
                // Any non-zero byte counts as true, so 0x01 and 0xFF both read as true; only 0
                // gives false.
                if (reader.ReadByte() == 0) /* bool */
                {
                    eventException.Permissions.IsAccessControlEnabled = false;
                }
                else
                {
                    eventException.Permissions.IsAccessControlEnabled = true;
                }
                // The second flag byte follows the first with no padding, in the order ToMessage
                // writes them.
                if (reader.ReadByte() == 0) /* bool */
                {
                    eventException.Permissions.IsSystemAdmin = false;
                }
                else
                {
                    eventException.Permissions.IsSystemAdmin = true;
                }
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return eventException;
        }

        /// <summary>
        /// Writes each bool as a full byte, 0 for false and 0xFF for true, so a received 0x01 comes
        /// back out as 0xFF after a round trip.
        /// </summary>
        Message IEvent.ToMessage(int contextKey)
        {
            byte[] serialized_data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serialized_data)))
            {
                writer.Write(RequestVersion);
                // ClientId is written as a four-byte int right after the version.
                writer.Write(Permissions.ClientId);
                if (Permissions.IsAccessControlEnabled == false)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)0xFF);
                }
                if (Permissions.IsSystemAdmin == false)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)0xFF);
                }
                if (writer.BaseStream.Position != serialized_data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(7, 3, contextKey), serialized_data);
        }

        /// <summary>
        /// Must stay in step with ToMessage: 4 + 4 + 1 + 1 = 10 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int) +  // Request version
                  sizeof(int) + // Permissions ClientId
                  sizeof(byte) + // Permissions IsAccessControlEnabled
                  sizeof(byte); // Permissions IsSystemAdmin
        }
    }

    /// <summary>
    /// <para>
    /// Event for receiving status of the client logout event.</para>
    /// </summary>
    public sealed class OnClientLogOutEvent : IEvent
    {
        /// <summary>
        /// Version for the log-out layout; checked before LoggedOutClientId is read.
        /// </summary>
        internal static readonly int RequestVersion = -798769459;

        /// <summary>
        /// Used by CreateFrom, which overwrites the default LoggedOutClientId of 0 with the
        /// received id.
        /// </summary>
        private OnClientLogOutEvent()
        {
            // This constructor intentionally left empty.
        }

        /// <summary>
        /// <para>
        /// Event for receiving status of the client logout event.</para>
        /// </summary>
        public OnClientLogOutEvent(int loggedOutClientId)
        {
            LoggedOutClientId = loggedOutClientId;
        }

        /// <summary>
        /// <para>Client id of the client that logged out.</para>
        /// </summary>
        public int LoggedOutClientId { get; internal set; } = 0;



        /// <summary>
        /// Parses a 7/4 message of exactly eight bytes: the version and the int32 id of the client
        /// that logged out.
        /// </summary>
        internal static OnClientLogOutEvent CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 7)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            OnClientLogOutEvent eventException = new OnClientLogOutEvent();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Read as a signed int to match how ToMessage writes LoggedOutClientId, so
                // negative ids survive the round trip.
                eventException.LoggedOutClientId = reader.ReadInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return eventException;
        }

        /// <summary>
        /// Payload is the version then LoggedOutClientId; the end-position check keeps it in step
        /// with getMessageDataSize.
        /// </summary>
        Message IEvent.ToMessage(int contextKey)
        {
            byte[] serialized_data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serialized_data)))
            {
                writer.Write(RequestVersion);
                writer.Write(LoggedOutClientId);
                if (writer.BaseStream.Position != serialized_data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // Sent under 7/4, the pair CreateFrom requires.
            return new Message(new RoutingKey(7, 4, contextKey), serialized_data);
        }

        private int getMessageDataSize()
        {
            return sizeof(int) +  // Request version
                  sizeof(int); // LoggedOutClientId
        }
    }
}
