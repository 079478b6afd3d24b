/*
 * Carries one RequestException warning as a binary message routed under opcode 8, subcode 30.
 * ToMessage sizes a buffer with getMessageDataSize. It then writes the version tag, error id,
 * integer token and length-prefixed byte array, and checks that the buffer is exactly full.
 * CreateFrom reverses this: it checks the routing key and version first and requires every byte to
 * be consumed. Replies go through CreateResponse to
 * AddControllerInitializationWarningResponse.CreateFrom, which expects the same routing key and
 * version value.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class AddControllerInitializationWarningRequest : IRequest<AddControllerInitializationWarningResponse>
    {
        // Controller's request version.
        internal static readonly int RequestVersion = -229367540;

        /// <summary>
        /// The exception to add.
        /// </summary>
        public RequestException WarningToAdd { get; internal set; } = new RequestException();

        /// <summary>
        /// Used by CreateFrom, which fills the default RequestException in place rather than
        /// replacing it, so that initializer must stay non-null.
        /// </summary>
        private AddControllerInitializationWarningRequest()
        {
        }

        /// <summary>
        /// ToMessage reads members of WarningToAdd, so a null argument makes serialization throw
        /// NullReferenceException.
        /// </summary>
        public AddControllerInitializationWarningRequest(RequestException warningToAdd)
        {
            this.WarningToAdd = warningToAdd;
        }
        internal static AddControllerInitializationWarningRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Both routing checks run before any data is read, so a misrouted message fails
            // without touching the buffer.
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }


            if (message.RoutingKey.Subcode != 30)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new AddControllerInitializationWarningRequest();
            // BinaryReader reads little-endian; a body shorter than the fields being read throws
            // EndOfStreamException.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                request.WarningToAdd.ErrorId = reader.ReadInt32();

                request.WarningToAdd.IntegerToken0 = reader.ReadInt32();

                // The length prefix comes straight from the wire; a count longer than the
                // remaining data is refused before the array is created.
                request.WarningToAdd.StringToken0 = SerializationHelper.CreateArray( SerializationHelper.ReadArrayLength(reader, 1), () => new byte() );
                // Reads one byte per element, in wire order, into the array just sized from the
                // prefix.
                SerializationHelper.DeserializeArray( request.WarningToAdd.StringToken0, () => reader.ReadByte() );

                // Verify entire buffer has been read.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    // Reached on trailing bytes: for example, a 22-byte body whose array holds 5
                    // bytes is consumed after 4 + 4 + 4 + 4 + 5 = 21 bytes.
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        AddControllerInitializationWarningResponse IRequest<AddControllerInitializationWarningResponse>.CreateResponse(Message message)
        {
            return AddControllerInitializationWarningResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AddControllerInitializationWarningResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // A MemoryStream over a fixed array cannot grow, so writing past it throws
            // NotSupportedException, while writing too little trips the fill check below.
            var buffer = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                // Serialize request version.
                writer.Write(RequestVersion);

                writer.Write(WarningToAdd.ErrorId);

                writer.Write(WarningToAdd.IntegerToken0);

                // The length goes before the bytes so CreateFrom can size the array before reading
                // them.
                writer.Write(WarningToAdd.StringToken0_Length);
                SerializationHelper.SerializeArray( WarningToAdd.StringToken0, serialize_value => writer.Write( serialize_value ) );

                // Verify entire buffer has been filled.
                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Opcode 8 and subcode 30 must match the checks in CreateFrom of both this class and
            // the response.
            return new Message(new RoutingKey(8, 30, contextKey), buffer);
        }

        /// <summary>
        /// Example: a 5-byte token gives 4 + 4 + 4 + 4 + 5 = 21 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return 
                sizeof(int) // Request version.
                + sizeof(int) // Serialize size of Error Id.
                + sizeof(int) // Serialize size of Integer Token0.
                + sizeof(int) // Serialize size of Array Size.
                + WarningToAdd.StringToken0_Length; // Serialize size of String Token0.
        }
    }
}
