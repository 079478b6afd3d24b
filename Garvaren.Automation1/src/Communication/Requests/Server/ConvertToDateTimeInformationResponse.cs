/*
 * Carries the reply to a convert request as a DateTimeInformation and maps it to and from a
 * Message with opcode 2 and subcode 11, the same routing as the request. ToMessage writes a
 * version stamp, nine fixed-width fields and two length-prefixed byte arrays into a buffer sized
 * by getMessageDataSize. CreateFrom checks the routing codes and the stamp, then reads the fields
 * in the same order into the DateTimeInformation the property initializer created. A payload whose
 * byte count differs from this layout makes either direction throw.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
    /// <summary>
    /// Represents a response to a <see cref="ConvertToDateTimeInformationRequest"/>
    /// </summary>
    public sealed class ConvertToDateTimeInformationResponse : IResponse
    {
        /// <summary>
        /// Must equal ConvertToDateTimeInformationRequest.RequestVersion. It is checked on every
        /// read, so a mismatch between the two sides fails every reply.
        /// </summary>
        internal static readonly Int32 RequestVersion = 332664572;

        /// <summary>
        /// Used by CreateFrom, which relies on the property initializer having made a
        /// DateTimeInformation to fill one field at a time.
        /// </summary>
        private ConvertToDateTimeInformationResponse()
        {
        }

        /// <summary>
        /// Constructs a new instance of <see cref="ConvertToDateTimeInformationResponse"/>
        /// </summary>
        /// <param name="convertedDateTime">The converted date time.</param>
        public ConvertToDateTimeInformationResponse( DateTimeInformation convertedDateTime )
        {
            this.ConvertedDateTime = convertedDateTime;
        }

        /// <summary>
        /// The converted date time.
        /// </summary>
        public DateTimeInformation ConvertedDateTime { get; internal set; } = new DateTimeInformation();

        internal static ConvertToDateTimeInformationResponse CreateFrom( Message message )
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

            var response = new ConvertToDateTimeInformationResponse();
            using ( BinaryReader reader = new BinaryReader( new MemoryStream( message.Data ) ) )
            {
                if ( reader.ReadInt32() != ConvertToDateTimeInformationResponse.RequestVersion )
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The read order must match ToMessage exactly: six Int32 fields, an Int64 for the
                // epoch seconds, then two more Int32 fields.
                response.ConvertedDateTime.Second = reader.ReadInt32();
                response.ConvertedDateTime.Minute = reader.ReadInt32();
                response.ConvertedDateTime.Hour = reader.ReadInt32();
                response.ConvertedDateTime.Day = reader.ReadInt32();
                response.ConvertedDateTime.Month = reader.ReadInt32();
                response.ConvertedDateTime.Year = reader.ReadInt32();
                response.ConvertedDateTime.EpochSeconds = reader.ReadInt64();
                response.ConvertedDateTime.DayOfWeek = reader.ReadInt32();
                response.ConvertedDateTime.DayOfYear = reader.ReadInt32();
                // Each byte array comes as a length prefix followed by its bytes. The array is
                // sized from the prefix and then filled from the stream, so TimeZone must be fully
                // read before the DateString prefix.
                response.ConvertedDateTime.TimeZone = SerializationHelper.CreateArray( SerializationHelper.ReadArrayLength(reader, 1), () => (Byte)0 );
                SerializationHelper.DeserializeArray( response.ConvertedDateTime.TimeZone, () => reader.ReadByte() );
                response.ConvertedDateTime.DateString = SerializationHelper.CreateArray( SerializationHelper.ReadArrayLength(reader, 1), () => (Byte)0 );
                SerializationHelper.DeserializeArray( response.ConvertedDateTime.DateString, () => reader.ReadByte() );

                // Bytes left after the second array mean the sender used a different layout, so
                // the payload is rejected rather than partly accepted.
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
                writer.Write( ConvertToDateTimeInformationResponse.RequestVersion );
                writer.Write( this.ConvertedDateTime.Second );
                writer.Write( this.ConvertedDateTime.Minute );
                writer.Write( this.ConvertedDateTime.Hour );
                writer.Write( this.ConvertedDateTime.Day );
                writer.Write( this.ConvertedDateTime.Month );
                writer.Write( this.ConvertedDateTime.Year );
                // EpochSeconds is written here as the 8 bytes that ReadInt64 reads back, matching
                // the single 8 in the size formula.
                writer.Write( this.ConvertedDateTime.EpochSeconds );
                writer.Write( this.ConvertedDateTime.DayOfWeek );
                writer.Write( this.ConvertedDateTime.DayOfYear );
                // Each array is preceded by its length so the reader knows how many bytes to take.
                // The size formula counts 4 bytes for each prefix.
                writer.Write( this.ConvertedDateTime.TimeZone_Length );
                SerializationHelper.SerializeArray<Byte>( this.ConvertedDateTime.TimeZone, serialize_value => writer.Write( serialize_value ) );
                writer.Write( this.ConvertedDateTime.DateString_Length );
                SerializationHelper.SerializeArray<Byte>( this.ConvertedDateTime.DateString, serialize_value => writer.Write( serialize_value ) );

                if ( writer.BaseStream.Position != messageData.Length )
                {
                    throw new InvalidDataException( "Serialization did not fill up the expected buffer size." );
                }
            }

            RoutingKey routingKey = new RoutingKey( 2, 11, contextKey );
            return new Message( routingKey, messageData );
        }

        /// <summary>
        /// The fixed part is 52 bytes: the version and six Int32 fields make 28, the 8-byte epoch
        /// makes 36, two more Int32 fields make 44, and two length prefixes make 52. With a 3-byte
        /// TimeZone and a 10-byte DateString the buffer is 65 bytes.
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
                this.ConvertedDateTime.TimeZone_Length +
                4 +
                this.ConvertedDateTime.DateString_Length +
            0;
    }
}
