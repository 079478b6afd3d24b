/*
 * Reply to GetSmcActiveFeaturesRequest, carrying one unsigned 32-bit FeaturesMask under opcode 8,
 * subcode 32. The 8-byte body is the version tag followed by the mask, both little-endian.
 * CreateFrom checks routing and tag before reading the mask and rejects leftover bytes. ToMessage
 * writes the same layout into an exactly sized buffer.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class GetSmcActiveFeaturesResponse : IResponse
    {
        // Controller's request version.
        internal static readonly int RequestVersion = -2065893255;

        /// <summary>
        /// The active features mask.
        /// </summary>
        public UInt32 FeaturesMask { get; internal set; }

        /// <summary>
        /// Lets CreateFrom build an empty instance before the mask is read.
        /// </summary>
        private GetSmcActiveFeaturesResponse()
        {
        }

        /// <summary>
        /// Any UInt32 is stored as given; no bits are validated.
        /// </summary>
        public GetSmcActiveFeaturesResponse (UInt32 featuresMask)
        {
            this.FeaturesMask = featuresMask;
        }
        internal static GetSmcActiveFeaturesResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }


            if (message.RoutingKey.Subcode != 32)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new GetSmcActiveFeaturesResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                
                // Read as unsigned, so bytes FF FF FF FF yield 4294967295; a body of 4 to 7 bytes
                // throws EndOfStreamException here.
                response.FeaturesMask = reader.ReadUInt32();

                // Verify entire buffer has been read.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            var buffer = new byte[getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                // Serialize request version.
                writer.Write(RequestVersion);
                
                // Written as 4 little-endian bytes, mirrored by ReadUInt32 in CreateFrom.
                writer.Write(FeaturesMask);

                // Verify entire buffer has been filled.
                if (writer.BaseStream.Position != buffer.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Keeps the request's routing key so that the request's CreateResponse accepts the
            // message.
            return new Message(new RoutingKey(8, 32, contextKey), buffer);
        }

        private int getMessageDataSize()
        {
            // 4 + 4 = 8 bytes.
            return 
                sizeof(int) // Request version.
                + sizeof(UInt32); // Serialize size of Features Mask.
        }
    }
}
