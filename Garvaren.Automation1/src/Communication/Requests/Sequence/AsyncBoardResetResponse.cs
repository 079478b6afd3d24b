/*
 * Represents the empty reply to an asynchronous board reset, whose payload is nothing but the
 * 4-byte version word. ToMessage writes that word under the Sequence opcode and the
 * AsyncBoardReset subcode. CreateFrom is reached through the request's CreateResponse and accepts
 * a message only when the routing key, the version word and a total length of exactly 4 bytes all
 * match.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "message", Justification = "This is a generated code snippet. The argument checks need to be generated elsewhere.")]
    public sealed class AsyncBoardResetResponse : IResponse
    {
        public AsyncBoardResetResponse()
        {
        }

        /// <summary>
        /// Equal to AsyncBoardResetRequest.RequestVersion; changing one without the other makes
        /// every reply fail the version check.
        /// </summary>
        internal static readonly int RequestVersion = 1404732137;

        internal static AsyncBoardResetResponse CreateFrom(Message message)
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

            AsyncBoardResetResponse result = new AsyncBoardResetResponse();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Any payload under 4 bytes makes ReadInt32 throw EndOfStreamException before the
                // comparison runs.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Extra bytes after the version word are refused, so a reply carrying data this
                // class does not read fails instead of being ignored.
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
            Byte[] _messageBytes = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(_messageBytes)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != _messageBytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing key repeats the request's opcode and subcode so that the receiving
            // CreateFrom checks pass; contextKey is copied unchanged.
            return new Message(new RoutingKey((int)Opcode.Sequence, (int)SequenceSubcode.AsyncBoardReset, contextKey), _messageBytes);
        }

        /// <summary>
        /// Must equal the number of bytes ToMessage writes, or the position check throws
        /// InvalidDataException.
        /// </summary>
        private int getMessageDataSize()
        {
            return
                4 // Version
                ;
        }
    }
} // namespace Garvaren.Automation1.Communication.Requests.Sequence
