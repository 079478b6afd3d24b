/*
 * Represents the empty reply to a set-date-time request as a Message with opcode 2 and subcode 9.
 * Its payload is only the 4-byte version stamp. CreateFrom returns a new instance once the routing
 * codes, the stamp and the exact length check out.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Server
{
    /// <summary>
    /// Represents a response to a <see cref="SetDateTimeInformationRequest"/>
    /// </summary>
    public sealed class SetDateTimeInformationResponse : IResponse
    {
        /// <summary>
        /// Must equal SetDateTimeInformationRequest.RequestVersion; a mismatch fails every reply
        /// when read.
        /// </summary>
        internal static readonly Int32 RequestVersion = -836091136;

        /// <summary>
        /// Constructs a new instance of <see cref="SetDateTimeInformationResponse"/>
        /// </summary>
        public SetDateTimeInformationResponse()
        {
        }

        internal static SetDateTimeInformationResponse CreateFrom( Message message )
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
            // Subcode 9 must agree with ToMessage and the request class.
            if ( messageSubcode != 9 )
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new SetDateTimeInformationResponse();
            using ( BinaryReader reader = new BinaryReader( new MemoryStream( message.Data ) ) )
            {
                if ( reader.ReadInt32() != SetDateTimeInformationResponse.RequestVersion )
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }


                // Any byte after the stamp is more than this empty reply allows, so it is
                // rejected.
                if ( reader.BaseStream.Position != message.Data.Length )
                {
                    throw new InvalidDataException( "Deserialization did not read the entire buffer." );
                }
            }

            return response;
        }

        Message IResponse.ToMessage( Int32 contextKey )
        {
            // The buffer is 4 bytes and its stream cannot grow, so the one Int32 write exactly
            // fills it.
            Byte[] messageData = new Byte[this.getMessageDataSize()];

            using ( BinaryWriter writer = new BinaryWriter( new MemoryStream( messageData ) ) )
            {
                writer.Write( SetDateTimeInformationResponse.RequestVersion );

                if ( writer.BaseStream.Position != messageData.Length )
                {
                    throw new InvalidDataException( "Serialization did not fill up the expected buffer size." );
                }
            }

            RoutingKey routingKey = new RoutingKey( 2, 9, contextKey );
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
