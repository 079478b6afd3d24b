namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    using System;
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>Handles the result of a task command execution</summary>
    public sealed class TaskCommandExecuteAndWaitResponse : IResponse
    {
        /// <summary>
        /// The version of this request.
        /// </summary>
        /// <remarks>
        /// This number should be at least the timestamp of last modification for this request.
        /// </remarks>
        internal static readonly int RequestVersion = 685034722;

        /// <summary>Initializes a new instance of the <see cref="TaskCommandExecuteAndWaitResponse"/> class.</summary>
        public TaskCommandExecuteAndWaitResponse()
        {
        }

        /// <summary>Generates a new instance of this response given the raw data of a message.</summary>
        /// <param name="message">The raw data, coming from a <see cref="Message"/>, to parse.</param>
        /// <returns>A valid response of this type, filled in with the given data.</returns>
        internal static TaskCommandExecuteAndWaitResponse CreateFrom(Message message)
        {
            // Before parsing, the message must be non-null and its routing key must carry the
            // request's opcode and subcode. Replies are routed under the subcode of the request.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (Int32)Opcode.Sequence) 
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)SequenceSubcode.TaskCommandExecuteAndWait)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // This response has no payload fields. It only confirms completion, so everything
            // after the version is checked to be absent.
            var returnValue = new TaskCommandExecuteAndWaitResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version must equal the request's version, so a reply from a mismatched build
                // is refused.
                if (reader.ReadInt32() != TaskCommandExecuteAndWaitResponse.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // A reply of exactly four bytes is accepted. Any extra byte is treated as a layout
                // mismatch.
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
            // The buffer is always 4 bytes, holding only the version stamp.
            var resData = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(resData)))
            {
                writer.Write(TaskCommandExecuteAndWaitResponse.RequestVersion);
                
                // This guard fails only if getMessageDataSize and the writes drift apart.
                if (writer.BaseStream.Position != resData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The subcode is reused from the request, so CreateFrom on the requesting side accepts
            // this message.
            return new Message(
                new RoutingKey(
                    opcode: (Int32)Opcode.Sequence,
                    subcode: (int)SequenceSubcode.TaskCommandExecuteAndWait,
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
