/*
 * Maps a date-time query with no arguments to and from a Message with opcode 2 and subcode 10. The
 * payload is only the 4-byte version stamp. CreateFrom therefore just checks the routing codes,
 * the stamp and that no bytes follow. The reply is parsed by
 * GetDateTimeInformationResponse.CreateFrom, which either CreateResponse member reaches.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
    /// <summary>
    /// Represents a request to <see cref="ProtocolCommands.Server_GetDateTimeInformation"/>
    /// </summary>
    public sealed class GetDateTimeInformationRequest : IRequest<GetDateTimeInformationResponse>
    {
        /// <summary>
        /// Shared with GetDateTimeInformationResponse; the two values must change together or
        /// replies fail the version check.
        /// </summary>
        internal static readonly Int32 RequestVersion = 1014559704;

        /// <summary>
        /// Constructs a new instance of <see cref="GetDateTimeInformationRequest"/>
        /// </summary>
        public GetDateTimeInformationRequest()
        {
        }

        internal static GetDateTimeInformationRequest CreateFrom( Message message )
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
            // Subcode 10 must match ToMessage below and the response class, or the message is
            // refused as a mismatch.
            if ( messageSubcode != 10 )
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new GetDateTimeInformationRequest();
            using ( BinaryReader reader = new BinaryReader( new MemoryStream( message.Data ) ) )
            {
                if ( reader.ReadInt32() != GetDateTimeInformationRequest.RequestVersion )
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any byte after the stamp makes the payload longer than this empty request
                // allows, so it is rejected.
                if ( reader.BaseStream.Position != message.Data.Length )
                {
                    throw new InvalidDataException( "Deserialization did not read the entire buffer." );
                }
            }

            return request;
        }

        GetDateTimeInformationResponse IRequest<GetDateTimeInformationResponse>.CreateResponse( Message message )
        {
            return GetDateTimeInformationResponse.CreateFrom( message );
        }

        /// <summary>
        /// Forwards to the typed member so both interface paths give the same parse.
        /// </summary>
        IResponse IRequest.CreateResponse( Message message ) => ((IRequest<GetDateTimeInformationResponse>)this).CreateResponse( message );

        Message IRequest.ToMessage( Int32 contextKey )
        {
            // The buffer is 4 bytes and its stream cannot grow, so the single Int32 write exactly
            // fills it.
            Byte[] messageData = new Byte[this.getMessageDataSize()];

            using ( BinaryWriter writer = new BinaryWriter( new MemoryStream( messageData ) ) )
            {
                writer.Write( GetDateTimeInformationRequest.RequestVersion );

                if ( writer.BaseStream.Position != messageData.Length )
                {
                    throw new InvalidDataException( "Serialization did not fill up the expected buffer size." );
                }
            }

            RoutingKey routingKey = new RoutingKey( 2, 10, contextKey );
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
