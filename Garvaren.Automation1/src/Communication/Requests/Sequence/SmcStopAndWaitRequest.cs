/*
 * An empty request under opcode 8, subcode 31, sent as just the 4-byte version tag, with replies
 * parsed by SmcStopAndWaitResponse.CreateFrom. ToMessage and CreateFrom are inverses: one writes
 * the tag into a buffer of exactly that size, and the other validates the routing key and tag and
 * requires nothing to follow.
 */
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class SmcStopAndWaitRequest : IRequest<SmcStopAndWaitResponse>
    {
        // Controller's request version.
        internal static readonly int RequestVersion = 266867180;
        public SmcStopAndWaitRequest()
        {
        }
        /// <summary>
        /// Throws before reading if the message is null or routed elsewhere. A short body throws
        /// EndOfStreamException at ReadInt32, and a long one throws InvalidDataException below.
        /// </summary>
        internal static SmcStopAndWaitRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }


            if (message.RoutingKey.Subcode != 31)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new SmcStopAndWaitRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Verify entire buffer has been read.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both overloads delegate to the same parser, so the reply must also carry subcode 31 and
        /// this tag.
        /// </summary>
        SmcStopAndWaitResponse IRequest<SmcStopAndWaitResponse>.CreateResponse(Message message)
        {
            return SmcStopAndWaitResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return SmcStopAndWaitResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // Sized at 4 bytes; writing more would throw from the non-expandable MemoryStream, and
            // writing less fails the fill check.
            var buffer = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                // Serialize request version.
                writer.Write(RequestVersion);

                // Verify entire buffer has been filled.
                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(8, 31, contextKey), buffer);
        }

        private int getMessageDataSize()
        {
            return 
                sizeof(int); // Request version.
        }
    }
}
