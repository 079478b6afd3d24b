/*
 * Carries the reply to a date-time query as a DateTimeInformation and maps it to and from a
 * Message with opcode 2 and subcode 10. ToMessage writes a version stamp, nine fixed-width fields
 * and two length-prefixed byte arrays into a buffer sized by getMessageDataSize. CreateFrom reads
 * them back in the same order into the DateTimeInformation the property initializer created. Wrong
 * routing codes, a wrong stamp or a byte count that differs from the layout make it throw.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
    /// <summary>
    /// Represents a response to a <see cref="GetDateTimeInformationRequest"/>
    /// </summary>
    public sealed class GetDateTimeInformationResponse : IResponse
    {
        /// <summary>
        /// Must equal GetDateTimeInformationRequest.RequestVersion; a mismatch makes every reply
        /// fail when read.
        /// </summary>
        internal static readonly Int32 RequestVersion = 1014559704;

        /// <summary>
        /// Used by CreateFrom, which fills the DateTimeInformation made by the property initializer
        /// instead of building a new one.
        /// </summary>
        private GetDateTimeInformationResponse()
        {
        }

        /// <summary>
        /// Constructs a new instance of <see cref="GetDateTimeInformationResponse"/>
        /// </summary>
        /// <param name="retrievedDateTime">The date time information.</param>
        public GetDateTimeInformationResponse( DateTimeInformation retrievedDateTime )
        {
            this.RetrievedDateTime = retrievedDateTime;
        }

        /// <summary>
        /// The retrieved date time.
        /// </summary>
        public DateTimeInformation RetrievedDateTime { get; internal set; } = new DateTimeInformation();

        internal static GetDateTimeInformationResponse CreateFrom( Message message )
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
            if ( messageSubcode != 10 )
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new GetDateTimeInformationResponse();
            using ( BinaryReader reader = new BinaryReader( new MemoryStream( message.Data ) ) )
            {
                if ( reader.ReadInt32() != GetDateTimeInformationResponse.RequestVersion )
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The read order must match ToMessage: six Int32 fields, the Int64 epoch seconds,
                // then two Int32 fields. Reordering either side alone shifts every later value.
                response.RetrievedDateTime.Second = reader.ReadInt32();
                response.RetrievedDateTime.Minute = reader.ReadInt32();
                response.RetrievedDateTime.Hour = reader.ReadInt32();
                response.RetrievedDateTime.Day = reader.ReadInt32();
                response.RetrievedDateTime.Month = reader.ReadInt32();
                response.RetrievedDateTime.Year = reader.ReadInt32();
                response.RetrievedDateTime.EpochSeconds = reader.ReadInt64();
                response.RetrievedDateTime.DayOfWeek = reader.ReadInt32();
                response.RetrievedDateTime.DayOfYear = reader.ReadInt32();
                // Each byte array is a length prefix followed by its bytes. The array is sized
                // from the prefix, then filled, so TimeZone is consumed before the DateString
                // prefix is read.
                response.RetrievedDateTime.TimeZone = SerializationHelper.CreateArray( SerializationHelper.ReadArrayLength(reader, 1), () => (Byte)0 );
                SerializationHelper.DeserializeArray( response.RetrievedDateTime.TimeZone, () => reader.ReadByte() );
                response.RetrievedDateTime.DateString = SerializationHelper.CreateArray( SerializationHelper.ReadArrayLength(reader, 1), () => (Byte)0 );
                SerializationHelper.DeserializeArray( response.RetrievedDateTime.DateString, () => reader.ReadByte() );

                // Leftover bytes after DateString mean the layouts differ, so the payload is
                // rejected rather than partly used.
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
                writer.Write( GetDateTimeInformationResponse.RequestVersion );
                writer.Write( this.RetrievedDateTime.Second );
                writer.Write( this.RetrievedDateTime.Minute );
                writer.Write( this.RetrievedDateTime.Hour );
                writer.Write( this.RetrievedDateTime.Day );
                writer.Write( this.RetrievedDateTime.Month );
                writer.Write( this.RetrievedDateTime.Year );
                writer.Write( this.RetrievedDateTime.EpochSeconds );
                writer.Write( this.RetrievedDateTime.DayOfWeek );
                writer.Write( this.RetrievedDateTime.DayOfYear );
                // Each array's length is written just before its bytes so the reader can size the
                // array. The size formula allows 4 bytes for each prefix.
                writer.Write( this.RetrievedDateTime.TimeZone_Length );
                SerializationHelper.SerializeArray<Byte>( this.RetrievedDateTime.TimeZone, serialize_value => writer.Write( serialize_value ) );
                writer.Write( this.RetrievedDateTime.DateString_Length );
                SerializationHelper.SerializeArray<Byte>( this.RetrievedDateTime.DateString, serialize_value => writer.Write( serialize_value ) );

                if ( writer.BaseStream.Position != messageData.Length )
                {
                    throw new InvalidDataException( "Serialization did not fill up the expected buffer size." );
                }
            }

            RoutingKey routingKey = new RoutingKey( 2, 10, contextKey );
            return new Message( routingKey, messageData );
        }

        /// <summary>
        /// 52 fixed bytes: 4 for the version, 24 for six Int32 fields, 8 for the epoch, 8 for two
        /// Int32 fields and 8 for the two length prefixes. A 3-byte TimeZone and a 10-byte
        /// DateString give 65.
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
                this.RetrievedDateTime.TimeZone_Length +
                4 +
                this.RetrievedDateTime.DateString_Length +
            0;
    }
}
