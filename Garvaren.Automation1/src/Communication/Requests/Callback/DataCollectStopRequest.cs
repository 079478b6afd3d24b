using Garvaren.Automation1.Communication.ClientServer;
using System.IO;
using System.Linq;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Implementation of the DataCollectStop request.
    /// </summary>
    public sealed class DataCollectStopRequest : Garvaren.Automation1.Communication.IRequest<DataCollectStopResponse>
    {

        #region Internal Members

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DataCollectStop request.
        /// </summary>
        public DataCollectStopRequest()
        {
        }

        /// <summary>
        /// Initialize a new instance of the DataCollectStop request from an existing message.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming request.</param>
        internal static DataCollectStopRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            // This request carries no fields beyond the version.
            if (message == null)
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // The subcode check keeps a reset or start message from being accepted here.
            if (message.RoutingKey.Opcode != (int)Opcode.Callback) // Ensure the opcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)CallbackSubcode.DataCollectStop) // Ensure the subcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            DataCollectStopRequest request = new DataCollectStopRequest();
            // Only the version integer is expected in the payload.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check request version
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw Garvaren.Automation1.Communication.ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Leftover bytes mean another layout was used.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Factory method that creates an instance of the DataCollectStopResponse.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming response.</param>
        DataCollectStopResponse IRequest<DataCollectStopResponse>.CreateResponse(Message message)
        {
            // Both response factories share one parser.
            return DataCollectStopResponse.CreateFrom(message);
        }

        /// <summary>
        /// Factory method that creates an instance of the DataCollectStopResponse.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming response.</param>
        IResponse IRequest.CreateResponse(Message message)
        {
           return DataCollectStopResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes the contents of the DataCollectStop request into a Message instance.
        /// This is helpful because we can factor out common code that works with Message instances.
        /// For example, see the MessageDispatcher class.
        /// </summary>
        /// <param name="contextKey">The context key that will be used to route the final message.</param>
        /// <returns>A new Message instance that contains the contents of the serialized DataCollectStop request.</returns>
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is sized from getMessageDataSize, and the position check enforces it.
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) 
            {
                writer.Write(RequestVersion);
                
                // This throws if the writes and the size formula disagree.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing key must match the subcode checked in CreateFrom.
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.DataCollectStop, contextKey), data);            
        }

        #endregion  

        #region Private Members

        /// <summary>
        /// Request version
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)-2025600820);

        /// <summary>
        /// The payload is 4 bytes, the version only.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int);
        }

        #endregion

    }
}
