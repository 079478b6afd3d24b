/*
 * Converts a server status query and its reply to and from Message objects routed by opcode 2 and
 * subcode 3. The request has no payload. The response carries four 32-bit version numbers, then a
 * 32-bit count and that many 32-bit client IDs. Each ToMessage sizes a byte array first, writes
 * the fields in a fixed order and checks that the array was filled exactly; each CreateFrom checks
 * the routing codes, reads the fields in the same order and checks that every byte was consumed.
 */
namespace Garvaren.Automation1.Communication.Requests.Server
{
    using System;
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Request for the server's general status.
    /// </summary>
    public sealed class GetStatusRequest : IRequest<GetStatusResponse>
    {
        /// <summary>
        /// Creates a new instance of GetStatusRequest.
        /// </summary>
        public GetStatusRequest()
        {
        }

        /// <summary>
        /// The request has no fields, so the reader never advances and any non-empty Data fails the
        /// final check; for example, 4 bytes of data leave the position at 0, not 4, and throw
        /// InvalidDataException.
        /// </summary>
        internal static GetStatusRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 3)
            {
                throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            var retVal = new GetStatusRequest();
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
        /// Both interface versions parse the reply the same way, so typed and untyped callers get
        /// an identical GetStatusResponse.
        /// </summary>
        GetStatusResponse IRequest<GetStatusResponse>.CreateResponse(Message message)
        {
            return GetStatusResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GetStatusResponse.CreateFrom(message);
        }

        /// <summary>
        /// Produces a zero-length payload, so the size check passes trivially; the routing key uses
        /// the codes CreateFrom expects, and contextKey is passed through unchanged.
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

            return new Message(new RoutingKey(2, 3, contextKey), data);
        }

        private int getMessageDataSize()
        {
            return 0;
        }
    }

    /// <summary>
    /// Response for the server's general status.
    /// </summary>
    public sealed class GetStatusResponse : IResponse
    {
        /// <summary>
        /// Used by CreateFrom so that the property initializers supply a fresh SoftwareVersion and
        /// an empty array for the reader to fill.
        /// </summary>
        private GetStatusResponse()
        {
        }

        /// <summary>
        /// Creates a new instance of GetStatusResponse.
        /// </summary>
        /// <param name="serverVersion">A11TSAR version.</param>
        /// <param name="loggedInClientIds">Array of IDs of all clients currently connected to the server.</param>
        public GetStatusResponse(SoftwareVersion serverVersion, int[] loggedInClientIds)
        {
            ServerVersion = serverVersion;
            LoggedInClientIds = loggedInClientIds;
        }

        /// <summary>
        /// A11TSAR version.
        /// </summary>
        public SoftwareVersion ServerVersion { get; internal set; } = new SoftwareVersion();

        /// <summary>
        /// Array of IDs of all clients currently connected to the server.
        /// </summary>
        public int[] LoggedInClientIds { get; internal set; } = Array.Empty<int>();

        /// <summary>
        /// Shared by the size calculation and the written count so that the two agree; a null array
        /// given to the public constructor makes this throw NullReferenceException during
        /// serialization.
        /// </summary>
        internal int LoggedInClientIds_Length => LoggedInClientIds.Length;

        internal static GetStatusResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 2)
            {
                throw new InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 3)
            {
                throw new InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            var retVal = new GetStatusResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Reads in the exact order ToMessage writes and sets fields on the SoftwareVersion
                // instance created by the property initializer.
                retVal.ServerVersion.Major = reader.ReadInt32();
                retVal.ServerVersion.Minor = reader.ReadInt32();
                retVal.ServerVersion.Patch = reader.ReadInt32();
                retVal.ServerVersion.Build = reader.ReadInt32();
                // Creates an array sized by the length prefix and filled with zeros; the next line
                // then fills it element by element with ReadInt32.
                retVal.LoggedInClientIds = SerializationHelper.CreateArray<int>(SerializationHelper.ReadArrayLength(reader, 4), () => { return 0; });
                SerializationHelper.DeserializeArray<int>(retVal.LoggedInClientIds, () => { return reader.ReadInt32(); });

                // A 28-byte payload (16 version bytes, a count of 2, then 8 bytes of IDs) ends at
                // position 28 and passes. Trailing bytes throw here, while a short buffer makes
                // BinaryReader throw EndOfStreamException earlier.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return retVal;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            var data = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(ServerVersion.Major);
                writer.Write(ServerVersion.Minor);
                writer.Write(ServerVersion.Patch);
                writer.Write(ServerVersion.Build);
                // The count is written as a 32-bit integer before the IDs, matching the prefix
                // that CreateFrom reads.
                writer.Write(LoggedInClientIds_Length);
                SerializationHelper.SerializeArray<int>(LoggedInClientIds, (serialize_value) => { writer.Write(serialize_value); });

                // The MemoryStream wraps a fixed array and cannot grow, so writing past its end
                // throws NotSupportedException; this check catches writes that stop short of the
                // computed size.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(2, 3, contextKey), data);
        }

        private int getMessageDataSize()
        {
            // 16 version bytes, 4 for the count and 4 per ID; for example, three IDs give 16 + 4 +
            // 12 = 32 bytes.
            return 0 + 4 + 4 + 4 + 4 + 4 + (4 * LoggedInClientIds_Length);
        }
    }
}
