/*
 * Reply to AsyncTestCardMemoryRequest, carrying an error flag and a 32-bit address under opcode 8,
 * subcode 33. The body is the version tag, one flag byte and the address, 9 bytes in all.
 * CreateFrom checks routing and version before reading fields and rejects leftover bytes.
 * ToMessage writes into a buffer of exactly getMessageDataSize bytes.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class AsyncTestCardMemoryResponse : IResponse
    {
        // Controller's request version.
        internal static readonly int RequestVersion = -1679274950;

        /// <summary>
        /// Whether or not an error occurred.
        /// </summary>
        public bool IsError { get; internal set; }

        public UInt32 Address { get; internal set; }

        /// <summary>
        /// Leaves both properties at their defaults until CreateFrom sets them.
        /// </summary>
        private AsyncTestCardMemoryResponse()
        {
        }

        public AsyncTestCardMemoryResponse (bool isError, UInt32 address)
        {
            this.IsError = isError;
            this.Address = address;
        }
        /// <summary>
        /// A body of 8 bytes fails with EndOfStreamException at ReadUInt32; one of 10 bytes fails
        /// the full-read check.
        /// </summary>
        internal static AsyncTestCardMemoryResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }


            if (message.RoutingKey.Subcode != 33)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new AsyncTestCardMemoryResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any non-zero byte counts as true, so 0x01 and 0xFF both read as an error.
                response.IsError = (reader.ReadByte() == 0) ? false : true;

                response.Address = reader.ReadUInt32();

                // Verify entire buffer has been read.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            var buffer = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                // Serialize request version.
                writer.Write(RequestVersion);

                // True is written as 0xFF and false as 0; the reader's non-zero test maps either
                // back correctly.
                if(IsError == false) writer.Write((byte) 0); else writer.Write((byte) 0xFF);

                // Written little-endian as 4 bytes, matching ReadUInt32 in CreateFrom.
                writer.Write(Address);

                // Verify entire buffer has been filled.
                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(8, 33, contextKey), buffer);
        }

        private int getMessageDataSize()
        {
            // 4 + 1 + 4 = 9 bytes; the flag is written as one explicit byte.
            return 
                sizeof(int) // Request version.
                + sizeof(byte) + // Size of bool type.
                sizeof(UInt32); // Serialize size of Address.
        }
    }
}
