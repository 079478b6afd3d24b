/*
 * Maps the reply holding an AccessControlStatus to and from a Message with opcode 2 and subcode 7.
 * The status is sent as an Int32 after a version stamp, giving an 8-byte payload. CreateFrom
 * checks the routing codes, the stamp and the exact length before it returns the parsed status.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
    /// <summary>
    /// Represents a response to a <see cref="GetAccessControlStatusRequest"/>
    /// </summary>
    public sealed class GetAccessControlStatusResponse : IResponse
    {
        /// <summary>
        /// Compared with the first Int32 of each incoming payload; any other value throws a version
        /// mismatch. The same value is written first by ToMessage.
        /// </summary>
        internal static readonly Int32 RequestVersion = 1904522957;

        /// <summary>
        /// Only CreateFrom uses this; it assigns the status after construction.
        /// </summary>
        private GetAccessControlStatusResponse()
        {
        }

        /// <summary>
        /// Constructs a new instance of <see cref="GetAccessControlStatusResponse"/>
        /// </summary>
        /// <param name="accessControlStatus">The <see cref="AccessControlStatus"/> of the current client.</param>
        public GetAccessControlStatusResponse( AccessControlStatus accessControlStatus )
        {
            this.AccessControlStatus = accessControlStatus;
        }

        /// <summary>
        /// The access control status of the current client.
        /// </summary>
        public AccessControlStatus AccessControlStatus { get; internal set; }

        internal static GetAccessControlStatusResponse CreateFrom( Message message )
        {
            if ( message == null )
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            Int32 messageOpcode = message.RoutingKey.Opcode;
            Int32 messageSubcode = message.RoutingKey.Subcode;
            if ( messageOpcode != 2 )
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            // Subcode 7 must match the RoutingKey built in ToMessage; the two sides pair only when
            // both codes agree.
            if ( messageSubcode != 7 )
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new GetAccessControlStatusResponse();
            using ( BinaryReader reader = new BinaryReader( new MemoryStream( message.Data ) ) )
            {
                if ( reader.ReadInt32() != GetAccessControlStatusResponse.RequestVersion )
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The enum cast accepts any Int32, so a value with no named AccessControlStatus
                // member is kept as is rather than rejected.
                response.AccessControlStatus = (AccessControlStatus)reader.ReadInt32();

                // A payload longer than 8 bytes fails here. One shorter than 8 has already thrown
                // EndOfStreamException during a read.
                if ( reader.BaseStream.Position != message.Data.Length )
                {
                    throw new InvalidDataException( "Deserialization did not read the entire buffer." );
                }
            }

            return response;
        }

        Message IResponse.ToMessage( Int32 contextKey )
        {
            Byte[] messageData = new Byte[this.getMessageDataSize()];

            using ( BinaryWriter writer = new BinaryWriter( new MemoryStream( messageData ) ) )
            {
                writer.Write( GetAccessControlStatusResponse.RequestVersion );
                // Written as its underlying Int32 so that the cast on the reading side restores
                // the same value.
                writer.Write( (Int32)this.AccessControlStatus );

                if ( writer.BaseStream.Position != messageData.Length )
                {
                    throw new InvalidDataException( "Serialization did not fill up the expected buffer size." );
                }
            }

            RoutingKey routingKey = new RoutingKey( 2, 7, contextKey );
            return new Message( routingKey, messageData );
        }

        /// <summary>
        /// 4 bytes for the version plus 4 for the status gives 8.
        /// </summary>
        private Int32 getMessageDataSize()
            =>
                0 +
                4 +
                4 +
            0;
    }
}
