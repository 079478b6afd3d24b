using Garvaren.Automation1.Communication.ClientServer;
using System.IO;
using System.Linq;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Serialization and Deserialization code for DataCollectionFileDoneRequest
    /// </summary>
    public sealed class DataCollectionFileDoneRequest : IRequest<DataCollectionFileDoneResponse>
    {
        /// <summary>
        /// Serialization and Deserialization code for DataCollectionFileDoneRequest
        /// </summary>
        public DataCollectionFileDoneRequest()
        {
        }

        #region Serializer

        /// <summary>
        /// An identifier that is used to help identifying serious incompatibilities in a request.
        /// This typically does not change.
        /// </summary>
        internal static readonly int RequestVersion = 679102175;

        /// <summary>
        /// Given a message, return an object that represents the full request.
        /// </summary>
        internal static DataCollectionFileDoneRequest CreateFrom(Message message)
        {
            // A null message is rejected before any field of it is touched, so the checks below
            // can dereference it.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // The opcode and subcode must match the pair written by ToMessage; a message routed to
            // another request type is refused rather than parsed with the wrong layout.
            if (message.RoutingKey.Opcode != 0x06)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 0x21)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var output = new DataCollectionFileDoneRequest();

            // The payload is only the version word, so a valid message holds exactly four bytes.
            using (var binReader = new BinaryReader((Stream)new MemoryStream(message.Data)))
            {
                // The version is read first; a peer built against another layout fails here
                // instead of misreading later bytes.
                if (binReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Rejects trailing bytes; a payload longer than four bytes throws even when the
                // version matches.
                if (binReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return output;
        }

        /// <summary>
        /// Creates a response from the given message.
        /// </summary>
        DataCollectionFileDoneResponse IRequest<DataCollectionFileDoneResponse>.CreateResponse(Message message)
        {
            // The response shares this request's routing key and version value, so it is parsed by
            // the matching response type.
            return DataCollectionFileDoneResponse.CreateFrom(message);
        }

        /// <summary>
        /// Creates a response from the given message.
        /// </summary>
        IResponse IRequest.CreateResponse(Message message)
        {
            return DataCollectionFileDoneResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes the request and returns a new message.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is sized up front; BinaryWriter over a fixed MemoryStream cannot grow it,
            // so writing past the size would throw.
            var dataSize = getMessageDataSize();
            var data = new byte[dataSize];

            using (var binWriter = new BinaryWriter((Stream)new MemoryStream(data)))
            {
                binWriter.Write(RequestVersion);

                // Guards that getMessageDataSize and the writes agree; adding a field to one but
                // not the other fails here.
                if (binWriter.BaseStream.Position != dataSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Opcode 0x06 with subcode 0x21 must stay equal to the values CreateFrom checks.
            return new Message(new RoutingKey(0x06, 0x21, contextKey), data);
        }

        /// <summary>
        /// Returns the total number of bytes required to serialize this object and all parent objects.
        /// </summary>
        private int getMessageDataSize()
        {
            // Four bytes for the Int32 version; nothing else is sent.
            var size = RequestVersion.SizeOf();

            return size;
        }

        #endregion
    }
}
