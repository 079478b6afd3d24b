namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    using System;
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>The data collection configure start.</summary>
    public sealed class DataCollectionStartRequest : IRequest<DataCollectionStartResponse>, IRequest
    {
        /// <summary>
        /// The version of this request.
        /// </summary>
        /// <remarks>
        /// This number should be at least the timestamp of last modification for this request.
        /// </remarks>
        internal static readonly int RequestVersion = -1684726028;

        /// <summary>Prevents a default instance of the <see cref="DataCollectionStartRequest"/> class from being created.</summary>
        /// <remarks>Threads using this default constructor are exclusively responsible for populating all fields before accessing other members.</remarks>
        private DataCollectionStartRequest()
        {
        }
        
        /// <summary>Initializes a new instance of the <see cref="DataCollectionStartRequest"/> class.</summary>
        /// <param name="triggerMode">The trigger mode of the data collection.</param>
        public DataCollectionStartRequest(Int32 triggerMode)
        {
            // The trigger mode is stored as a raw Int32. Its meaning is not checked here.
            this.TriggerMode = triggerMode;
        }

        /// <summary>Gets the trigger mode of the data collection.</summary>
        /// <value>The trigger mode of the data collection.</value>
        public Int32 TriggerMode { get; internal set; }

        /// <summary>Generates a new instance of this request given the raw data of a message.</summary>
        /// <param name="message">The raw data, coming from a <see cref="Message"/>, to parse.</param>
        /// <returns>A valid request of this type, filled in with the given data.</returns>
        internal static DataCollectionStartRequest CreateFrom(Message message)
        {
            // This rejects null, a wrong opcode or a wrong subcode before any parse.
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

            var returnValue = new DataCollectionStartRequest();
            
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version must match first. Only then is the four-byte trigger mode read.
                if (reader.ReadInt32() != DataCollectionStartRequest.RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // The whole payload is 8 bytes: version plus trigger mode.
                returnValue.TriggerMode = reader.ReadInt32();
                
                // A payload longer than 8 bytes is refused. A shorter one throws
                // EndOfStreamException on the read above.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            
            return returnValue;
        }

        /// <summary>The create response strongly typed.</summary>
        /// <param name="message">The response recieved from the equipment.</param>
        /// <returns>The <see cref="DataCollectionStartResponse"/>.</returns>
        DataCollectionStartResponse IRequest<DataCollectionStartResponse>.CreateResponse(Message message)
        {
            return DataCollectionStartResponse.CreateFrom(message);
        }

        /// <summary>Creates an interface response from a message.</summary>
        /// <param name="message">The response recieved from teh equipment</param>
        /// <returns>An interface implementation.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return DataCollectionStartResponse.CreateFrom(message);
        }

        /// <summary>Generates a new message with all the data from this request serialized into a raw message.</summary>
        /// <param name="contextKey">The context key to store inside the message routing key.</param>
        /// <returns>A valid <see cref="Message"/> with the data from this request inside.</returns>
        Message IRequest.ToMessage(Int32 contextKey)
        {
            // The buffer is always 8 bytes.
            var reqData = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(reqData)))
            {
                writer.Write(DataCollectionStartRequest.RequestVersion);
                writer.Write(this.TriggerMode);
                
                // This guards agreement between the writes and getMessageDataSize.
                if (writer.BaseStream.Position != reqData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(
                new RoutingKey(
                    opcode: (Int32)Opcode.Sequence,
                    subcode: (int)SequenceSubcode.DataCollectionStart,
                    contextKey: contextKey),
                reqData);
        }

        /// <summary>The get message data size.</summary>
        /// <returns>The <see cref="int"/>.</returns>
        private Int32 getMessageDataSize()
        {
            // The total is 4 + 4 = 8 bytes. It must match the two writes in order.
            return /*Version: */sizeof(Int32)
                 + /*TriggerMode: */sizeof(Int32);
        }
    }
}
