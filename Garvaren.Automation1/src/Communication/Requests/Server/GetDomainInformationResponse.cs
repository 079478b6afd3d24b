/*
 * Carries a domain name and domain ID as UTF-8 byte arrays and maps them to and from a Message
 * with opcode 2 and subcode 8. The public string properties encode into the arrays and decode from
 * them, and serialization works only on the arrays. Each array is sent as an Int32 byte count
 * followed by its bytes, after a version stamp. CreateFrom reads the name and then the ID in that
 * order.
 */
using System;
using System.IO;
using System.Text;

using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
    /// <summary>
    /// Represents a response to a <see cref="GetDomainInformationRequest"/>
    /// </summary>
    public sealed class GetDomainInformationResponse : IResponse
    {
        /// <summary>
        /// Must equal GetDomainInformationRequest.RequestVersion; it is checked on every read.
        /// </summary>
        internal static readonly Int32 RequestVersion = -995700768;

        private GetDomainInformationResponse()
        {
        }

        /// <summary>
        /// Constructs a new instance of <see cref="GetDomainInformationResponse"/>
        /// </summary>
        /// <param name="domainName">The domain name.</param>
        /// <param name="domainId">The domain ID.</param>
        public GetDomainInformationResponse( String domainName, String domainId )
        {
            // Setting the string properties encodes each value to UTF-8 at once, so the byte
            // arrays hold the data that is sent.
            this.DomainName_String = domainName;
            this.DomainId_String = domainId;
        }

        /// <summary>
        /// Defaults to an empty array, so a response that was never filled serializes with a zero
        /// length prefix.
        /// </summary>
        internal Byte[] DomainName { get; set; } = new Byte[0];

        /// <summary>
        /// Counts bytes, not characters: "Café" is 4 characters but 5 UTF-8 bytes, so its prefix is
        /// 5.
        /// </summary>
        internal Int32 DomainName_Length => this.DomainName.Length;

        /// <summary>
        /// The name of the domain associated with the server.
        /// </summary>
        public String DomainName_String
        {
            // Decodes on every read and stores no string, so it always reflects the current bytes.
            get => Encoding.UTF8.GetString( this.DomainName );
            internal set => this.DomainName = Encoding.UTF8.GetBytes( value );
        }

        internal Byte[] DomainId { get; set; } = new Byte[0];

        internal Int32 DomainId_Length => this.DomainId.Length;

        /// <summary>
        /// The ID of the domain associated with the server.
        /// </summary>
        public String DomainId_String
        {
            get => Encoding.UTF8.GetString( this.DomainId );
            internal set => this.DomainId = Encoding.UTF8.GetBytes( value );
        }

        internal static GetDomainInformationResponse CreateFrom( Message message )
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
            if ( messageSubcode != 8 )
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new GetDomainInformationResponse();
            using ( BinaryReader reader = new BinaryReader( new MemoryStream( message.Data ) ) )
            {
                if ( reader.ReadInt32() != GetDomainInformationResponse.RequestVersion )
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The name's length prefix and bytes come first. The array is sized from the
                // prefix and then filled, so the ID prefix is read only after all the name bytes.
                response.DomainName = SerializationHelper.CreateArray( SerializationHelper.ReadArrayLength(reader, 1), () => (Byte)0 );
                SerializationHelper.DeserializeArray( response.DomainName, () => reader.ReadByte() );

                response.DomainId = SerializationHelper.CreateArray( SerializationHelper.ReadArrayLength(reader, 1), () => (Byte)0 );
                SerializationHelper.DeserializeArray( response.DomainId, () => reader.ReadByte() );

                // Leftover bytes after the ID mean the layouts differ, so the payload is rejected.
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
                writer.Write( GetDomainInformationResponse.RequestVersion );
                // The byte count comes before the bytes so the reader can size the array before
                // filling it.
                writer.Write( this.DomainName_Length );
                SerializationHelper.SerializeArray<Byte>( this.DomainName, serialize_value => writer.Write( serialize_value ) );
                writer.Write( this.DomainId_Length );
                SerializationHelper.SerializeArray<Byte>( this.DomainId, serialize_value => writer.Write( serialize_value ) );

                if ( writer.BaseStream.Position != messageData.Length )
                {
                    throw new InvalidDataException( "Serialization did not fill up the expected buffer size." );
                }
            }

            RoutingKey routingKey = new RoutingKey( 2, 8, contextKey );
            return new Message( routingKey, messageData );
        }

        /// <summary>
        /// 4 for the version, then 4 plus the name bytes and 4 plus the ID bytes. Empty name and ID
        /// give 12; the name "lab" and a 5-byte ID give 24.
        /// </summary>
        private Int32 getMessageDataSize()
            =>
                0 +
                4 +
                4 +
                this.DomainName_Length +
                4 +
                this.DomainId_Length +
            0;
    }
}
