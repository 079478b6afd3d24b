/*
 * Acknowledges a drive array write with a reply whose body holds only the 4-byte version stamp.
 * ToMessage writes that stamp under the Smc/DriveArrayWrite routing key. CreateFrom checks the
 * routing key, checks the stamp and checks that nothing follows it. RequestVersion holds the same
 * value as the request's, so both halves of the exchange are checked against one stamp.
 */
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class DriveArrayWriteResponse : IResponse
    {
        public DriveArrayWriteResponse()
        {
        }
        
        /// <summary>
        /// Called through DriveArrayWriteRequest's CreateResponse implementations. A message routed
        /// to another opcode or subcode is rejected before its data is read.
        /// </summary>
        internal static DriveArrayWriteResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.DriveArrayWrite)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            var result = new DriveArrayWriteResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }


                // The reply has no fields, so any byte after the stamp makes the body invalid.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        
        /// <summary>
        /// Same value as DriveArrayWriteRequest.RequestVersion. A reply stamped with anything else
        /// fails in CreateFrom.
        /// </summary>
        internal static readonly int RequestVersion = -448543327;
        
        Message IResponse.ToMessage(int contextKey)
        {
            var messageDataSize = getMessageDataSize();
            var result = new byte[messageDataSize];
            using (var writer = new BinaryWriter(new MemoryStream(result)))
            {
                writer.Write(RequestVersion);

                if(writer.BaseStream.Position != result.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.DriveArrayWrite, contextKey), result);
        }
        
        private int getMessageDataSize()
        {
            // The version stamp alone, so ToMessage fills exactly 4 bytes.
            return 4; // version;
        }
    }
}
