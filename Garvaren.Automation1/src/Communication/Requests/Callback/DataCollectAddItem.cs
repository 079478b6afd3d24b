/*
 * Carries one data collection record from one peer to another as a request message and answers it
 * with an empty acknowledgement. The request's ToMessage writes a fixed 12-byte body and tags it
 * with routing key opcode 0x6, subcode 0xd and the caller's context key. On the receiving side,
 * CreateFrom checks those routing values and the leading version marker, then reads the same
 * fields back in the same order. The response carries only the version marker, and the request
 * turns a received reply into a typed response through CreateResponse.
 */
using Garvaren.Automation1.Communication;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Appends a data item to the data collection configuration.
    /// </summary>
    public sealed class DataCollectAddItemRequest : IRequest<DataCollectAddItemResponse>
    {
        #region Fields
        /// <summary>
        /// Written as the first four bytes of every request body and compared with the first four
        /// bytes read by CreateFrom, so a body from a peer using a different value is refused
        /// before any field is read.
        /// </summary>
        internal static readonly int RequestVersion = unchecked((int)0x5b433f52);
        #endregion

        #region Properties

        /// <summary>
        /// Data item to add.
        /// </summary>
        public DataCollectionRecord Item 
        {
			get; 
			internal set; 
		} = new DataCollectionRecord();

        #endregion

        #region Constructors
        /// <summary>
        /// Used only by CreateFrom, which then fills the default Item record field by field.
        /// </summary>
        private DataCollectAddItemRequest()
        {

        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DataCollectAddItemRequest"/> class
		/// with all its parameters set to the provided values.
		/// </summary>
		/// <param name="item">Data item to add.</param>
		public DataCollectAddItemRequest(DataCollectionRecord item)
        {
            this.Item = item;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Rebuilds a request from a received message. The checks run in the order null, opcode,
        /// subcode, version, and each failure throws before the request is returned, so a partly
        /// filled request never reaches the caller.
        /// </summary>
        internal static DataCollectAddItemRequest CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (ushort)0x6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (ushort)0xd)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            DataCollectAddItemRequest request = new DataCollectAddItemRequest();
            // The reader's stream is a view over message.Data, so a body shorter than 12 bytes
            // makes one of the reads throw an end-of-stream error rather than yield zeros.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Fields are read in the order ToMessage writes them: bytes 4–7 AdditionalInfo,
                // 8–9 DataId, 10–11 Index, all little-endian as BinaryReader reads them.
                request.Item.AdditionalInfo = reader.ReadUInt32();
                request.Item.DataId = reader.ReadUInt16();
                request.Item.Index = reader.ReadUInt16();

                // A body longer than the 12 bytes consumed, for example 14 bytes, leaves the
                // position at 12 and is refused here instead of the trailing bytes being ignored.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse implementations delegate to the same factory, so typed and untyped
        /// callers get identical validation of the reply.
        /// </summary>
        DataCollectAddItemResponse IRequest<DataCollectAddItemResponse>.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return DataCollectAddItemResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            return DataCollectAddItemResponse.CreateFrom(message);
        }

        /// <summary>
        /// The context key is copied into the routing key unchanged and is not part of the body;
        /// CreateFrom does not check it.
        /// </summary>
        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            int messageSize = this.getMessageDataSize();

            // The buffer is sized up front and a MemoryStream over a given array cannot grow, so
            // writing more than planned throws from the stream, while writing fewer bytes is
            // caught by the position check below.
            byte[] messageData = new byte[messageSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.Item.AdditionalInfo);
                writer.Write(this.Item.DataId);
                writer.Write(this.Item.Index);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Garvaren.Automation1.Communication.ClientServer.Message(
                new Garvaren.Automation1.Communication.ClientServer.RoutingKey((ushort)0x6, (ushort)0xd, contextKey), 
                messageData);
        }

        /// <summary>
        /// 4 bytes of version, 4 of AdditionalInfo and 2 each for DataId and Index; this sum must
        /// change together with the writes in ToMessage and the reads in CreateFrom.
        /// </summary>
        private int getMessageDataSize()
        {
            return 4+4+2+2;
        }
        #endregion
    }

    /// <summary>
    /// Response for <see cref="DataCollectAddItemRequest"/> .
    /// </summary>
    public sealed class DataCollectAddItemResponse : IResponse
    {
        #region Fields
        internal static readonly int RequestVersion = unchecked((int)0x5b433f52);
        #endregion

        #region Constructors
        /// <summary>
        /// Mirrors the request's checks, but the reply body holds nothing after the version marker,
        /// so only a body of exactly 4 bytes is accepted.
        /// </summary>
        internal static DataCollectAddItemResponse CreateFrom(Garvaren.Automation1.Communication.ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (ushort)0x6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (ushort)0xd)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            DataCollectAddItemResponse response = new DataCollectAddItemResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }
        #endregion

        #region Methods
        Garvaren.Automation1.Communication.ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            int messageSize = this.getMessageDataSize();

            byte[] messageData = new byte[messageSize];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The reply uses the same opcode and subcode as the request, which is what the
            // request's CreateResponse checks when it validates the routing key.
            return new Garvaren.Automation1.Communication.ClientServer.Message(
                new Garvaren.Automation1.Communication.ClientServer.RoutingKey((ushort)0x6, (ushort)0xd, contextKey), 
                messageData);
        }

        private int getMessageDataSize()
        {
            return 4;
        }
        #endregion
    }
}
