namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;

    using Garvaren.Automation1.Communication.ClientServer;

    /// <summary>
    /// Atomic operation to get the transformation status request.
    /// </summary>
    public sealed class TransformationGetStatusRequest : IRequest<TransformationGetStatusResponse>, IRequest
    {
        #region Fields
        /// <summary>
        /// The version of the serialized message layout.
        /// </summary>
        internal static readonly int RequestVersion = 1523431337;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor for <see cref="TransformationGetStatusRequest"/>.
        /// </summary>
        public TransformationGetStatusRequest()
        {
        }
        #endregion

        #region Ctor
        /// <summary>
        /// Creates a TransformationGetStatusRequest object from a <see cref="Message"/> object.
        /// </summary>
        /// <param name="message">The request message.</param>
        /// <returns>A new request object.</returns>
        internal static TransformationGetStatusRequest CreateFrom(Message message)
        {
            // The checks reject null input, a wrong opcode or subcode, and a wrong version, each
            // with its own exception.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // The subcode must be TransformationGetStatus, which the response type also uses.
            if (message.RoutingKey.Subcode != (int)SmcSubcode.TransformationGetStatus)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The public parameterless constructor is used here because the request has no fields
            // to fill.
            var request = new TransformationGetStatusRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version stamp is the whole payload; it must match the one in
                // TransformationGetStatusResponse.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any byte after the version means another layout and is rejected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }
        #endregion
        
        #region IRequest<TransformationGetStatusResponse, Shadows>
        /// <summary>
        /// Creates a response from a message.
        /// </summary>
        /// <param name="message">The message object.</param>
        /// <returns>The response object.</returns>
        TransformationGetStatusResponse IRequest<TransformationGetStatusResponse>.CreateResponse(Message message)
        {
            // Both CreateResponse forms delegate here, so the generic and non-generic paths parse
            // replies the same way.
            return TransformationGetStatusResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from a message.
        /// </summary>
        /// <param name="message">The message object.</param>
        /// <returns>The response object.</returns>
        IResponse IRequest.CreateResponse(Message message)
        {
            return TransformationGetStatusResponse.CreateFrom(message);
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Takes the state of the Request object and serializes it into a Message object.
        /// </summary>
        /// <param name="contextKey">The context key to associate with this network message.</param>
        /// <returns>A Message object with the serialized state of the Request.</returns>
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is a fixed 4 bytes.
            var data = new byte[this.getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(data)))
            {
                // Only the little-endian version stamp is written; the request carries no
                // parameters.
                writer.Write(RequestVersion);
                // Catches a size mismatch if fields are added without updating getMessageDataSize.
                if (writer.BaseStream.Position != data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.TransformationGetStatus, contextKey),
                data);
        }

        /// <summary>
        /// Gets the size of the data to be deserialized.
        /// </summary>
        /// <returns>The size required to deserialize the data.</returns>
        private int getMessageDataSize()
        {
            unchecked
            {
                // Just the 4-byte version stamp, since the request carries nothing else.
                return sizeof(int);
            }
        }
        #endregion
    }
}
