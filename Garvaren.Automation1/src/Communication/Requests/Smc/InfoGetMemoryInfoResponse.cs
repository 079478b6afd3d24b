using System;
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /// <summary>
    /// Response to the <see cref="InfoGetMemoryInfoRequest "/> request.
    /// </summary>
    public sealed class InfoGetMemoryInfoResponse : IResponse
    {
        // Version number must be updated anytime the request/message format is changed.
        internal static readonly int RequestVersion = -1909932892;

        /// <summary>Initializes an instance of the <see cref="InfoGetMemoryInfoResponse"/> class.</summary>
        private InfoGetMemoryInfoResponse()
        {
        }

        /// <summary>Initializes an instance of the <see cref="InfoGetMemoryInfoResponse"/> class.</summary>
        /// <param name="memoryInfo">Memory info from the controller.</param>
        public InfoGetMemoryInfoResponse(SmcMemoryInfo memoryInfo)
        {
            // The property initializer runs first, so the private constructor used by CreateFrom
            // still has a non-null MemoryInfo to fill.
            MemoryInfo = memoryInfo;
        }

        /// <summary>Gets Memory info from the controller.</summary>
        public SmcMemoryInfo MemoryInfo { get; internal set; } = new SmcMemoryInfo();

        /// <summary>
        /// Creates a response from the specified ClientServer.Message.
        /// </summary>
        /// <param name="message">Message containing a response.</param>
        /// <returns>Response object created from the specified message.</returns>
        /// <exception cref="ExceptionCommunication">Response and message field serialization version mismatch.</exception>
        /// <exception cref="InvalidDataException">Deserialization did not read the entire buffer.</exception>
        internal static InfoGetMemoryInfoResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.InfoGetMemoryInfo)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            InfoGetMemoryInfoResponse response = new InfoGetMemoryInfoResponse();

            // The fields must be read in exactly the order ToMessage writes them: three UInt32
            // values, then the item count, then each item's length followed by its bytes.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Read the response version.
                int responseVersion = reader.ReadInt32();
                if (responseVersion != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                response.MemoryInfo.FreeLargestPage = reader.ReadUInt32();
                response.MemoryInfo.AllocatedDynamic = reader.ReadUInt32();
                response.MemoryInfo.AllocatedShared = reader.ReadUInt32();
                // The count comes straight from the data and sizes the array before any bytes
                // back it up; a count larger than the remaining bytes is refused, and another
                // wrong value fails in the reads or at the end-of-buffer check.
                response.MemoryInfo.MemoryItems = SerializationHelper.CreateArray<StringValue>(
                    count: SerializationHelper.ReadArrayLength(reader, 1),
                    create_value: () => { return new StringValue(); });

                for (int i = 0; i < response.MemoryInfo.MemoryItems_Length; i++)
                {
                    // Each item is a four-byte length prefix followed by that many raw bytes.
                    response.MemoryInfo.MemoryItems[i].Value = SerializationHelper.CreateArray<byte>(
                        count: SerializationHelper.ReadArrayLength(reader, 1),
                        create_value: () => { return default; });

                    SerializationHelper.DeserializeArray(response.MemoryInfo.MemoryItems[i].Value, () => { return reader.ReadByte(); });
                }

                // Together with the length prefixes, this rejects a message whose declared sizes
                // leave bytes unread.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        /// <summary>
        /// Converts the response to a ClientServer.Message containing the version and fields of the response.
        /// </summary>
        /// <param name="contextKey">The messages context key. Can be used to pair messages.</param>
        /// <returns>Message containing all fields in the response and the response version.</returns>
        /// <exception cref="InvalidDataException">Serialization did not fill up the expected buffer size.</exception>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] serializedResponse = new byte[this.getMessageDataSize()];

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serializedResponse)))
            {
                // Write the response version.
                writer.Write(RequestVersion);
                writer.Write(MemoryInfo.FreeLargestPage);
                writer.Write(MemoryInfo.AllocatedDynamic);
                writer.Write(MemoryInfo.AllocatedShared);
                // The count written is MemoryItems_Length, and the reader relies on it to know how
                // many items follow.
                writer.Write(MemoryInfo.MemoryItems_Length);
                for (int i = 0; i < MemoryInfo.MemoryItems_Length; i++)
                {
                    writer.Write(MemoryInfo.MemoryItems[i].Value_Length);
                    SerializationHelper.SerializeArray(MemoryInfo.MemoryItems[i].Value, (byte serialize_value) => { writer.Write(serialize_value); });
                }

                if (writer.BaseStream.Position != serializedResponse.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.InfoGetMemoryInfo, contextKey), serializedResponse);
        }

        /// <summary>
        /// Gets the value that should be allocated to represent the response as a message for sending.
        /// </summary>
        /// <returns>Value that should be allocated to represent the response as a message for sending.</returns>
        private int getMessageDataSize()
        {
            unchecked
            {
                // The fixed part is 20 bytes. Each item adds 4 plus its length; two items of 3 and
                // 0 bytes give 20 + 7 + 4 = 31.
                int responseDataSize = 0
                + 4 // Version.
                + 4 // MemoryInfo.FreeLargestPage.
                + 4 // MemoryInfo.AllocatedDynamic.
                + 4 // MemoryInfo.AllocatedShared.
                + 4 // MemoryInfo.MemoryItems.Length.
                ;
                for (int i = 0; i < MemoryInfo.MemoryItems_Length; i++)
                {
                    responseDataSize += 4; // MemoryInfo.MemoryItems[i].Value.Length.
                    responseDataSize += MemoryInfo.MemoryItems[i].Value_Length;
                }

                return responseDataSize;
            }
        }
    }
}
