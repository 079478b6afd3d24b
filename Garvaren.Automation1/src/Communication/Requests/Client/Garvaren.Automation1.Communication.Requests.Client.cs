/*
 * Converts a server heartbeat counter to and from a routed message with opcode 7 and subcode 2.
 * CreateFrom checks the routing key, reads one little-endian 32-bit unsigned count and rejects any
 * payload that is not exactly four bytes. ToMessage sizes a buffer with getMessageDataSize, writes
 * the count into it and wraps it with the caller's context key.
 */
namespace Garvaren.Automation1.Communication.Requests.Client
{
    public sealed class ServerHeartbeatEvent : Garvaren.Automation1.Communication.IEvent
    {
        /// <summary>
        /// Called only by CreateFrom, which then fills HeartbeatNumber from the payload once the
        /// routing key has been checked.
        /// </summary>
        private ServerHeartbeatEvent()
        {
        }

        public ServerHeartbeatEvent(uint heartbeatNumber)
        {
            this.HeartbeatNumber = heartbeatNumber;
        }

        public uint HeartbeatNumber { get; internal set; }

        internal static ServerHeartbeatEvent CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw new System.ArgumentNullException("message");
            }

            if (message.RoutingKey.Opcode != 7)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (opcodes don't match).");
            }

            if (message.RoutingKey.Subcode != 2)
            {
                throw new System.IO.InvalidDataException("Trying to convert message into the wrong type (subcodes don't match).");
            }

            ServerHeartbeatEvent value = new ServerHeartbeatEvent();
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(message.Data)))
            {
                value.HeartbeatNumber = reader.ReadUInt32();
                // A 4-byte payload passes. A 6-byte payload fails here with two bytes unread, and
                // a shorter one fails earlier because ReadUInt32 runs out of data.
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
            // The MemoryStream wraps the fixed-size array, so the bytes land directly in data and
            // stay there after the writer is disposed. The stream cannot grow, so writing past the
            // computed size throws.
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(new System.IO.MemoryStream(data)))
            {
                writer.Write(this.HeartbeatNumber);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new System.IO.InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(new Garvaren.Automation1.Communication.ClientServer.RoutingKey(7, 2, contextKey), data);
        }

        private int getMessageDataSize()
        {
            int result = 0;
            result += 4;
            return result;
        }
    }
}
