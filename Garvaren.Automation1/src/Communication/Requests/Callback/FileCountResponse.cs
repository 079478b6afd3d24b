using Garvaren.Automation1.Communication.ClientServer;
using System.IO;
using System.Linq;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Implementation of the FileCount response.
    /// </summary>
    public sealed class FileCountResponse : Garvaren.Automation1.Communication.IResponse
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the FileCount response.
        /// </summary>
        private FileCountResponse()
        {
        }
        /// <summary>
        ///  Initializes a new instance of the FileCount response.
        /// </summary>
        public FileCountResponse(int fileCount)
        {
            // The count is sent as a signed 4-byte integer.
            this.FileCount = fileCount;
        }
        /// <summary>
        /// The number of files.
        /// </summary>
        public int FileCount { get; internal set; }
        #endregion

        #region Internal Members

        /// <summary>
        /// Creates a new instance of the FileCount response from an existing message.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming response.</param>
        internal static FileCountResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            // The response is validated against the FileCount routing key, which it shares with
            // the request.
            if (message == null)
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Callback) // Ensure the opcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode !=  (int)CallbackSubcode.FileCount) // Ensure the subcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            FileCountResponse request = new FileCountResponse();
            // The layout is version, then the count.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check request version
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw Garvaren.Automation1.Communication.ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Fill properties
                request.FileCount = reader.ReadInt32();
                // The payload must be exactly 8 bytes.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Serializes the contents of the FileCount response into a Message instance.
        /// This is helpful because we can factor out common code that works with Message instances.
        /// For example, see the MessageDispatcher class.
        /// </summary>        
        /// <param name="contextKey">The context key that will be used to route the final message.</param>
        /// <returns>A new Message instance that contains the contents of the serialized FileCount response.</returns>
        Message IResponse.ToMessage(int contextKey)
        {
            // The buffer holds the version and the count.
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) 
            {
                writer.Write(RequestVersion);
                writer.Write(FileCount);
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // The reply travels under the FileCount subcode.
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.FileCount, contextKey), data);            
        }

        #endregion  

        #region Private Members

        /// <summary>
        /// Request version
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)-2025992865);

        private int getMessageDataSize()
        {
            // The version and the count take 4 + 4 = 8 bytes.
            return sizeof(int) + sizeof(int);
        }

        #endregion

    }
}
