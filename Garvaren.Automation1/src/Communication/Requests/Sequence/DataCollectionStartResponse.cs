namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    using System;
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>The response to a start data collection request.</summary>
    public sealed class DataCollectionStartResponse : IResponse
    {
        /// <summary>
        /// The version of this request.
        /// </summary>
        /// <remarks>
        /// This number should be at least the timestamp of last modification for this request.
        /// </remarks>
        internal static readonly int RequestVersion = -1684726028;

        /// <summary>Initializes a new instance of the <see cref="DataCollectionStartResponse"/> class.</summary>
        public DataCollectionStartResponse()
        {
        }

        /// <summary>Generates a new instance of this response given the raw data of a message.</summary>
        /// <param name="message">The raw data, coming from a <see cref="Message"/>, to parse.</param>
        /// <returns>A valid response of this type, filled in with the given data.</returns>
        internal static DataCollectionStartResponse CreateFrom(Message message)
        {
            // The same routing checks as the request. The reply uses the request's subcode.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (Int32)Opcode.Sequence) 
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)SequenceSubcode.DataCollectionStart)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // There are no payload fields. The reply only acknowledges the start.
            var returnValue = new DataCollectionStartResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A version mismatch is refused before the length check.
                if (reader.ReadInt32() != DataCollectionStartResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Exactly four bytes are expected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            
            return returnValue;
        }

        /// <summary>Generates a new message with all the data from this response serialized into a raw message.</summary>
        /// <param name="contextKey">The context key to store inside the message routing key.</param>
        /// <returns>A valid <see cref="Message"/> with the data from this response inside.</returns>
        Message IResponse.ToMessage(Int32 contextKey)
        {
            // The buffer is always four bytes.
            var resData = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(resData)))
            {
                writer.Write(DataCollectionStartResponse.RequestVersion);
                
                if (writer.BaseStream.Position != resData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The subcode is reused from the request so the requester can parse the reply.
            return new Message(
                new RoutingKey(
                    opcode: (Int32)Opcode.Sequence,
                    subcode: (int)SequenceSubcode.DataCollectionStart,
                    contextKey: contextKey),
                resData);
        }

        /// <summary>The get message data size.</summary>
        /// <returns>The <see cref="int"/>.</returns>
        private Int32 getMessageDataSize()
        {
            return /*Version: */sizeof(Int32);
        }
    }
}
