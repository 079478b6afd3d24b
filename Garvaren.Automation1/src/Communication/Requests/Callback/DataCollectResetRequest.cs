using Garvaren.Automation1.Communication.ClientServer;
using System.IO;
using System.Linq;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Implementation of the DataCollectReset request.
    /// </summary>
    public sealed class DataCollectResetRequest : Garvaren.Automation1.Communication.IRequest<DataCollectResetResponse>
    {

        #region Internal Members

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DataCollectReset request.
        /// </summary>
        public DataCollectResetRequest()
        {
        }

        /// <summary>
        /// Initialize a new instance of the DataCollectReset request from an existing message.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming request.</param>
        internal static DataCollectResetRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            // A null message is rejected before any routing or payload field is read.
            if (message == null)
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Opcode and subcode are both checked so that a message routed to another callback
            // cannot be parsed with this layout.
            if (message.RoutingKey.Opcode != (int)Opcode.Callback) // Ensure the opcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)CallbackSubcode.DataCollectReset) // Ensure the subcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            DataCollectResetRequest request = new DataCollectResetRequest();
            // The payload is read in exactly the order ToMessage writes it, starting with the
            // version integer.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check request version
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw Garvaren.Automation1.Communication.ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The payload must hold nothing beyond the version, so a longer buffer is rejected
                // instead of being ignored.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Factory method that creates an instance of the DataCollectResetResponse.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming response.</param>
        DataCollectResetResponse IRequest<DataCollectResetResponse>.CreateResponse(Message message)
        {
            // Both CreateResponse overloads share one parser so that typed and untyped callers get
            // the same checks.
            return DataCollectResetResponse.CreateFrom(message);
        }

        /// <summary>
        /// Factory method that creates an instance of the DataCollectResetResponse.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming response.</param>
        IResponse IRequest.CreateResponse(Message message)
        {
           return DataCollectResetResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes the contents of the DataCollectReset request into a Message instance.
        /// This is helpful because we can factor out common code that works with Message instances.
        /// For example, see the MessageDispatcher class.
        /// </summary>
        /// <param name="contextKey">The context key that will be used to route the final message.</param>
        /// <returns>A new Message instance that contains the contents of the serialized DataCollectReset request.</returns>
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is sized up front, and the write below must fill it exactly.
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) 
            {
                writer.Write(RequestVersion);
                
                // This trips if a field is added to the writes without being added to
                // getMessageDataSize, or the reverse.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing key pairs with the checks in CreateFrom, so a message built here parses
            // only as this request or its response.
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.DataCollectReset, contextKey), data);            
        }

        #endregion  

        #region Private Members

        /// <summary>
        /// Request version
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)503647103);

        /// <summary>
        /// The payload is only the version integer, so it is 4 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int);
        }

        #endregion

    }
}
