/*
 * Converts a call carrying three lists of callback arguments (64-bit integers, doubles and byte
 * strings) to and from the binary payload of a Message, both as a request and as its reply.
 * ToMessage first sizes a buffer with getMessageDataSize. It then writes a version int and each
 * list as an int32 count followed by its items, and checks that the buffer was filled exactly.
 * CreateFrom reverses this: it checks the routing key and version, reads each count through
 * readArrayLength so a count can never claim more bytes than remain, and rejects any bytes left
 * over. The request and response classes share one layout, one version value and one routing key,
 * so a change to the format has to be made in both classes' readers and writers together.
 */
using System;
using System.IO;
using System.Linq;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests;

namespace Garvaren.Automation1.Communication.Requests.Callback
{
    /// <summary>
    /// <para>Call a function with custom arguments.</para>
    /// </summary>
    public sealed class CustomRequest : IRequest<CustomResponse>
    {
        /// <summary>
        /// Written as the first four bytes of every payload and compared on read; CustomResponse
        /// holds the same value, so both sides must agree on it or parsing throws a version
        /// mismatch.
        /// </summary>
        internal static readonly int RequestVersion = 640368108;

        /// <summary>
        /// <para>Custom callback arguments that are passed to and result from the function.</para>
        /// </summary>
        public CallbackArguments Arguments { get; internal set; } = new CallbackArguments();

        /// <summary>
        /// Used only by CreateFrom, which starts from the default empty CallbackArguments and then
        /// replaces each list with what it reads.
        /// </summary>
        private CustomRequest()
        {
            // This constructor intentionally left empty.
        }

        /// <summary>
        /// <para>Call a function with custom arguments.</para>
        /// </summary>
        /// <param name="arguments">Custom callback arguments that are passed to and result from the function.</param>
        public CustomRequest(CallbackArguments arguments)
        {
            // The given object is stored as is; ToMessage reads its lists and lengths when the
            // message is built, not here.
            Arguments = arguments;
        }

        /// <summary>
        /// Rebuilds a request from a received message; throws on a null message, a routing key
        /// other than 6/2, a wrong version, a count larger than the data left, or bytes left
        /// unread.
        /// </summary>
        internal static CustomRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Opcode and subcode are checked before the payload is touched, so a message meant for
            // another type fails with a mismatch instead of being misread.
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            CustomRequest request = new CustomRequest();
            // BinaryReader reads little-endian values from the message bytes and throws
            // EndOfStreamException if the data ends before a fixed-size value is complete.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version check comes before any field is read, so a payload from a different
                // layout fails here instead of being misread as counts.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                        // Each list is read as an int32 count followed by that many items, in the
                        // order ToMessage writes them: integers, reals, then strings.
                        // readArrayLength is given the item size, so a count of 3 Int64 values
                        // needs at least 24 bytes left.
                        request.Arguments.Integers = SerializationHelper.CreateArray<Int64>(readArrayLength(reader, sizeof(Int64)),  () => { return 0;});
                        // The reader lambda consumes eight bytes per integer slot here, and eight
                        // per real in the next pair of lines.
                        SerializationHelper.DeserializeArray(request.Arguments.Integers,  () => { return reader.ReadInt64(); });
                        request.Arguments.Reals = SerializationHelper.CreateArray<Double>(readArrayLength(reader, sizeof(Double)),  () => { return 0;});
                        SerializationHelper.DeserializeArray(request.Arguments.Reals,  () => { return reader.ReadDouble(); });
                        // Strings are bounded with sizeof(int) because every entry takes at least
                        // its own four-byte length prefix, even when its text is empty; a count of
                        // 5 therefore needs at least 20 bytes left.
                        request.Arguments.Strings = SerializationHelper.CreateArray<StringValue>(readArrayLength(reader, sizeof(int)),  () => { return new StringValue();});
                        for (int i = 0; i < request.Arguments.Strings_Length; i++)
                        {
                                // Each string's bytes get their own length check against what
                                // remains at that point, so a long later string cannot run past
                                // the buffer even though the outer count passed.
                                request.Arguments.Strings[i].Value = SerializationHelper.CreateArray<Byte>(readArrayLength(reader, sizeof(Byte)),  () => { return 0;});
                                SerializationHelper.DeserializeArray(request.Arguments.Strings[i].Value,  () => { return reader.ReadByte(); });
                        }
                // Rejects trailing data: a payload with even one byte after the last string fails
                // here instead of being silently ignored.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return request;
        }

