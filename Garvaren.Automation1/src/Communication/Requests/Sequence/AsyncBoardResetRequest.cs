/*
 * Carries a single node identifier to the sequence service's asynchronous board reset operation
 * and gets back an empty reply. ToMessage writes a 4-byte version word and the 4-byte NodeId into
 * a buffer sized by getMessageDataSize, then tags it with the Sequence opcode and the
 * AsyncBoardReset subcode. CreateFrom reverses this, checking opcode, subcode, version and exact
 * length before it keeps the payload. The CreateResponse methods pass the reply message to
 * AsyncBoardResetResponse.CreateFrom, so the reply must be routed with the same opcode and
 * subcode.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "message", Justification = "This is a generated code snippet. The argument checks need to be generated elsewhere.")]
    [Description("Begins the asynchronous board reset.")]
    public sealed class AsyncBoardResetRequest : IRequest<AsyncBoardResetResponse>
    {
        public AsyncBoardResetRequest(uint nodeId)
        {
            this.NodeId = nodeId;
        }

        /// <summary>
        /// Used only by CreateFrom, which fills NodeId after reading it from the payload.
        /// </summary>
        private AsyncBoardResetRequest()
        {
        }

        /// <summary>
        /// Written as the first Int32 of every payload and compared on read.
        /// AsyncBoardResetResponse holds the same value, so a reply with a different leading word
        /// is refused as a version mismatch.
        /// </summary>
        internal static readonly int RequestVersion = 1404732137;

        [Description("Node Identifier.")]
        public uint NodeId
        {
            get;
            internal set;
        }

        internal static AsyncBoardResetRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Sequence)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SequenceSubcode.AsyncBoardReset)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AsyncBoardResetRequest result = new AsyncBoardResetRequest();

            // The payload must be exactly 8 bytes. A shorter one makes ReadInt32 or ReadUInt32
            // throw EndOfStreamException, and a longer one fails the position check below.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                result.NodeId = reader.ReadUInt32();

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        [SuppressMessage("Microsoft.Security", "CA5351:Do not use insecure cryptographic algorithm MD5.", MessageId = "System.Security.Cryptography.HashAlgorithm.ComputeHash(System.IO.Stream)", Justification = "This is a generated request, and is not generated to be a security object.")]
        AsyncBoardResetResponse IRequest<AsyncBoardResetResponse>.CreateResponse(Message message)
        {
            return AsyncBoardResetResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncBoardResetResponse.CreateFrom(message);
        }

        [SuppressMessage("Microsoft.Security", "CA5351:Do not use insecure cryptographic algorithm MD5.", MessageId = "System.Security.Cryptography.HashAlgorithm.ComputeHash(System.IO.Stream)", Justification = "This is a generated request, and is not generated to be a security object.")]
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is fixed at 8 bytes and the MemoryStream over it cannot grow, so a write
            // past its end throws instead of extending it.
            Byte[] _messageBytes = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(_messageBytes)))
            {
                writer.Write(RequestVersion);

                writer.Write(this.NodeId);

                if (writer.BaseStream.Position != _messageBytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // contextKey is passed to the routing key unchanged; this class never interprets it.
            return new Message(new RoutingKey((int)Opcode.Sequence, (int)SequenceSubcode.AsyncBoardReset, contextKey), _messageBytes);
        }

        private int getMessageDataSize()
        {
            return
                4 // Version
                + 4 // this.NodeId
                ;
        }
    }
} // namespace Garvaren.Automation1.Communication.Requests.Sequence
