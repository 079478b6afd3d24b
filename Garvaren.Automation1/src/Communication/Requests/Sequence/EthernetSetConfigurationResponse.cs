/*
 * Represents the reply to an Ethernet configuration change, which carries no fields: the payload
 * is only the 4-byte version word. ToMessage writes it under the Sequence opcode and the
 * EthernetSetConfiguration subcode. CreateFrom is called from the request's CreateResponse and
 * accepts a message only when the routing, the version and a total length of exactly 4 bytes all
 * match.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "message", Justification = "This is a generated code snippet. The argument checks need to be generated elsewhere.")]
    public sealed class EthernetSetConfigurationResponse : IResponse
    {
        public EthernetSetConfigurationResponse()
        {
        }

        /// <summary>
        /// Must stay equal to EthernetSetConfigurationRequest.RequestVersion, since replies are
        /// checked against this value.
        /// </summary>
        internal static readonly int RequestVersion = 160151164;

        /// <summary>
        /// Success is signalled by returning an instance; each mismatch throws through
        /// ExceptionResolver instead of returning null.
        /// </summary>
        internal static EthernetSetConfigurationResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Sequence)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SequenceSubcode.EthernetSetConfiguration)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            EthernetSetConfigurationResponse result = new EthernetSetConfigurationResponse();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A payload under 4 bytes makes ReadInt32 throw EndOfStreamException before the
                // comparison.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any byte after the version word is refused, so the reply cannot gain fields
                // without a matching change here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        [SuppressMessage("Microsoft.Security", "CA5351:Do not use insecure cryptographic algorithm MD5.", MessageId = "System.Security.Cryptography.HashAlgorithm.ComputeHash(System.IO.Stream)", Justification = "This is a generated request, and is not generated to be a security object.")]
        Message IResponse.ToMessage(int contextKey)
        {
            // Exactly 4 bytes; the fixed-size stream would throw on any extra write.
            Byte[] _messageBytes = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(_messageBytes)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != _messageBytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // contextKey is copied into the routing key unchanged.
            return new Message(new RoutingKey((int)Opcode.Sequence, (int)SequenceSubcode.EthernetSetConfiguration, contextKey), _messageBytes);
        }

        private int getMessageDataSize()
        {
            return
                4 // Version
                ;
        }
    }
} // namespace Garvaren.Automation1.Communication.Requests.Sequence