        /// <summary>
        /// Both explicit CreateResponse forms parse the reply with CustomResponse.CreateFrom, so
        /// callers through the generic or the non-generic interface get the same object.
        /// </summary>
        CustomResponse IRequest<CustomResponse>.CreateResponse(Message message)
        {
            return CustomResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message)
        {
            return CustomResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serialises into a buffer of exactly the precomputed size; a MemoryStream over a fixed
        /// array cannot grow, so writing past its end throws NotSupportedException rather than
        /// enlarging it.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            byte[] serialized_data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serialized_data)))
            {
                // Layout written: version, then for each of the three lists an int32 count and its
                // items, with every string as an int32 byte count followed by its bytes.
                writer.Write(RequestVersion);
                            writer.Write(Arguments.Integers_Length);
                            SerializationHelper.SerializeArray(Arguments.Integers,  (Int64 serialize_value) => { writer.Write(serialize_value); });
                            writer.Write(Arguments.Reals_Length);
                            SerializationHelper.SerializeArray(Arguments.Reals,  (Double serialize_value) => { writer.Write(serialize_value); });
                            writer.Write(Arguments.Strings_Length);
                            for (int i = 0; i < Arguments.Strings_Length; i++)
                            {
                                    writer.Write(Arguments.Strings[i].Value_Length);
                                    SerializationHelper.SerializeArray(Arguments.Strings[i].Value,  (Byte serialize_value) => { writer.Write(serialize_value); });
                            }
                // Catches the opposite mismatch, where getMessageDataSize counted more bytes than
                // were written; together with the fixed-size stream this keeps the two methods
                // listing the same fields.
                if (writer.BaseStream.Position != serialized_data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            // The contextKey is carried only in the routing key; the payload does not contain it.
            return new Message(new RoutingKey(6, 2, contextKey), serialized_data);
        }

        /// <summary>
        /// Must add up the same fields, in the same widths, that ToMessage writes. Example: two
        /// integers, one real and one two-byte string give 4 + 4 + 16 + 4 + 8 + 4 + (4 + 2) = 46
        /// bytes.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = sizeof(int); // Request version
                  size += sizeof(int); // Integers
                  size += sizeof(Int64) * Arguments.Integers_Length;  // Integers Items
                  size += sizeof(int); // Reals
                  size += sizeof(Double) * Arguments.Reals_Length;  // Reals Items
                  size += sizeof(int); // Strings
                  for (int i = 0; i < Arguments.Strings_Length; i++)
                  {
                          size += sizeof(int);  // Strings Items Length
                          size += Arguments.Strings[i].Value_Length * sizeof(Byte);  // Strings Items Value
                  }
            return size;
        }

        /// <summary>
        /// Reads an int32 count and rejects it if negative or if count times elementSize exceeds
        /// the bytes left in the stream, before any array is created from it.
        /// </summary>
        private static int readArrayLength(BinaryReader reader, int elementSize)
        {
            int length = reader.ReadInt32();
            long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
            // The product is taken as long so a huge count such as int.MaxValue times 8 cannot
            // wrap around to a small or negative int and slip past the check.
            if (length < 0 || (long)length * elementSize > remaining)
            {
                throw new InvalidDataException("Array length exceeds the remaining buffer.");
            }
            return length;
        }
    }

    /// <summary>
    /// <para>Call a function with custom arguments.</para>
    /// </summary>
    public sealed class CustomResponse : IResponse
    {
        /// <summary>
        /// Same value as CustomRequest.RequestVersion; a reply carrying any other first int32 is
        /// rejected.
        /// </summary>
        internal static readonly int RequestVersion = 640368108;

        /// <summary>
        /// <para>Custom callback arguments that are passed to and result from the function.</para>
        /// </summary>
        public CallbackArguments OutputArguments { get; internal set; } = new CallbackArguments();

