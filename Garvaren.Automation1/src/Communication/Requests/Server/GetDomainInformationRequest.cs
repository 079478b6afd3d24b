/*
 * Maps a domain query with no arguments to and from a Message with opcode 2 and subcode 8. The
 * payload holds only the 4-byte version stamp. CreateFrom checks the routing codes, the stamp and
 * that nothing follows. The reply is parsed by GetDomainInformationResponse.CreateFrom through
 * either CreateResponse member.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
    /// <summary>
    /// Represents a request to <see cref="ProtocolCommands.Server_GetDomainInformation"/>
    /// </summary>
    public sealed class GetDomainInformationRequest : IRequest<GetDomainInformationResponse>
    {
        /// <summary>
        /// Shared with GetDomainInformationResponse; the two must change together or replies fail
        /// the version check.
        /// </summary>
        internal static readonly Int32 RequestVersion = -995700768;

        /// <summary>
        /// Constructs a new instance of <see cref="GetDomainInformationRequest"/>
        /// </summary>
        public GetDomainInformationRequest()
        {
        }

        internal static GetDomainInformationRequest CreateFrom( Message message )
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
            // Subcode 8 must agree with ToMessage and with the response class for a request and
            // its reply to pair.
            if ( messageSubcode != 8 )
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new GetDomainInformationRequest();
            using ( BinaryReader reader = new BinaryReader( new MemoryStream( message.Data ) ) )
            {
                if ( reader.ReadInt32() != GetDomainInformationRequest.RequestVersion )
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any byte after the stamp is more than this empty request allows, so it is
                // rejected.
                if ( reader.BaseStream.Position != message.Data.Length )
                {
                    throw new InvalidDataException( "Deserialization did not read the entire buffer." );
                }
            }

            return request;
        }

        GetDomainInformationResponse IRequest<GetDomainInformationResponse>.CreateResponse( Message message )
        {
            return GetDomainInformationResponse.CreateFrom( message );
        }

        /// <summary>
        /// Forwards to the typed member so both interface paths give the same parse.
        /// </summary>
        IResponse IRequest.CreateResponse( Message message ) => ((IRequest<GetDomainInformationResponse>)this).CreateResponse( message );

        Message IRequest.ToMessage( Int32 contextKey )
        {
            // The buffer is 4 bytes and its stream cannot grow, so the one Int32 write exactly
            // fills it.
            Byte[] messageData = new Byte[this.getMessageDataSize()];

            using ( BinaryWriter writer = new BinaryWriter( new MemoryStream( messageData ) ) )
            {
                writer.Write( GetDomainInformationRequest.RequestVersion );

                if ( writer.BaseStream.Position != messageData.Length )
                {
                    throw new InvalidDataException( "Serialization did not fill up the expected buffer size." );
                }
            }

            RoutingKey routingKey = new RoutingKey( 2, 8, contextKey );
            return new Message( routingKey, messageData );
        }

        /// <summary>
        /// Only the Int32 version stamp, so 4 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
            =>
                0 +
                4 +
            0;
    }
}
