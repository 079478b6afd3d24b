/*
 * Carries a DateTimeInformation for the server to apply and maps it to and from a Message with
 * opcode 2 and subcode 9. ToMessage writes a version stamp, nine fixed-width fields and two
 * length-prefixed byte arrays into a buffer sized by getMessageDataSize. CreateFrom reads the same
 * layout into the DateTimeInformation the property initializer created. The reply has an empty
 * body and is parsed by SetDateTimeInformationResponse.CreateFrom through either CreateResponse
 * member.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
    /// <summary>
    /// Represents a request to <see cref="ProtocolCommands.Server_SetDateTimeInformation"/>
    /// </summary>
    public sealed class SetDateTimeInformationRequest : IRequest<SetDateTimeInformationResponse>
    {
        /// <summary>
        /// Shared with SetDateTimeInformationResponse; both values must change together.
        /// </summary>
        internal static readonly Int32 RequestVersion = -836091136;

        /// <summary>
        /// Only CreateFrom uses this, filling DateTimeToSet in place after construction.
        /// </summary>
        private SetDateTimeInformationRequest()
        {
        }

        /// <summary>
        /// Constructs a new instance of <see cref="SetDateTimeInformationRequest"/>
        /// </summary>
        /// <param name="dateTimeToSet">The date time to set the server to.</param>
        public SetDateTimeInformationRequest( DateTimeInformation dateTimeToSet )
        {
            this.DateTimeToSet = dateTimeToSet;
        }

        /// <summary>
        /// The date time to set to.
        /// </summary>
        public DateTimeInformation DateTimeToSet { get; internal set; } = new DateTimeInformation();

        internal static SetDateTimeInformationRequest CreateFrom( Message message )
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
            // Subcode 9 must match ToMessage and the response class for the request and its reply
            // to pair.
            if ( messageSubcode != 9 )
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new SetDateTimeInformationRequest();
            using ( BinaryReader reader = new BinaryReader( new MemoryStream( message.Data ) ) )
            {
                if ( reader.ReadInt32() != SetDateTimeInformationRequest.RequestVersion )
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The read order must match ToMessage: six Int32 fields, the Int64 epoch seconds,
                // then two Int32 fields. Reordering one side alone shifts every later value.
                request.DateTimeToSet.Second = reader.ReadInt32();
                request.DateTimeToSet.Minute = reader.ReadInt32();
                request.DateTimeToSet.Hour = reader.ReadInt32();
                request.DateTimeToSet.Day = reader.ReadInt32();
                request.DateTimeToSet.Month = reader.ReadInt32();
                request.DateTimeToSet.Year = reader.ReadInt32();
                request.DateTimeToSet.EpochSeconds = reader.ReadInt64();
                request.DateTimeToSet.DayOfWeek = reader.ReadInt32();
                request.DateTimeToSet.DayOfYear = reader.ReadInt32();
                // Each byte array arrives as a length prefix followed by its bytes. The array is
                // sized from the prefix and then filled, so TimeZone must be fully read before the
                // DateString prefix.
                request.DateTimeToSet.TimeZone = SerializationHelper.CreateArray( SerializationHelper.ReadArrayLength(reader, 1), () => (Byte)0 );
                SerializationHelper.DeserializeArray( request.DateTimeToSet.TimeZone, () => reader.ReadByte() );
                request.DateTimeToSet.DateString = SerializationHelper.CreateArray( SerializationHelper.ReadArrayLength(reader, 1), () => (Byte)0 );
                SerializationHelper.DeserializeArray( request.DateTimeToSet.DateString, () => reader.ReadByte() );

                // Bytes left after DateString mean the sender's layout differs, so the request is
                // rejected rather than partly applied.
                if ( reader.BaseStream.Position != message.Data.Length )
                {
                    throw new InvalidDataException( "Deserialization did not read the entire buffer." );
                }
            }

            return request;
        }

        SetDateTimeInformationResponse IRequest<SetDateTimeInformationResponse>.CreateResponse( Message message )
        {
            return SetDateTimeInformationResponse.CreateFrom( message );
        }

        /// <summary>
        /// Forwards to the typed member so both interface paths give the same parse.
        /// </summary>
        IResponse IRequest.CreateResponse( Message message ) => ((IRequest<SetDateTimeInformationResponse>)this).CreateResponse( message );

        Message IRequest.ToMessage( Int32 contextKey )
        {
            // The stream over this fixed buffer cannot grow, so writing too much throws, while
            // writing too little is caught by the position check.
            Byte[] messageData = new Byte[this.getMessageDataSize()];

            using ( BinaryWriter writer = new BinaryWriter( new MemoryStream( messageData ) ) )
            {
                writer.Write( SetDateTimeInformationRequest.RequestVersion );
                writer.Write( this.DateTimeToSet.Second );
                writer.Write( this.DateTimeToSet.Minute );
                writer.Write( this.DateTimeToSet.Hour );
                writer.Write( this.DateTimeToSet.Day );
                writer.Write( this.DateTimeToSet.Month );
                writer.Write( this.DateTimeToSet.Year );
                writer.Write( this.DateTimeToSet.EpochSeconds );
                writer.Write( this.DateTimeToSet.DayOfWeek );
                writer.Write( this.DateTimeToSet.DayOfYear );
                // Each array's length goes just before its bytes so the reader can size the array.
                // The size formula counts 4 bytes for each prefix.
                writer.Write( this.DateTimeToSet.TimeZone_Length );
                SerializationHelper.SerializeArray<Byte>( this.DateTimeToSet.TimeZone, serialize_value => writer.Write( serialize_value ) );
                writer.Write( this.DateTimeToSet.DateString_Length );
                SerializationHelper.SerializeArray<Byte>( this.DateTimeToSet.DateString, serialize_value => writer.Write( serialize_value ) );

                if ( writer.BaseStream.Position != messageData.Length )
                {
                    throw new InvalidDataException( "Serialization did not fill up the expected buffer size." );
                }
            }

            RoutingKey routingKey = new RoutingKey( 2, 9, contextKey );
            return new Message( routingKey, messageData );
        }

        /// <summary>
        /// 52 fixed bytes: 4 for the version, 24 for six Int32 fields, 8 for the epoch, 8 for two
        /// Int32 fields and 8 for the two prefixes. Add the TimeZone and DateString bytes; 3 and 10
        /// give 65.
        /// </summary>
        private Int32 getMessageDataSize()
            =>
                0 +
                4 +
                4 +
                4 +
                4 +
                4 +
                4 +
                4 +
                8 +
                4 +
                4 +
                4 +
                this.DateTimeToSet.TimeZone_Length +
                4 +
                this.DateTimeToSet.DateString_Length +
            0;
    }
}
