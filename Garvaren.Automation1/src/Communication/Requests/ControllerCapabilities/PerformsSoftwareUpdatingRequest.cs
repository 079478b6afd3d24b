/*
 * Carries a query with no parameters and a reply holding one flag, both routed under opcode 11,
 * subcode 4. The request is serialized as nothing but its 4-byte version stamp and is rebuilt on
 * the receiving side by CreateFrom. The reply is the same stamp followed by a single byte holding
 * the flag. Either CreateResponse overload hands a received message to
 * PerformsSoftwareUpdatingResponse.CreateFrom, which checks null, opcode, subcode and version in
 * that order before reading. Each encoder sizes its byte array first, and each decoder requires
 * the whole payload to be consumed.
 */
using System;
using Garvaren.Automation1.Communication.ClientServer;
using System.IO;
namespace Garvaren.Automation1.Communication.Requests.ControllerCapabilities
{
    /// <summary>
    /// BEGIN(PerformsSoftwareUpdatingResponseDocBlock)
    /// PerformsSoftwareUpdatingResponse
    /// BEGIN(Description)
    /// Return the value from an indicator on if the controller performs software firmware updating.
    /// END(Description)
    ///
    /// BEGIN(Properties)
    ///  : PerformsSoftwareUpdating
    ///      Non-nullable : @"System.Boolean"
    ///      Default value : write-only
    /// 
    ///    Response from the controller
    /// END(Properties)
    /// END(PerformsSoftwareUpdatingResponseDocBlock)
    /// 
    /// BEGIN(PerformsSoftwareUpdatingRequestDocBlock)
    /// PerformsSoftwareUpdatingRequest
    /// BEGIN(Description)
    /// To determine that the controller performs software firmware updating.
    /// END(Description)
    ///
    /// BEGIN(Properties)
    ///  (None)
    /// END(Properties)
    /// END(PerformsSoftwareUpdatingRequestDocBlock)
    /// </summary>
    public sealed class PerformsSoftwareUpdatingRequest : IRequest<PerformsSoftwareUpdatingResponse>
    {
        /// <summary>
        /// Constructor for the PerformsSoftwareUpdatingRequest request.
        /// </summary>
        public PerformsSoftwareUpdatingRequest()
        {
        }

        /// <summary>
        /// Only validates the incoming message, because the request carries no data beyond its
        /// version stamp.
        /// </summary>
        internal static PerformsSoftwareUpdatingRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // The opcode and subcode must match the pair written by ToMessage below. A message
            // routed elsewhere fails here before its data is read.
            if (message.RoutingKey.Opcode != 11)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new PerformsSoftwareUpdatingRequest();

            // Disposing the reader also disposes the MemoryStream it wraps, so nothing outlives
            // this block.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A payload shorter than 4 bytes throws EndOfStreamException from ReadInt32. A
                // payload of 4 or more bytes with the wrong stamp throws the version-mismatch
                // exception.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The request payload is exactly 4 bytes. Any trailing byte leaves the position
                // short of the length and is rejected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        PerformsSoftwareUpdatingResponse IRequest<PerformsSoftwareUpdatingResponse>.CreateResponse(ClientServer.Message message)
        {
            return PerformsSoftwareUpdatingResponse.CreateFrom(message);
        }

        /// <summary>
        /// This overload returns the same decoded reply as the generic one, typed as IResponse for
        /// callers that only hold IRequest.
        /// </summary>
        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return PerformsSoftwareUpdatingResponse.CreateFrom(message);
        }

        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            // The array is allocated at its final size, and the MemoryStream wrapping it cannot
            // grow. Writing past the end throws instead of resizing.
            byte[] messageData = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                // This detects an under-filled buffer, which appears if the size calculation gains
                // a field that ToMessage does not write.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The context key is passed through unchanged, and only the opcode and subcode are
            // fixed by this class.
            return new ClientServer.Message(new RoutingKey(11, 4, contextKey), messageData);
        }

        /// <summary>
        /// Lists one sizeof per value that ToMessage writes, here just the 4-byte stamp.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += sizeof(int);
            return size;
        }

        /// <summary>
        /// The version number of this request class.
        /// </summary>
        internal static readonly int RequestVersion = 664670934;
    }

    /// <inheritdoc cref="PerformsSoftwareUpdatingRequest" />
    public sealed class PerformsSoftwareUpdatingResponse : IResponse
    {
        /// <summary>
        /// CreateFrom uses this constructor because it needs an instance before the flag byte has
        /// been read.
        /// </summary>
        private PerformsSoftwareUpdatingResponse()
        {
        }

        /// <summary>
        /// Constructor for the PerformsSoftwareUpdatingResponse response.
        /// </summary>
        /// <param name="performsSoftwareUpdating">Response from the controller</param>
        public PerformsSoftwareUpdatingResponse(bool performsSoftwareUpdating)
        {
            PerformsSoftwareUpdating = performsSoftwareUpdating;
        }

        /// <summary>
        /// Response from the controller
        /// </summary>
        public bool PerformsSoftwareUpdating { get; internal set; }

        /// <summary>
        /// Decodes the reply: routing and version checks first, then one flag byte, then the
        /// end-of-buffer check.
        /// </summary>
        internal static PerformsSoftwareUpdatingResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 11)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The flag keeps its default false until the byte below is read.
            var response = new PerformsSoftwareUpdatingResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Both classes hold the same RequestVersion value, so request and reply are
                // stamped identically. Changing one without the other breaks decoding.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Any nonzero byte reads as true, so 0x01 and 0xFF both give true, and only 0
                // gives false.
                if (reader.ReadByte() == 0)
                {
                    response.PerformsSoftwareUpdating = false;
                }
                else
                {
                    response.PerformsSoftwareUpdating = true;
                }
                // A 5-byte reply ends exactly at position 5. A sixth trailing byte trips this
                // check.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Garvaren.Automation1.Communication.ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                // The stamp goes first because CreateFrom reads and compares it before anything
                // else.
                writer.Write(RequestVersion);
                // True is written as 0xFF and false as 0. Since CreateFrom treats any nonzero byte
                // as true, the flag round-trips either way.
                if (!this.PerformsSoftwareUpdating)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte) 0xFF);
                }
                // This guards against the size calculation and the writes above drifting apart.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Uses the same opcode and subcode as the request, which is what CreateFrom checks on
            // the reply.
            return new ClientServer.Message(new RoutingKey(11, 4, contextKey), messageData);
        }

        /// <summary>
        /// The 4-byte stamp plus 1 flag byte gives a 5-byte payload. Adding a field means adding
        /// its size here, its write in ToMessage and its read in CreateFrom.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += sizeof(int);
            size += sizeof(byte);
            return size;
        }

        /// <summary>
        /// The version number of this request class.
        /// </summary>
        internal static readonly int RequestVersion = 664670934;
    }
}
