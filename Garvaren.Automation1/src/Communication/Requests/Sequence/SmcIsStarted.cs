/*
 * Builds and parses a query with an empty body and its reply, which carries a single started flag.
 * The request body is only the version value. The reply adds one byte: 0x00 for false and 0xFF for
 * true. Each class's CreateFrom checks the routing key, then the version, then that the whole body
 * was consumed. ToMessage writes into a buffer sized exactly by getMessageDataSize. Both classes
 * share the routing key pair and the version value, so changing either requires changing both.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class SmcIsStartedRequest : IRequest<SmcIsStartedResponse>
    {
        /// <summary>
        /// Must equal SmcIsStartedResponse.RequestVersion. A message carrying another value fails
        /// with a version mismatch before any field is read.
        /// </summary>
        internal static readonly int RequestVersion = 381675773;


        public SmcIsStartedRequest() { }


        /// <summary>
        /// Every failed check throws, so this method never returns null.
        /// </summary>
        internal static SmcIsStartedRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 28)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            var result = new SmcIsStartedRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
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
            return result;
        }

        /// <summary>
        /// Both CreateResponse paths parse with the same method.
        /// </summary>
        SmcIsStartedResponse IRequest<SmcIsStartedResponse>.CreateResponse(Message message)
        {
            return SmcIsStartedResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return SmcIsStartedResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            var bytes = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(bytes)))
            {
                // The four version bytes fill the whole buffer, so the position check below passes
                // only if nothing else is written.
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != bytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 28, contextKey), bytes);
        }
        private int getMessageDataSize()
        {            
            return sizeof(int);
        }
    }

    public sealed class SmcIsStartedResponse : IResponse
    {
        internal static readonly int RequestVersion = 381675773;

        public bool IsStarted { get; internal set; }

        private SmcIsStartedResponse() { }

        /// <summary>
        /// Used to build a reply for ToMessage. CreateFrom instead uses the private constructor and
        /// then sets IsStarted from the body.
        /// </summary>
        public SmcIsStartedResponse(bool isStarted)
        {
            this.IsStarted = isStarted;
        }

        internal static SmcIsStartedResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 28)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            var result = new SmcIsStartedResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
				// Reading the flag advances the stream by one byte, which the length check below
				// depends on. A five-byte body passes, a four-byte body fails here with
				// EndOfStreamException, and a six-byte body fails the position check.
				if (reader.ReadByte() == 0x00)
				{
 					result.IsStarted = false;
				}
				else
				{
					result.IsStarted = true;
				}
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            var bytes = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(bytes)))
            {
                writer.Write(RequestVersion);
				// Writes 0xFF for true, though CreateFrom accepts any non-zero byte as true.
				if (!IsStarted)
				{
	 				writer.Write((byte)0x00);
				}
				else
				{
					writer.Write((byte)0xFF);
				}
                if (writer.BaseStream.Position != bytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 28, contextKey), bytes);
        }
        /// <summary>
        /// Four version bytes plus one flag byte, five in all.
        /// </summary>
        private int getMessageDataSize()
        {            
            return sizeof(int)+
                sizeof(byte);
        }
    }
}
