/*
 * Carries a request to set one I/O value, picked by type, axis and index, and translates it to and
 * from the body of a Smc/IoSet message. The body has a fixed 24-byte layout: version stamp, type
 * as an int, axis, index and the double value. ToMessage writes it and CreateFrom reads it in that
 * same order. The matching IoSetResponse is decoded through both CreateResponse implementations.
 */
using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class IoSetRequest : IRequest<IoSetResponse>
    {
        public IoSetRequest(IoType type, uint axis, uint index, double value)
        {
            Type = type;
            Axis = axis;
            Index = index;
            Value = value;
        }
        
        public IoType Type { get; internal set; }
        public uint Axis { get; internal set; }
        public uint Index { get; internal set; }
        public double Value { get; internal set; }
        
        /// <summary>
        /// Validates the message's opcode and subcode before reading, then fills a fresh instance
        /// field by field.
        /// </summary>
        internal static IoSetRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.IoSet)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            var result = new IoSetRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The type is read as a raw int and cast. A number that is not an IoType member
                // still produces a request rather than an error.
                result.Type = (IoType)reader.ReadInt32();
                result.Axis = reader.ReadUInt32();
                result.Index = reader.ReadUInt32();
                result.Value = reader.ReadDouble();

                // Because the layout is fixed, this fails only for a body longer than 24 bytes;
                // shorter bodies throw from BinaryReader first.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        /// <summary>
        /// Used by CreateFrom, which sets every property from the body.
        /// </summary>
        private IoSetRequest()
        {
        }
        
        internal static readonly int RequestVersion = -1388383330;
        
        /// <summary>
        /// Both CreateResponse forms decode the reply the same way, so a caller holding either
        /// interface gets an IoSetResponse.
        /// </summary>
        IoSetResponse IRequest<IoSetResponse>.CreateResponse(Message message)
        {
            return IoSetResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return IoSetResponse.CreateFrom(message);
        }
        
        Message IRequest.ToMessage(int contextKey)
        {
            var messageDataSize = getMessageDataSize();
            var result = new byte[messageDataSize];
            using (var writer = new BinaryWriter(new MemoryStream(result)))
            {
                writer.Write(RequestVersion);
                // Written as a 4-byte int to match the int read and cast in CreateFrom.
                writer.Write((int)this.Type);
                writer.Write(this.Axis);
                writer.Write(this.Index);
                writer.Write(this.Value);

                if(writer.BaseStream.Position != result.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.IoSet, contextKey), result);
        }
        
        private int getMessageDataSize()
        {
            // 4 bytes each for the version, type, axis and index, plus 8 for the double, give 24
            // bytes.
            return unchecked((int)(4 // version
                             + 4 // type
                             + 4 // axis
                             + 4 // index
                             + 8 // value
                             ));
        }
    }
}
