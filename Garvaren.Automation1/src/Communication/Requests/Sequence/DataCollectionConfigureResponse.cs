namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    using System;
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>The response to a configure request.</summary>
    public sealed class DataCollectionConfigureResponse : IResponse
    {
        /// <summary>
        /// The version of this request.
        /// </summary>
        /// <remarks>
        /// This number should be at least the timestamp of last modification for this request.
        /// </remarks>
        internal static readonly int RequestVersion = 1416258222;

        /// <summary>Initializes a new instance of the <see cref="DataCollectionConfigureResponse"/> class.</summary>
        public DataCollectionConfigureResponse()
        {
        }

        /// <summary>Generates a new instance of this response given the raw data of a message.</summary>
        /// <param name="message">The raw data, coming from a <see cref="Message"/>, to parse.</param>
        /// <returns>A valid response of this type, filled in with the given data.</returns>
        internal static DataCollectionConfigureResponse CreateFrom(Message message)
        {
            // This response carries no data beyond the version, so receiving it is itself the
            // acknowledgment.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (Int32)Opcode.Sequence) 
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            // The subcode must be the configure request's subcode. Replies share it with their
            // request.
            if (message.RoutingKey.Subcode != (int)SequenceSubcode.DataCollectionConfigure)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnValue = new DataCollectionConfigureResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // If the versions differ, this throws before the buffer-length check runs.
                if (reader.ReadInt32() != DataCollectionConfigureResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // The buffer must be exactly four bytes long, or this throws.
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
                writer.Write(DataCollectionConfigureResponse.RequestVersion);
                
                // This only fails if the size and the writes drift apart.
                if (writer.BaseStream.Position != resData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The same routing subcode as the request, so the requester's CreateFrom accepts it.
            return new Message(
                new RoutingKey(
                    opcode: (Int32)Opcode.Sequence,
                    subcode: (int)SequenceSubcode.DataCollectionConfigure,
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
