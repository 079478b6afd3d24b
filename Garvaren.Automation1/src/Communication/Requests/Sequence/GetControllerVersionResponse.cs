/*
 * Carries two version values, one labelled sequencing service and one SMC, each made of four Int32
 * parts: Major, Minor, Patch and Build. ToMessage writes the version word and then the eight parts
 * in that order, 36 bytes in all. After checking the routing and the version word, CreateFrom
 * reads the parts back in the same order into the SoftwareVersion objects that the property
 * initializers create. The request's CreateResponse methods call CreateFrom on the reply.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "message", Justification = "This is a generated code snippet. The argument checks need to be generated elsewhere.")]
    public sealed class GetControllerVersionResponse : IResponse
    {
        /// <summary>
        /// The passed objects replace the initializer instances. A null argument is stored as is
        /// and makes ToMessage throw NullReferenceException when it reads the parts.
        /// </summary>
        public GetControllerVersionResponse(SoftwareVersion sequencingServiceVersion, SoftwareVersion smcVersion)
        {
            this.SequencingServiceVersion = sequencingServiceVersion;
            this.SmcVersion = smcVersion;
        }

        /// <summary>
        /// Used only by CreateFrom; the property initializers still run, so both versions exist for
        /// CreateFrom to fill in place.
        /// </summary>
        private GetControllerVersionResponse()
        {
        }

        /// <summary>
        /// Equal to GetControllerVersionRequest.RequestVersion, so the reply is checked against the
        /// request's own value.
        /// </summary>
        internal static readonly int RequestVersion = -1142715686;

        /// <summary>
        /// Starts as a new SoftwareVersion rather than null, which CreateFrom relies on when it
        /// assigns the parts directly.
        /// </summary>
        public SoftwareVersion SequencingServiceVersion
        {
            get;
            internal set;
        } = new SoftwareVersion();


        public SoftwareVersion SmcVersion
        {
            get;
            internal set;
        } = new SoftwareVersion();


        internal static GetControllerVersionResponse CreateFrom(Message message)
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

            GetControllerVersionResponse result = new GetControllerVersionResponse();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The order is Major, Minor, Patch, Build for the first version, then the same for
                // SmcVersion. It must match ToMessage, or parts land in the wrong fields with no
                // error, since every part is an Int32.
                result.SequencingServiceVersion.Major = reader.ReadInt32();
                result.SequencingServiceVersion.Minor = reader.ReadInt32();
                result.SequencingServiceVersion.Patch = reader.ReadInt32();
                result.SequencingServiceVersion.Build = reader.ReadInt32();

                result.SmcVersion.Major = reader.ReadInt32();
                result.SmcVersion.Minor = reader.ReadInt32();
                result.SmcVersion.Patch = reader.ReadInt32();
                result.SmcVersion.Build = reader.ReadInt32();

                // A complete payload is exactly 36 bytes; a shorter one fails earlier with
                // EndOfStreamException, and a longer one fails here.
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
            // Always 36 bytes, and the stream over the array cannot grow.
            Byte[] _messageBytes = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(_messageBytes)))
            {
                writer.Write(RequestVersion);

                // getMessageDataSize counts 4 bytes per part, matching the ReadInt32 calls in
                // CreateFrom.
                writer.Write(this.SequencingServiceVersion.Major);
                writer.Write(this.SequencingServiceVersion.Minor);
                writer.Write(this.SequencingServiceVersion.Patch);
                writer.Write(this.SequencingServiceVersion.Build);
                writer.Write(this.SmcVersion.Major);
                writer.Write(this.SmcVersion.Minor);
                writer.Write(this.SmcVersion.Patch);
                writer.Write(this.SmcVersion.Build);

                if (writer.BaseStream.Position != _messageBytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Sequence, (int)SequenceSubcode.GetControllerVersion, contextKey), _messageBytes);
        }

        /// <summary>
        /// Worked total: 4 for the version word plus 8 parts × 4 bytes gives 36.
        /// </summary>
        private int getMessageDataSize()
        {
            return
                4 // Version
                + 4 // this.SequencingServiceVersion
                + 4 // this.SequencingServiceVersion
                + 4 // this.SequencingServiceVersion
                + 4 // this.SequencingServiceVersion
                + 4 // this.SmcVersion
                + 4 // this.SmcVersion
                + 4 // this.SmcVersion
                + 4 // this.SmcVersion
                ;
        }
    }
} // namespace Garvaren.Automation1.Communication.Requests.Sequence