        /// <summary>
        /// Used only by CreateFrom to get an instance with empty OutputArguments before filling it.
        /// </summary>
        private CustomResponse()
        {
            // This constructor intentionally left empty.
        }

        /// <summary>
        /// <para>Call a function with custom arguments.</para>
        /// </summary>
        /// <param name="outputArguments">Custom callback arguments that are passed to and result from the function.</param>
        public CustomResponse(CallbackArguments outputArguments)
        {
            OutputArguments = outputArguments;
        }
        /// <summary>
        /// Parses the reply with the same layout and checks as CustomRequest.CreateFrom, storing
        /// the three lists in OutputArguments.
        /// </summary>
        internal static CustomResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // The reply must arrive under the same 6/2 routing key that the request is sent with.
            if (message.RoutingKey.Opcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            CustomResponse response = new CustomResponse();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                        response.OutputArguments.Integers = SerializationHelper.CreateArray<Int64>(readArrayLength(reader, sizeof(Int64)),  () => { return 0;});
                        SerializationHelper.DeserializeArray(response.OutputArguments.Integers,  () => { return reader.ReadInt64(); });
                        response.OutputArguments.Reals = SerializationHelper.CreateArray<Double>(readArrayLength(reader, sizeof(Double)),  () => { return 0;});
                        SerializationHelper.DeserializeArray(response.OutputArguments.Reals,  () => { return reader.ReadDouble(); });
                        response.OutputArguments.Strings = SerializationHelper.CreateArray<StringValue>(readArrayLength(reader, sizeof(int)),  () => { return new StringValue();});
                        for (int i = 0; i < response.OutputArguments.Strings_Length; i++)
                        {
                                response.OutputArguments.Strings[i].Value = SerializationHelper.CreateArray<Byte>(readArrayLength(reader, sizeof(Byte)),  () => { return 0;});
                                SerializationHelper.DeserializeArray(response.OutputArguments.Strings[i].Value,  () => { return reader.ReadByte(); });
                        }
                // As with the request, bytes left after the last string make the reply invalid.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return response;
        }

        /// <summary>
        /// Writes OutputArguments in the request's layout, with the same fixed-size buffer and
        /// end-position check.
        /// </summary>
        Message IResponse.ToMessage(int contextKey)
        {
            byte[] serialized_data = new byte[getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(serialized_data)))
            {
                writer.Write(RequestVersion);
                            writer.Write(OutputArguments.Integers_Length);
                            SerializationHelper.SerializeArray(OutputArguments.Integers,  (Int64 serialize_value) => { writer.Write(serialize_value); });
                            writer.Write(OutputArguments.Reals_Length);
                            SerializationHelper.SerializeArray(OutputArguments.Reals,  (Double serialize_value) => { writer.Write(serialize_value); });
                            writer.Write(OutputArguments.Strings_Length);
                            for (int i = 0; i < OutputArguments.Strings_Length; i++)
                            {
                                    writer.Write(OutputArguments.Strings[i].Value_Length);
                                    SerializationHelper.SerializeArray(OutputArguments.Strings[i].Value,  (Byte serialize_value) => { writer.Write(serialize_value); });
                            }
                if (writer.BaseStream.Position != serialized_data.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(6, 2, contextKey), serialized_data);
        }

        /// <summary>
        /// Same arithmetic as the request's size method, applied to OutputArguments.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = sizeof(int); // Request version
                  size += sizeof(int); // Integers
                  size += sizeof(Int64) * OutputArguments.Integers_Length;  // Integers Items
                  size += sizeof(int); // Reals
                  size += sizeof(Double) * OutputArguments.Reals_Length;  // Reals Items
                  size += sizeof(int); // Strings
                  for (int i = 0; i < OutputArguments.Strings_Length; i++)
                  {
                          size += sizeof(int);  // Strings Items Length
                          size += OutputArguments.Strings[i].Value_Length * sizeof(Byte);  // Strings Items Value
                  }
            return size;
        }

        private static int readArrayLength(BinaryReader reader, int elementSize)
        {
            int length = reader.ReadInt32();
            long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
            if (length < 0 || (long)length * elementSize > remaining)
            {
                throw new InvalidDataException("Array length exceeds the remaining buffer.");
            }
            return length;
        }
    }
}
