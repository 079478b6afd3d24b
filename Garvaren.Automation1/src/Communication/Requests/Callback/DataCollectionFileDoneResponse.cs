using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// Serialization and Deserialization code for DataCollectionFileDoneResponse
    /// </summary>
    public sealed partial class DataCollectionFileDoneResponse : IResponse
    {
        /// <summary>
        /// Used only by CreateFrom, which fills DatFileWritten from the payload.
        /// </summary>
        private DataCollectionFileDoneResponse() { }

        /// <summary>
        /// Serialization and Deserialization code for DataCollectionFileDoneResponse
        /// </summary>
        public DataCollectionFileDoneResponse(Boolean datFileWritten)
        {
            DatFileWritten = datFileWritten;
        }

        #region Serialization

        /// <summary>
        /// True if the dat file was created, otherwise false.
        /// </summary>
        public Boolean DatFileWritten { get; internal set; }

        #endregion
    }

    public sealed partial class DataCollectionFileDoneResponse : IResponse
    {
        #region Serializer

        /// <summary>
        /// An identifier that is used to help identifying serious incompatibilities in a request.
        /// This typically does not change.
        /// </summary>
        internal static readonly int RequestVersion = 679102175;

        /// <summary>
        /// Given a message, return an object that represents the full request.
        /// </summary>
        internal static DataCollectionFileDoneResponse CreateFrom(Message message)
        {
            // Same routing checks as the request; the response is routed on opcode 0x06, subcode
            // 0x21.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 0x06)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 0x21)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var output = new DataCollectionFileDoneResponse();

            using (var binReader = new BinaryReader((Stream)new MemoryStream(message.Data)))
            {
                // A version mismatch throws before the flag byte is read.
                if (binReader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any nonzero byte reads as true, so both 1 and 255 decode to true; only 0 is
                // false.
                if (binReader.ReadByte() == 0) {
                    output.DatFileWritten = false;
                } else {
                    output.DatFileWritten = true;
                }

                // Exact length is enforced: version plus one flag byte, five bytes in total.
                if (binReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return output;
        }

        /// <summary>
        /// Serializes the response and returns a new message.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var dataSize = getMessageDataSize();
            var data = new byte[dataSize];

            using (var binWriter = new BinaryWriter((Stream)new MemoryStream(data)))
            {
                binWriter.Write(RequestVersion);

                // True is written as 255, not 1; readers accept any nonzero value.
                if (DatFileWritten == false)
                {
                    binWriter.Write((Byte)0);
                }
                else
                {
                    binWriter.Write((Byte)255);
                }

                // Fails if the written byte count differs from getMessageDataSize, five bytes
                // here.
                if (binWriter.BaseStream.Position != dataSize)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(0x06, 0x21, contextKey), data);
        }

        /// <summary>
        /// Returns the total number of bytes required to serialize this object and all parent objects.
        /// </summary>
        private int getMessageDataSize()
        {
            var size = RequestVersion.SizeOf();

            // One byte for the boolean flag.
            size += sizeof(Byte);

            return size;
        }

        #endregion
    }
}
