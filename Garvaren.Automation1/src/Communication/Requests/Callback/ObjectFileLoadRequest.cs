using Garvaren.Automation1.Communication.ClientServer;
using System.IO;
using System.Linq;
using System.Text;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Implementation of the ObjectFileLoad request.
    /// </summary>
    public sealed class ObjectFileLoadRequest : Garvaren.Automation1.Communication.IRequest<ObjectFileLoadResponse>
    {

        #region Internal Members

        /// <summary>
        /// The handle is kept as UTF-8 bytes, and an empty array serializes as length 0.
        /// </summary>
        internal byte[] ObjectFileHandle { get; set; } = new byte[0];

        internal int ObjectFileHandle_Length { get { return this.ObjectFileHandle.Length; } }

        /// <summary>
        /// This string view re-encodes on each access. Only the bytes go on the wire.
        /// </summary>
        public string ObjectFileHandle_String
        {
            get => Encoding.UTF8.GetString(ObjectFileHandle);
            internal set => ObjectFileHandle = Encoding.UTF8.GetBytes(value);
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ObjectFileLoad request.
        /// </summary>
        private ObjectFileLoadRequest()
        {
        }
        /// <summary>
        /// Initializes a new instance of the ObjectFileLoad request.
        /// </summary>
        /// <param name="objectFileHandle">The handle of the object file.</param>
        public ObjectFileLoadRequest(string objectFileHandle)
        {
            // Setting the string fills ObjectFileHandle with its UTF-8 bytes.
            this.ObjectFileHandle_String = objectFileHandle;
        }


        /// <summary>
        /// Initialize a new instance of the ObjectFileLoad request from an existing message.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming request.</param>
        internal static ObjectFileLoadRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Callback) // Ensure the opcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)CallbackSubcode.ObjectFileLoad) // Ensure the subcode is correct
            {
                throw Garvaren.Automation1.Communication.ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            ObjectFileLoadRequest request = new ObjectFileLoadRequest();
            // The layout is version, then a length-prefixed handle. This order must stay in step
            // with ToMessage.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check request version
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw Garvaren.Automation1.Communication.ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Fill properties
                request.ObjectFileHandle = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () =>
                {
                    return 0;
                });
                // A stated length larger than the remaining payload makes ReadByte throw.
                SerializationHelper.DeserializeArray(request.ObjectFileHandle, () =>
                {
                    return reader.ReadByte();
                });
                
                // The handle must be the last field, with nothing after it.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Factory method that creates an instance of the ObjectFileLoadResponse.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming response.</param>
        ObjectFileLoadResponse IRequest<ObjectFileLoadResponse>.CreateResponse(Message message)
        {
            // Typed and untyped callers parse responses through the same method.
            return ObjectFileLoadResponse.CreateFrom(message);
        }

        /// <summary>
        /// Factory method that creates an instance of the ObjectFileLoadResponse.
        /// </summary>
        /// <param name="message">The message containing the contents of an incoming response.</param>
        IResponse IRequest.CreateResponse(Message message)
        {
           return ObjectFileLoadResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes the contents of the ObjectFileLoad request into a Message instance.
        /// This is helpful because we can factor out common code that works with Message instances.
        /// For example, see the MessageDispatcher class.
        /// </summary>
        /// <param name="contextKey">The context key that will be used to route the final message.</param>
        /// <returns>A new Message instance that contains the contents of the serialized ObjectFileLoad request.</returns>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data))) 
            {
                writer.Write(RequestVersion);
                // The prefix is the byte count of the UTF-8 handle, not its character count.
                writer.Write(this.ObjectFileHandle_Length);
                SerializationHelper.SerializeArray(this.ObjectFileHandle, serialize_value =>
                {
                    writer.Write(serialize_value);
                });
                // This trips if the written bytes differ from the precomputed size.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing key pairs with the subcode check in CreateFrom.
            return new Message(new RoutingKey((int)Opcode.Callback, (int)CallbackSubcode.ObjectFileLoad, contextKey), data);            
        }

        #endregion  

        #region Private Members

        /// <summary>
        /// Request version
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)995970760);

        private int getMessageDataSize()
        {
            // A 5-byte handle gives 4 + 4 + 5 = 13 bytes. checked throws on overflow.
            return checked(sizeof(int) + sizeof(int) + this.ObjectFileHandle_Length);
        }

        #endregion

    }
}
