using Garvaren.Automation1.Communication.ClientServer;
using System.IO;
using System.Linq;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Implementation of the DataCollectStart response.
    /// </summary>
    public sealed class DataCollectStartResponse : Garvaren.Automation1.Communication.IResponse
    {

                #region Constructors

        /// <summary>
        /// Initializes a new instance of the DataCollectStart response.
        /// </summary>
        public DataCollectStartResponse()
        {
        }


        #endregion  
        
        #region Internal Members

        /// <summary>
        /// Creates a new instance of the DataCollectStart response from an existing message.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming response.</param>
        internal static DataCollectStartResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            // The response is validated against the same opcode and subcode as the start request.
            if (message == null)
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Callback) // Ensure the opcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode !=  (int)CallbackSubcode.DataCollectStart) // Ensure the subcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            DataCollectStartResponse request = new DataCollectStartResponse();
            // The response carries only the version integer.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check request version
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw Garvaren.Automation1.Communication.ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // A payload longer than 4 bytes is rejected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Serializes the contents of the DataCollectStart response into a Message instance.
        /// This is helpful because we can factor out common code that works with Message instances.
        /// For example, see the MessageDispatcher class.
        /// </summary>        
        /// <param name="contextKey">The context key that will be used to route the final message.</param>
        /// <returns>A new Message instance that contains the contents of the serialized DataCollectStart response.</returns>
        Message IResponse.ToMessage(int contextKey)
        {
            // The buffer is sized to the version integer, and the check below confirms it was
            // filled exactly.
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) 
            {
                writer.Write(RequestVersion);
                
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // The routing key matches the request so that the reply is parsed by
            // DataCollectStartResponse.
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.DataCollectStart, contextKey), data);            
        }

        #endregion  

        #region Private Members

        /// <summary>
        /// Request version
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)517467463);

        /// <summary>
        /// The payload is the version integer alone.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int);
        }

        #endregion

    }
}
