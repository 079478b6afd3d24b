/*
 * Converts a request holding a count of seconds since the Unix epoch to and from a Message routed
 * with opcode 2 and subcode 11. ToMessage writes a 12-byte payload: a version stamp, then the
 * seconds. CreateFrom checks the routing codes and the stamp before it reads the seconds back. The
 * reply uses the same routing and is parsed by ConvertToDateTimeInformationResponse.CreateFrom,
 * which either CreateResponse member reaches.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
    /// <summary>
    /// Represents a request to <see cref="ProtocolCommands.Server_ConvertToDateTimeInformation"/>
    /// </summary>
    public sealed class ConvertToDateTimeInformationRequest : IRequest<ConvertToDateTimeInformationResponse>
    {
        /// <summary>
        /// Written first in every payload and compared when reading. The response class holds the
        /// same value, so the two must change together or every exchange fails with a version
        /// mismatch.
        /// </summary>
        internal static readonly Int32 RequestVersion = 332664572;

        /// <summary>
        /// Only CreateFrom uses this; it sets EpochSeconds from the payload after construction.
        /// </summary>
        private ConvertToDateTimeInformationRequest()
        {
        }

        /// <summary>
        /// Constructs a new instance of <see cref="ConvertToDateTimeInformationRequest"/>
        /// </summary>
        /// <param name="epochSeconds">The seconds since the unix epoch in GMT.</param>
        public ConvertToDateTimeInformationRequest( UInt64 epochSeconds )
        {
            this.EpochSeconds = epochSeconds;
        }

        /// <summary>
        /// The seconds since the unix epoch in GMT.
        /// </summary>
        public UInt64 EpochSeconds { get; internal set; }

        internal static ConvertToDateTimeInformationRequest CreateFrom( Message message )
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
            if ( messageSubcode != 11 )
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new ConvertToDateTimeInformationRequest();
            // The reader covers exactly message.Data, so a payload shorter than 12 bytes makes a
            // read throw EndOfStreamException before the length check runs.
            using ( BinaryReader reader = new BinaryReader( new MemoryStream( message.Data ) ) )
            {
                if ( reader.ReadInt32() != ConvertToDateTimeInformationRequest.RequestVersion )
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                request.EpochSeconds = reader.ReadUInt64();

                // Rejects trailing bytes; a 13-byte payload reads its 12 bytes and then fails
                // here.
                if ( reader.BaseStream.Position != message.Data.Length )
                {
                    throw new InvalidDataException( "Deserialization did not read the entire buffer." );
                }
            }

            return request;
        }

        ConvertToDateTimeInformationResponse IRequest<ConvertToDateTimeInformationResponse>.CreateResponse( Message message )
        {
            return ConvertToDateTimeInformationResponse.CreateFrom( message );
        }

        /// <summary>
        /// Forwards to the typed member, so both interface paths parse the reply the same way.
        /// </summary>
        IResponse IRequest.CreateResponse( Message message ) => ((IRequest<ConvertToDateTimeInformationResponse>)this).CreateResponse( message );

        Message IRequest.ToMessage( Int32 contextKey )
        {
            // The buffer is sized before writing, and the MemoryStream over it cannot grow.
            // Writing too many bytes throws, and writing too few is caught by the position check
            // below.
            Byte[] messageData = new Byte[this.getMessageDataSize()];

            using ( BinaryWriter writer = new BinaryWriter( new MemoryStream( messageData ) ) )
            {
                writer.Write( ConvertToDateTimeInformationRequest.RequestVersion );
                writer.Write( this.EpochSeconds );

                if ( writer.BaseStream.Position != messageData.Length )
                {
                    throw new InvalidDataException( "Serialization did not fill up the expected buffer size." );
                }
            }

            RoutingKey routingKey = new RoutingKey( 2, 11, contextKey );
            return new Message( routingKey, messageData );
        }

        /// <summary>
        /// 4 bytes for the Int32 version plus 8 for the UInt64 seconds gives 12. Keep this in step
        /// with the writes in ToMessage.
        /// </summary>
        private Int32 getMessageDataSize()
            =>
                0 +
                4 +
                8 +
            0;
    }
}
