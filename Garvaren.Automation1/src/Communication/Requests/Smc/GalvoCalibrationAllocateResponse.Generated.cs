/*
 * Handles the reply to the opcode 3, subcode 73 calibration allocation request; the reply carries
 * no fields beyond the four-byte RequestVersion shared with the request. CreateFrom validates the
 * routing key and version and rejects extra bytes, and ToMessage writes just that version into a
 * four-byte buffer.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class GalvoCalibrationAllocateResponse : IResponse
    {
        public GalvoCalibrationAllocateResponse()
        {}
        
        internal static readonly Int32 RequestVersion = -388309667;

        internal static GalvoCalibrationAllocateResponse CreateFrom(Message message)
        {
            // The routing checks come before the reader is created over message.Data.
            if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 3) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 73) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            GalvoCalibrationAllocateResponse response = new GalvoCalibrationAllocateResponse();

            BinaryReader reader;
            using(reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // A version differing from the request's value is refused; fewer than four bytes
                // throw EndOfStreamException.
                if (reader.ReadInt32() != RequestVersion) throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                
                // Any bytes beyond the version cause InvalidDataException.
                if (reader.BaseStream.Position != message.Data.Length) throw new InvalidDataException ("Deserialization did not read the entire buffer.");
            }

            return response;
        }

        Message IResponse.ToMessage(Int32 contextKey)
        {
            byte[] data = new byte[getMessageDataSize()];

            BinaryWriter writer;
            using(writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                // Checks that the four bytes written exactly fill the buffer.
                if (writer.BaseStream.Position != data.Length) throw new InvalidDataException ("Serialization did not fill up the expected buffer size.");
            }

            return new Message(new RoutingKey(3, 73, contextKey), data);
        }

        private Int32 getMessageDataSize()
        {
            return 4;
        }
    }
}
