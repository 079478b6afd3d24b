/*
 * Asks the sequence service for version information and carries no arguments, so its payload is
 * only the 4-byte version word. ToMessage writes that word under the Sequence opcode and the
 * GetControllerVersion subcode. CreateFrom checks the routing and the version and that nothing
 * follows. The CreateResponse methods pass the reply to GetControllerVersionResponse.CreateFrom,
 * which expects two four-part version values.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "message", Justification = "This is a generated code snippet. The argument checks need to be generated elsewhere.")]
    [Description("Gets the firmware version of the sequencing service.")]
    public sealed class GetControllerVersionRequest : IRequest<GetControllerVersionResponse>
    {
        public GetControllerVersionRequest()
        {
        }

        /// <summary>
        /// Also held by GetControllerVersionResponse, whose decoder compares the reply's leading
        /// Int32 with this same value.
        /// </summary>
        internal static readonly int RequestVersion = -1142715686;

        /// <summary>
        /// Builds a request on the receiving side; the routing checks throw before any byte is
        /// read.
        /// </summary>
        internal static GetControllerVersionRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Sequence)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SequenceSubcode.GetControllerVersion)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetControllerVersionRequest result = new GetControllerVersionRequest();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Fewer than 4 bytes makes ReadInt32 throw EndOfStreamException, and a different
                // leading word throws the version-mismatch exception.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // With no fields, any byte after the version word is refused.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        [SuppressMessage("Microsoft.Security", "CA5351:Do not use insecure cryptographic algorithm MD5.", MessageId = "System.Security.Cryptography.HashAlgorithm.ComputeHash(System.IO.Stream)", Justification = "This is a generated request, and is not generated to be a security object.")]
        GetControllerVersionResponse IRequest<GetControllerVersionResponse>.CreateResponse(Message message)
        {
            // Both CreateResponse forms decode the same way; a reply routed under another subcode
            // throws instead of returning a partial result.
            return GetControllerVersionResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GetControllerVersionResponse.CreateFrom(message);
        }

        [SuppressMessage("Microsoft.Security", "CA5351:Do not use insecure cryptographic algorithm MD5.", MessageId = "System.Security.Cryptography.HashAlgorithm.ComputeHash(System.IO.Stream)", Justification = "This is a generated request, and is not generated to be a security object.")]
        Message IRequest.ToMessage(int contextKey)
        {
            // A fixed 4-byte buffer over a stream that cannot grow; the position check confirms
            // the single Int32 filled it.
            Byte[] _messageBytes = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(_messageBytes)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != _messageBytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // contextKey is copied unchanged into the routing key.
            return new Message(new RoutingKey((int)Opcode.Sequence, (int)SequenceSubcode.GetControllerVersion, contextKey), _messageBytes);
        }

        /// <summary>
        /// Returns 4 whatever the instance holds, since the request has no fields.
        /// </summary>
        private int getMessageDataSize()
        {
            return
                4 // Version
                ;
        }
    }
} // namespace Garvaren.Automation1.Communication.Requests.Sequence
