/*
 * Asks the sequence service for a string of arguments and carries no parameters, so its payload is
 * only the 4-byte version word. ToMessage writes that word under the Sequence opcode and the
 * GetSmcArguments subcode. CreateFrom checks the routing and the version and that no bytes follow.
 * Replies are decoded through GetSmcArgumentsResponse.CreateFrom, which reads a length-prefixed
 * UTF-8 string.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "message", Justification = "This is a generated code snippet. The argument checks need to be generated elsewhere.")]
    [Description("Gets the arguments that the SMC was started with.")]
    public sealed class GetSmcArgumentsRequest : IRequest<GetSmcArgumentsResponse>
    {
        public GetSmcArgumentsRequest()
        {
        }

        /// <summary>
        /// Shared with GetSmcArgumentsResponse; the reply's leading Int32 must equal this value or
        /// decoding throws.
        /// </summary>
        internal static readonly int RequestVersion = -1471725324;

        /// <summary>
        /// Builds the request on the receiving side; the null, opcode and subcode checks throw
        /// before the payload is read.
        /// </summary>
        internal static GetSmcArgumentsRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Sequence)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SequenceSubcode.GetSmcArguments)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            GetSmcArgumentsRequest result = new GetSmcArgumentsRequest();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A payload shorter than 4 bytes makes ReadInt32 throw EndOfStreamException before
                // this comparison.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Anything after the version word is refused.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        [SuppressMessage("Microsoft.Security", "CA5351:Do not use insecure cryptographic algorithm MD5.", MessageId = "System.Security.Cryptography.HashAlgorithm.ComputeHash(System.IO.Stream)", Justification = "This is a generated request, and is not generated to be a security object.")]
        GetSmcArgumentsResponse IRequest<GetSmcArgumentsResponse>.CreateResponse(Message message)
        {
            // Both CreateResponse forms decode the reply the same way; the generic form returns
            // the concrete type.
            return GetSmcArgumentsResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GetSmcArgumentsResponse.CreateFrom(message);
        }

        [SuppressMessage("Microsoft.Security", "CA5351:Do not use insecure cryptographic algorithm MD5.", MessageId = "System.Security.Cryptography.HashAlgorithm.ComputeHash(System.IO.Stream)", Justification = "This is a generated request, and is not generated to be a security object.")]
        Message IRequest.ToMessage(int contextKey)
        {
            // Fixed at 4 bytes; the stream over the array cannot grow, so an extra write would
            // throw.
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
            return new Message(new RoutingKey((int)Opcode.Sequence, (int)SequenceSubcode.GetSmcArguments, contextKey), _messageBytes);
        }

        /// <summary>
        /// Always 4, as the request has no fields.
        /// </summary>
        private int getMessageDataSize()
        {
            return
                4 // Version
                ;
        }
    }
} // namespace Garvaren.Automation1.Communication.Requests.Sequence
