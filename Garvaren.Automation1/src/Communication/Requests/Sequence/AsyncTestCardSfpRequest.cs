/*
 * Sends a single unsigned 32-bit TestStep value under opcode 8, subcode 34. The body is the
 * version tag followed by TestStep, 8 bytes in all. ToMessage writes both into an exactly sized
 * buffer, and CreateFrom reads them back after the routing and version checks, refusing any
 * remainder. Replies are parsed by AsyncTestCardSfpResponse.CreateFrom.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class AsyncTestCardSfpRequest : IRequest<AsyncTestCardSfpResponse>
    {
        // Controller's request version.
        internal static readonly int RequestVersion = -587793429;

        /// <summary>
        /// Defines how the execution of the test is to be performed.
        /// </summary>
        public UInt32 TestStep { get; internal set; }

        /// <summary>
        /// Used by CreateFrom, which assigns TestStep after validation.
        /// </summary>
        private AsyncTestCardSfpRequest()
        {
        }

        /// <summary>
        /// Any UInt32 is accepted; no range check is applied here or when reading.
        /// </summary>
        public AsyncTestCardSfpRequest (UInt32 testStep)
        {
            this.TestStep = testStep;
        }
        internal static AsyncTestCardSfpRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }


            if (message.RoutingKey.Subcode != 34)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new AsyncTestCardSfpRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A body shorter than 8 bytes throws EndOfStreamException during these reads.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Read as unsigned, so a wire value of 0xFFFFFFFF yields 4294967295 rather than
                // -1.
                request.TestStep = reader.ReadUInt32();

                // Verify entire buffer has been read.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        AsyncTestCardSfpResponse IRequest<AsyncTestCardSfpResponse>.CreateResponse(Message message)
        {
            return AsyncTestCardSfpResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return AsyncTestCardSfpResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            var buffer = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                // Serialize request version.
                writer.Write(RequestVersion);

                writer.Write(TestStep);

                // Verify entire buffer has been filled.
                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The same opcode and subcode that CreateFrom in this class and in the response class
            // require.
            return new Message(new RoutingKey(8, 34, contextKey), buffer);
        }

        /// <summary>
        /// 4 + 4 = 8 bytes; changing the type of TestStep means changing this sum, or the fill
        /// check throws.
        /// </summary>
        private int getMessageDataSize()
        {
            return 
                sizeof(int) // Request version.
                + sizeof(UInt32); // Serialize size of Test Step.
        }
    }
}
