/*
 * Turns a failure report into a Message and back: a RequestException's error id, its integer token
 * and its byte-array string token. ToMessage sizes the buffer from the exception's token length,
 * writes the fields and checks that the buffer is exactly filled. CreateFrom checks the routing
 * key and version, fills the exception field by field and rejects leftover bytes.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Failure
{
    /// <summary>
    /// Reply sent in place of a request's own response when handling it failed. It travels under
    /// the fixed error routing key (Failure opcode, Error subcode, context 0). Layout: version,
    /// error id, integer token, string token length, string token bytes.
    /// </summary>
    public sealed class ErrorResponse : IResponse
    {
        /// <summary>
        /// Written first in every error body and compared on read; a different value fails with a
        /// version mismatch.
        /// </summary>
        internal static readonly int RequestVersion = 1306416402;

        /// <summary>
        /// Starts as a fresh RequestException, so CreateFrom, which uses the private constructor,
        /// can set its fields directly.
        /// </summary>
        public RequestException Exception { get; internal set; } = new RequestException();

        private ErrorResponse() { }

        public ErrorResponse(RequestException exception)
        {
            this.Exception = exception;
        }

        internal static ErrorResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != (int)Opcode.Failure)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != (int)FailureSubcode.Error)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            var result = new ErrorResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // Fields are read in the order ToMessage writes them. Changing one side without
                // the other shifts every later field.
                result.Exception.ErrorId = reader.ReadInt32();
                result.Exception.IntegerToken0 = reader.ReadInt32();
                result.Exception.StringToken0 = SerializationHelper.CreateArray(readArrayLength(reader), () => default(byte));
                SerializationHelper.DeserializeArray(result.Exception.StringToken0, () => reader.ReadByte());
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        /// <summary>
        /// Puts the caller's contextKey into the routing key, together with the fixed Failure
        /// opcode and Error subcode.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            var bytes = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(bytes)))
            {
                writer.Write(RequestVersion);
                writer.Write(Exception.ErrorId);
                writer.Write(Exception.IntegerToken0);
                writer.Write(Exception.StringToken0_Length);
                SerializationHelper.SerializeArray(Exception.StringToken0, (serialize_value) => writer.Write(serialize_value));
                if (writer.BaseStream.Position != bytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey((int)Opcode.Failure, (int)FailureSubcode.Error, contextKey), bytes);
        }

        /// <summary>
        /// Four 4-byte integers (version, error id, integer token, token length) plus one byte per
        /// string token byte. A 12-byte token gives 28 bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            return sizeof(int) +
                sizeof(int) +
                sizeof(int) +
                sizeof(int) +
                Exception.StringToken0_Length;
        }

        /// <summary>
        /// Rejects a negative token length, or one above the bytes left after the prefix, so a
        /// corrupt length fails before any allocation.
        /// </summary>
        private static int readArrayLength(BinaryReader reader)
        {
            var length = reader.ReadInt32();
            if (length < 0 || length > reader.BaseStream.Length - reader.BaseStream.Position)
            {
                throw new InvalidDataException("Array length exceeds the remaining message data.");
            }
            return length;
        }
    }
}
