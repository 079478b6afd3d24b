/*
 * Converts calibration-table commands and their replies between typed objects and flat binary
 * message payloads. Each request class builds a payload in ToMessage: it sizes a byte array
 * exactly, writes a version stamp and then its fields in a fixed order, and tags the message with
 * opcode 3 and a per-command subcode. Its CreateResponse hands the reply message to the paired
 * response class. Every CreateFrom reverses the process: it checks the routing key, reads and
 * matches the version stamp, reads the same fields in the same order, and rejects any buffer it
 * does not consume exactly. A request and its response share one subcode and one version constant,
 * so the two sides agree only when both use the same field layout.
 */
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    /////////////////////////////////////////////////////////////////////////
    /// AxisCalibration1DSetModeRequest
    /////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Translate a .NET method call to the corresponding AxisCalibration1DSetModeRequest command.
    /// </summary>
    public sealed class AxisCalibration1DSetModeRequest : IRequest<AxisCalibration1DSetModeResponse>
    {
        /// <summary>
        /// Written as the first four bytes of every payload and compared exactly when a payload is
        /// read. The paired response class holds the same value, so a change to this pair's field
        /// layout needs both constants changed together. A peer using a different layout is then
        /// rejected by the version check instead of having its fields misread.
        /// </summary>
        internal static readonly Int32 RequestVersion = -1353590890;

        /// <summary>
        /// Initializes the default static instance of AxisCalibration1DSetModeRequest.
        /// </summary>
        private AxisCalibration1DSetModeRequest()
        {

        }

        /// <summary>
        /// Initializes the default instance of AxisCalibration1DSetModeRequest.
        /// </summary>
        ///		<param name="axis">					Axis in the current task</param>
        ///		<param name="mode">					Calibration mode</param>
        public AxisCalibration1DSetModeRequest(Int32 axis, UInt32 mode)
        {
            // Stores the values as given. Nothing here checks the range of axis or mode, so any
            // value reaches the payload unchanged.
            Axis = axis;
            Mode = mode;
        }


        /// <summary>
        /// Axis in the current task
        /// </summary>
        public Int32 Axis { get; internal set; }

        /// <summary>
        /// Calibration mode
        /// </summary>
        public UInt32 Mode { get; internal set; }

        /// <summary>
        /// Rebuilds a request from a received message and is the inverse of ToMessage. A valid
        /// payload is exactly 12 bytes: the version, then Axis, then Mode, each four bytes in the
        /// little-endian order that BinaryReader reads.
        /// </summary>
        internal static AxisCalibration1DSetModeRequest CreateFrom(Communication.ClientServer.Message message)
        {
            // The guard checks run before Data is touched, so a missing or misrouted message fails
            // with a translation error rather than a stream exception.
            if (null == message)
            {
                // ExceptionResolver returns the exception object and this method throws it, so the
                // stack trace starts in this method.
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Opcode 3 is shared by every calibration command in this file and only the subcode
            // tells them apart, so both values must match.
            if (3 != message.RoutingKey.Opcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            // Subcode 26 marks the set-mode command in both directions, request and reply.
            if (26 != message.RoutingKey.Subcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Uses the private parameterless constructor. The internal setters are then filled
            // from the stream one field at a time.
            AxisCalibration1DSetModeRequest deserializedRequest = new AxisCalibration1DSetModeRequest();

            // The reader wraps message.Data directly, so a null Data makes the MemoryStream
            // constructor throw ArgumentNullException. Reading past the end throws
            // EndOfStreamException, so a payload shorter than 12 bytes fails inside this block.
            using (BinaryReader dataReader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version is read first so that a payload with a different layout is rejected
                // before any field is interpreted.
                Int32 version = dataReader.ReadInt32();
                if (RequestVersion != version)
                {
                    // On a mismatch no field is read and no partially filled request leaves this
                    // method.
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The read order must mirror the writes in ToMessage: Axis sits at byte offset 4
                // and Mode at byte offset 8.
                deserializedRequest.Axis = dataReader.ReadInt32();
                deserializedRequest.Mode = dataReader.ReadUInt32();

                // Catches trailing bytes. A 16-byte buffer would be read up to position 12 and
                // rejected here, because 12 does not equal 16.
                if (dataReader.BaseStream.Position != message.Data.Length)
                {
                    // InvalidDataException reports layout errors, which keeps them apart from the
                    // routing and version errors that ExceptionResolver supplies.
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            // Reached only when every check has passed. Any failure above throws instead of
            // returning a partly filled request.
            return deserializedRequest;
        }

        /// <summary>
        /// Both CreateResponse implementations call the same parser, so generic and non-generic
        /// callers get identical validation of the reply.
        /// </summary>
        AxisCalibration1DSetModeResponse IRequest<AxisCalibration1DSetModeResponse>.CreateResponse(Communication.ClientServer.Message message)
        {
            return AxisCalibration1DSetModeResponse.CreateFrom(message);
        }
        /// <summary>
        /// The non-generic form returns the parsed reply typed as IResponse, for code that handles
        /// requests without knowing their concrete type.
        /// </summary>
        IResponse IRequest.CreateResponse(Communication.ClientServer.Message message)
        {
            return AxisCalibration1DSetModeResponse.CreateFrom(message);
        }

        /// <summary>
        /// contextKey is not part of the payload. It is passed unchanged into the routing key,
        /// alongside opcode 3 and subcode 26.
        /// </summary>
        Communication.ClientServer.Message IRequest.ToMessage(Int32 contextKey)
        {
            // The array is sized exactly by getMessageDataSize, 12 bytes here. A MemoryStream over
            // a fixed array cannot grow, so writing more than that throws NotSupportedException.
            Byte[] messageData = new Byte[getMessageDataSize()];
            // The using block disposes the writer and its stream once the array is filled. The
            // array itself stays valid and becomes the message payload.
            using (BinaryWriter dataWriter = new BinaryWriter(new MemoryStream(messageData)))
            {
                // This write order fixes the layout that CreateFrom expects: version, Axis, Mode.
                dataWriter.Write(RequestVersion);
                dataWriter.Write(Axis);
                dataWriter.Write(Mode);

                // Catches the opposite case, writing fewer bytes than were allocated. That would
                // leave zero bytes at the end of the payload, which the receiver would read as
                // field values.
                if (dataWriter.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The reply parser checks the same opcode and subcode values, so a reply must come
            // back under this routing.
            return new Communication.ClientServer.Message(new Communication.ClientServer.RoutingKey(3, (byte)26, contextKey), messageData);
        }

        /// <summary>
        /// Must list the same fields, with the same sizes, as the writes in ToMessage: 4 + 4 + 4 =
        /// 12 bytes. A field added in one place but not the other trips the length checks on both
        /// sides.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 0
                + sizeof(Int32)                        // RequestVersion
                + sizeof(Int32)                        // Axis
                + sizeof(UInt32)                       // Mode
            ;
        }
    }

    /////////////////////////////////////////////////////////////////////////
    /// AxisCalibration1DSetModeResponse
    /////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Handles deserializing the response message payload associated with the AxisCalibration1DSetModeRequest command.
    /// </summary>
    public sealed class AxisCalibration1DSetModeResponse : IResponse
    {
        /// <summary>
        /// Same constant as the request, so the reply is checked against the layout version that
        /// its request was built with.
        /// </summary>
        internal static readonly Int32 RequestVersion = -1353590890;

        /// <summary>
        /// Initializes the default instance of AxisCalibration1DSetModeResponse.
        /// </summary>
        public AxisCalibration1DSetModeResponse()
        {

        }

        /// <summary>
        /// The set-mode reply has no fields. A valid payload is only the four-byte version stamp
        /// under opcode 3 and subcode 26.
        /// </summary>
        internal static AxisCalibration1DSetModeResponse CreateFrom(Communication.ClientServer.Message message)
        {
            if (null == message)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (3 != message.RoutingKey.Opcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (26 != message.RoutingKey.Subcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The public parameterless constructor serves here because the reply has no fields to
            // fill.
            AxisCalibration1DSetModeResponse deserializedResponse = new AxisCalibration1DSetModeResponse();

            using (BinaryReader dataReader = new BinaryReader(new MemoryStream(message.Data)))
            {
                Int32 version = dataReader.ReadInt32();
                if (RequestVersion != version)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // With no fields, the position after the version read is 4. A longer payload fails
                // here, and a shorter one fails earlier inside ReadInt32.
                if (dataReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return deserializedResponse;
        }

        /// <summary>
        /// Builds the four-byte reply payload under the same routing values that the request uses.
        /// </summary>
        Communication.ClientServer.Message IResponse.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (BinaryWriter dataWriter = new BinaryWriter(new MemoryStream(messageData)))
            {
                dataWriter.Write(RequestVersion);

                if (dataWriter.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Communication.ClientServer.Message(new Communication.ClientServer.RoutingKey(3, (byte)26, contextKey), messageData);
        }

        private Int32 getMessageDataSize()
        {
            // Only the version is counted, giving 4 bytes.
            return 0
                + sizeof(Int32)                        // RequestVersion
            ;
        }
    }

    /////////////////////////////////////////////////////////////////////////
    /// AxisCalibration1DGetParameterRequest
    /////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Translate a .NET method call to the corresponding AxisCalibration1DGetParameterRequest command.
    /// </summary>
    public sealed class AxisCalibration1DGetParameterRequest : IRequest<AxisCalibration1DGetParameterResponse>
    {
        /// <summary>
        /// Version stamp for the get-parameter pair. The response class carries the same value, and
        /// both use subcode 27.
        /// </summary>
        internal static readonly Int32 RequestVersion = 1024319375;

        /// <summary>
        /// Initializes the default static instance of AxisCalibration1DGetParameterRequest.
        /// </summary>
        private AxisCalibration1DGetParameterRequest()
        {

        }

        /// <summary>
        /// Initializes the default instance of AxisCalibration1DGetParameterRequest.
        /// </summary>
        ///		<param name="tableNumber">					1D Calibration Table Number</param>
        ///		<param name="parameterId">					Calibration Table Parameter ID</param>
        public AxisCalibration1DGetParameterRequest(UInt32 tableNumber, UInt32 parameterId)
        {
            TableNumber = tableNumber;
            ParameterId = parameterId;
        }


        /// <summary>
        /// 1D Calibration Table Number
        /// </summary>
        public UInt32 TableNumber { get; internal set; }

        /// <summary>
        /// Calibration Table Parameter ID
        /// </summary>
        public UInt32 ParameterId { get; internal set; }

        /// <summary>
        /// Parses a 12-byte payload: the version, then TableNumber and ParameterId as unsigned
        /// 32-bit values in that order.
        /// </summary>
        internal static AxisCalibration1DGetParameterRequest CreateFrom(Communication.ClientServer.Message message)
        {
            if (null == message)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (3 != message.RoutingKey.Opcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            // Subcode 27 identifies get-parameter. A message routed for another calibration
            // command is refused here even when its length also happens to be 12 bytes.
            if (27 != message.RoutingKey.Subcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AxisCalibration1DGetParameterRequest deserializedRequest = new AxisCalibration1DGetParameterRequest();

            using (BinaryReader dataReader = new BinaryReader(new MemoryStream(message.Data)))
            {
                Int32 version = dataReader.ReadInt32();
                if (RequestVersion != version)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Both fields are four-byte unsigned values, so swapping these two reads would not
                // fail any check. It would silently exchange the table number and the parameter
                // id, which is why the order must match ToMessage.
                deserializedRequest.TableNumber = dataReader.ReadUInt32();
                deserializedRequest.ParameterId = dataReader.ReadUInt32();

                if (dataReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return deserializedRequest;
        }

        /// <summary>
        /// The get-parameter reply parser also demands subcode 27, so a reply to a different
        /// command throws there instead of being misread.
        /// </summary>
        AxisCalibration1DGetParameterResponse IRequest<AxisCalibration1DGetParameterResponse>.CreateResponse(Communication.ClientServer.Message message)
        {
            return AxisCalibration1DGetParameterResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Communication.ClientServer.Message message)
        {
            return AxisCalibration1DGetParameterResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the version, TableNumber and ParameterId into a 12-byte array routed as opcode 3,
        /// subcode 27.
        /// </summary>
        Communication.ClientServer.Message IRequest.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (BinaryWriter dataWriter = new BinaryWriter(new MemoryStream(messageData)))
            {
                dataWriter.Write(RequestVersion);
                dataWriter.Write(TableNumber);
                dataWriter.Write(ParameterId);

                if (dataWriter.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Communication.ClientServer.Message(new Communication.ClientServer.RoutingKey(3, (byte)27, contextKey), messageData);
        }

        /// <summary>
        /// 4 + 4 + 4 = 12 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 0
                + sizeof(Int32)                        // RequestVersion
                + sizeof(UInt32)                       // TableNumber
                + sizeof(UInt32)                       // ParameterId
            ;
        }
    }

    /////////////////////////////////////////////////////////////////////////
    /// AxisCalibration1DGetParameterResponse
    /////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Handles deserializing the response message payload associated with the AxisCalibration1DGetParameterRequest command.
    /// </summary>
    public sealed class AxisCalibration1DGetParameterResponse : IResponse
    {
        /// <summary>
        /// Shared with the request class, so the request and the reply are checked against one
        /// layout version.
        /// </summary>
        internal static readonly Int32 RequestVersion = 1024319375;

        /// <summary>
        /// Initializes the default static instance of AxisCalibration1DGetParameterResponse.
        /// </summary>
        private AxisCalibration1DGetParameterResponse()
        {

        }

        /// <summary>
        /// Initializes the default instance of AxisCalibration1DGetParameterResponse.
        /// </summary>
        ///		<param name="parameterValue">				Double value of the requested parameter ID</param>
        public AxisCalibration1DGetParameterResponse(Double parameterValue)
        {
            // Lets a reply be built directly from a value and then serialized with ToMessage,
            // without going through CreateFrom.
            ParameterValue = parameterValue;
        }


        /// <summary>
        /// Double value of the requested parameter ID
        /// </summary>
        public Double ParameterValue { get; internal set; }

        /// <summary>
        /// Parses a 12-byte payload: the four-byte version, then one eight-byte IEEE 754 double as
        /// BinaryReader reads it.
        /// </summary>
        internal static AxisCalibration1DGetParameterResponse CreateFrom(Communication.ClientServer.Message message)
        {
            if (null == message)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (3 != message.RoutingKey.Opcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (27 != message.RoutingKey.Subcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AxisCalibration1DGetParameterResponse deserializedResponse = new AxisCalibration1DGetParameterResponse();

            using (BinaryReader dataReader = new BinaryReader(new MemoryStream(message.Data)))
            {
                Int32 version = dataReader.ReadInt32();
                if (RequestVersion != version)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // ReadDouble consumes eight bytes, so a payload that holds only the version fails
                // here with EndOfStreamException.
                deserializedResponse.ParameterValue = dataReader.ReadDouble();

                if (dataReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return deserializedResponse;
        }

        /// <summary>
        /// Writes the version and the double value, for a payload length of 4 + 8 = 12 bytes.
        /// </summary>
        Communication.ClientServer.Message IResponse.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (BinaryWriter dataWriter = new BinaryWriter(new MemoryStream(messageData)))
            {
                dataWriter.Write(RequestVersion);
                dataWriter.Write(ParameterValue);

                if (dataWriter.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Communication.ClientServer.Message(new Communication.ClientServer.RoutingKey(3, (byte)27, contextKey), messageData);
        }

        /// <summary>
        /// The double adds eight bytes to the four-byte version, 12 bytes in total.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 0
                + sizeof(Int32)                        // RequestVersion
                + sizeof(Double)                       // ParameterValue
            ;
        }
    }

    /////////////////////////////////////////////////////////////////////////
    /// AxisCalibration1DAllocateResponse
    /////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Handles deserializing the response message payload associated with the AxisCalibration1DAllocate command.
    /// </summary>
    public sealed class AxisCalibration1DAllocateResponse : IResponse
    {
        /// <summary>
        /// Version stamp compared against the first four payload bytes. This reply is routed with
        /// subcode 22.
        /// </summary>
        internal static readonly Int32 RequestVersion = 908262131;

        /// <summary>
        /// Used only by CreateFrom, which sets TableNumber from the stream right after
        /// construction.
        /// </summary>
        private AxisCalibration1DAllocateResponse()
        {

        }

        /// <summary>
        /// Builds a reply that carries a table number, ready to be serialized by ToMessage.
        /// </summary>
        public AxisCalibration1DAllocateResponse(UInt32 tableNumber)
        {
            TableNumber = tableNumber;
        }

        public UInt32 TableNumber { get; internal set; }

        /// <summary>
        /// Parses an eight-byte payload: the version, then one unsigned 32-bit table number.
        /// </summary>
        internal static AxisCalibration1DAllocateResponse CreateFrom(Communication.ClientServer.Message message)
        {
            if (null == message)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (3 != message.RoutingKey.Opcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            // Subcode 22 is the routing value both this parser and ToMessage use for the allocate
            // reply.
            if (22 != message.RoutingKey.Subcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AxisCalibration1DAllocateResponse deserializedRequest = new AxisCalibration1DAllocateResponse();

            using (BinaryReader dataReader = new BinaryReader(new MemoryStream(message.Data)))
            {
                Int32 version = dataReader.ReadInt32();
                if (RequestVersion != version)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // TableNumber occupies bytes 4 to 7, so the length check below accepts exactly 8
                // bytes in total.
                deserializedRequest.TableNumber = dataReader.ReadUInt32();

                if (dataReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return deserializedRequest;
        }

        /// <summary>
        /// Writes the version and TableNumber into an eight-byte array routed as opcode 3, subcode
        /// 22.
        /// </summary>
        Communication.ClientServer.Message IResponse.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (BinaryWriter dataWriter = new BinaryWriter(new MemoryStream(messageData)))
            {
                dataWriter.Write(RequestVersion);
                dataWriter.Write(TableNumber);

                if (dataWriter.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Communication.ClientServer.Message(new Communication.ClientServer.RoutingKey(3, (byte)22, contextKey), messageData);
        }

        /// <summary>
        /// 4 + 4 = 8 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 0
                + sizeof(Int32)                         // RequestVersion
                + sizeof(UInt32)                        // TableNumber
            ;
        }
    }

    /////////////////////////////////////////////////////////////////////////
    /// AxisCalibration1DGetStatusRequest
    /////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Translate a .NET method call to the corresponding AxisCalibration1DGetStatusRequest command.
    /// </summary>
    public sealed class AxisCalibration1DGetStatusRequest : IRequest<AxisCalibration1DGetStatusResponse>
    {
        /// <summary>
        /// Version stamp for the get-status pair, which is routed with subcode 23.
        /// </summary>
        internal static readonly Int32 RequestVersion = -735634550;

        /// <summary>
        /// Initializes the default static instance of AxisCalibration1DGetStatusRequest.
        /// </summary>
        private AxisCalibration1DGetStatusRequest()
        {

        }

        /// <summary>
        /// Initializes the default instance of AxisCalibration1DGetStatusRequest.
        /// </summary>
        ///		<param name="tableNumber">					1D Calibration Table Number</param>
        public AxisCalibration1DGetStatusRequest(UInt32 tableNumber)
        {
            TableNumber = tableNumber;
        }


        /// <summary>
        /// 1D Calibration Table Number
        /// </summary>
        public UInt32 TableNumber { get; internal set; }

        /// <summary>
        /// Parses an eight-byte payload: the version, then TableNumber.
        /// </summary>
        internal static AxisCalibration1DGetStatusRequest CreateFrom(Communication.ClientServer.Message message)
        {
            if (null == message)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (3 != message.RoutingKey.Opcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (23 != message.RoutingKey.Subcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AxisCalibration1DGetStatusRequest deserializedRequest = new AxisCalibration1DGetStatusRequest();

            using (BinaryReader dataReader = new BinaryReader(new MemoryStream(message.Data)))
            {
                Int32 version = dataReader.ReadInt32();
                if (RequestVersion != version)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // This is the only field, so after it is read the position must be 8 for the
                // buffer to be accepted.
                deserializedRequest.TableNumber = dataReader.ReadUInt32();

                if (dataReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return deserializedRequest;
        }

        /// <summary>
        /// The status reply parser also demands subcode 23 and this same version constant.
        /// </summary>
        AxisCalibration1DGetStatusResponse IRequest<AxisCalibration1DGetStatusResponse>.CreateResponse(Communication.ClientServer.Message message)
        {
            return AxisCalibration1DGetStatusResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Communication.ClientServer.Message message)
        {
            return AxisCalibration1DGetStatusResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes to eight bytes under opcode 3, subcode 23.
        /// </summary>
        Communication.ClientServer.Message IRequest.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (BinaryWriter dataWriter = new BinaryWriter(new MemoryStream(messageData)))
            {
                dataWriter.Write(RequestVersion);
                dataWriter.Write(TableNumber);

                if (dataWriter.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Communication.ClientServer.Message(new Communication.ClientServer.RoutingKey(3, (byte)23, contextKey), messageData);
        }

        /// <summary>
        /// 4 + 4 = 8 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 0
                + sizeof(Int32)                        // RequestVersion
                + sizeof(UInt32)                       // TableNumber
            ;
        }
    }

    /////////////////////////////////////////////////////////////////////////
    /// AxisCalibration1DGetStatusResponse
    /////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Handles deserializing the response message payload associated with the AxisCalibration1DGetStatusRequest command.
    /// </summary>
    public sealed class AxisCalibration1DGetStatusResponse : IResponse
    {
        /// <summary>
        /// Matches the request's version. A reply carrying a different stamp makes CreateFrom throw
        /// a version-mismatch error.
        /// </summary>
        internal static readonly Int32 RequestVersion = -735634550;

        /// <summary>
        /// Initializes the default static instance of AxisCalibration1DGetStatusResponse.
        /// </summary>
        private AxisCalibration1DGetStatusResponse()
        {

        }

        /// <summary>
        /// Initializes the default instance of AxisCalibration1DGetStatusResponse.
        /// </summary>
        ///		<param name="tableSize">					Current size of the calibration table</param>
        ///		<param name="status">						Status of the calibration table</param>
        ///		<param name="masterAxis">					Index of the master axis assigned to the calibration table</param>
        ///		<param name="correctedAxis">				Index of the corrected axis assigned to the calibration table</param>
        public AxisCalibration1DGetStatusResponse(UInt32 tableSize, UInt32 status, Int32 masterAxis, Int32 correctedAxis)
        {
            // Stores the four values as given, for later serialization by ToMessage.
            TableSize = tableSize;
            Status = status;
            MasterAxis = masterAxis;
            CorrectedAxis = correctedAxis;
        }


        /// <summary>
        /// Current size of the calibration table
        /// </summary>
        public UInt32 TableSize { get; internal set; }

        /// <summary>
        /// Status of the calibration table
        /// </summary>
        public UInt32 Status { get; internal set; }

        /// <summary>
        /// Index of the master axis assigned to the calibration table
        /// </summary>
        public Int32 MasterAxis { get; internal set; }

        /// <summary>
        /// Index of the corrected axis assigned to the calibration table
        /// </summary>
        public Int32 CorrectedAxis { get; internal set; }

        /// <summary>
        /// Parses a 20-byte payload of five four-byte values: the version, TableSize, Status,
        /// MasterAxis and CorrectedAxis.
        /// </summary>
        internal static AxisCalibration1DGetStatusResponse CreateFrom(Communication.ClientServer.Message message)
        {
            if (null == message)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (3 != message.RoutingKey.Opcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (23 != message.RoutingKey.Subcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AxisCalibration1DGetStatusResponse deserializedResponse = new AxisCalibration1DGetStatusResponse();

            using (BinaryReader dataReader = new BinaryReader(new MemoryStream(message.Data)))
            {
                Int32 version = dataReader.ReadInt32();
                if (RequestVersion != version)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Two unsigned fields come first, followed by two signed axis indexes. Because the
                // axes are read as Int32, a value written as -1 comes back as -1 rather than as a
                // large unsigned number.
                deserializedResponse.TableSize = dataReader.ReadUInt32();
                deserializedResponse.Status = dataReader.ReadUInt32();
                deserializedResponse.MasterAxis = dataReader.ReadInt32();
                deserializedResponse.CorrectedAxis = dataReader.ReadInt32();

                if (dataReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return deserializedResponse;
        }

        /// <summary>
        /// Writes the five values in the order CreateFrom reads them, filling 20 bytes.
        /// </summary>
        Communication.ClientServer.Message IResponse.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (BinaryWriter dataWriter = new BinaryWriter(new MemoryStream(messageData)))
            {
                dataWriter.Write(RequestVersion);
                dataWriter.Write(TableSize);
                dataWriter.Write(Status);
                dataWriter.Write(MasterAxis);
                dataWriter.Write(CorrectedAxis);

                if (dataWriter.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Communication.ClientServer.Message(new Communication.ClientServer.RoutingKey(3, (byte)23, contextKey), messageData);
        }

        /// <summary>
        /// 4 + 4 + 4 + 4 + 4 = 20 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 0
                + sizeof(Int32)                        // RequestVersion
                + sizeof(UInt32)                       // TableSize
                + sizeof(UInt32)                       // Status
                + sizeof(Int32)                        // MasterAxis
                + sizeof(Int32)                        // CorrectedAxis
            ;
        }
    }

    /////////////////////////////////////////////////////////////////////////
    /// AxisCalibration1DSetMultiplePointsRequest
    /////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Translate a .NET method call to the corresponding AxisCalibration1DSetMultiplePointsRequest command.
    /// </summary>
    public sealed class AxisCalibration1DSetMultiplePointsRequest : IRequest<AxisCalibration1DSetMultiplePointsResponse>
    {
        /// <summary>
        /// Version stamp for the set-multiple-points pair, which is routed with subcode 24.
        /// </summary>
        internal static readonly Int32 RequestVersion = -303818810;

        /// <summary>
        /// Initializes the default static instance of AxisCalibration1DSetMultiplePointsRequest.
        /// </summary>
        private AxisCalibration1DSetMultiplePointsRequest()
        {

        }

        /// <summary>
        /// Initializes the default instance of AxisCalibration1DSetMultiplePointsRequest.
        /// </summary>
        ///		<param name="tableNumber">					1D Calibration Table Number</param>
        ///		<param name="firstPoint">					First point number to replace</param>
        ///		<param name="points">						Calibration Table Point</param>
        public AxisCalibration1DSetMultiplePointsRequest(UInt32 tableNumber, UInt32 firstPoint, AxisCalibration1DPoint[] points)
        {
            // The array reference is stored as given and is not copied. Changing its elements
            // before ToMessage therefore changes what is sent.
            TableNumber = tableNumber;
            FirstPoint = firstPoint;
            Points = points;
        }


        /// <summary>
        /// 1D Calibration Table Number
        /// </summary>
        public UInt32 TableNumber { get; internal set; }

        /// <summary>
        /// First point number to replace
        /// </summary>
        public UInt32 FirstPoint { get; internal set; }

        /// <summary>
        /// Calibration Table Point
        /// </summary>
        public AxisCalibration1DPoint[] Points { get; internal set; } = new AxisCalibration1DPoint[0];
        /// <summary>
        /// The element count that is written as the Int32 prefix before the points. The size
        /// calculation and the write loop both use the same count.
        /// </summary>
        internal Int32 Points_Length
        {
            get
            {
                return Points.Length;
            }
        }

        /// <summary>
        /// Parses a variable-length payload: the version, TableNumber, FirstPoint and an Int32
        /// point count, then that many pairs of doubles at 16 bytes per point.
        /// </summary>
        internal static AxisCalibration1DSetMultiplePointsRequest CreateFrom(Communication.ClientServer.Message message)
        {
            if (null == message)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (3 != message.RoutingKey.Opcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            // Subcode 24 marks this command in both directions.
            if (24 != message.RoutingKey.Subcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AxisCalibration1DSetMultiplePointsRequest deserializedRequest = new AxisCalibration1DSetMultiplePointsRequest();

            using (BinaryReader dataReader = new BinaryReader(new MemoryStream(message.Data)))
            {
                Int32 version = dataReader.ReadInt32();
                if (RequestVersion != version)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                deserializedRequest.TableNumber = dataReader.ReadUInt32();
                deserializedRequest.FirstPoint = dataReader.ReadUInt32();
                // The count comes from the payload itself, so it is checked against the bytes that
                // remain before any array is allocated.
                Int32 Points_Count = dataReader.ReadInt32();
                // Caps the count at the remaining bytes divided by 16 bytes per point, so the
                // count cannot ask for more points than the buffer holds. Example: a 64-byte
                // payload has 48 bytes left after its 16-byte header, which allows at most 3
                // points, so a count of 4 throws here. The subtraction is done in long because
                // Position is a long.
                if (Points_Count > (message.Data.Length - dataReader.BaseStream.Position) / (sizeof(Double) + sizeof(Double)))
                {
                    throw new InvalidDataException("Array length exceeds the remaining buffer size.");
                }
                // The factory supplies the new point objects whose Position and Correction the
                // loop below fills in.
                deserializedRequest.Points = SerializationHelper.CreateArray(Points_Count, () => new AxisCalibration1DPoint());
                // Reads each point's Position and then its Correction, in the order ToMessage
                // writes them.
                for (Int32 Points_Index = 0; Points_Index < deserializedRequest.Points_Length; ++Points_Index)
                {
                    deserializedRequest.Points[Points_Index].Position = dataReader.ReadDouble();
                    deserializedRequest.Points[Points_Index].Correction = dataReader.ReadDouble();
                }

                // After the points, the position must equal the buffer length. With 3 points that
                // is 16 + 3 × 16 = 64.
                if (dataReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return deserializedRequest;
        }

        /// <summary>
        /// Replies go to the set-multiple-points response parser, which expects only a version
        /// stamp.
        /// </summary>
        AxisCalibration1DSetMultiplePointsResponse IRequest<AxisCalibration1DSetMultiplePointsResponse>.CreateResponse(Communication.ClientServer.Message message)
        {
            return AxisCalibration1DSetMultiplePointsResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Communication.ClientServer.Message message)
        {
            return AxisCalibration1DSetMultiplePointsResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the 16-byte header, including the count taken from Points_Length, followed by
        /// each point's Position and Correction. The buffer is sized for exactly that many points.
        /// </summary>
        Communication.ClientServer.Message IRequest.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (BinaryWriter dataWriter = new BinaryWriter(new MemoryStream(messageData)))
            {
                dataWriter.Write(RequestVersion);
                dataWriter.Write(TableNumber);
                dataWriter.Write(FirstPoint);
                // CreateFrom reads this count prefix to learn how many point pairs follow.
                dataWriter.Write(Points_Length);
                // Points are written in array order, so the point at index i in the payload is
                // Points[i].
                for (Int32 Points_Index = 0; Points_Index < Points_Length; ++Points_Index)
                {
                    dataWriter.Write(Points[Points_Index].Position);
                    dataWriter.Write(Points[Points_Index].Correction);
                }

                // With 3 points the writer must stop at 64 bytes. Any other position means the
                // size formula and the writes disagree.
                if (dataWriter.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Communication.ClientServer.Message(new Communication.ClientServer.RoutingKey(3, (byte)24, contextKey), messageData);
        }

        /// <summary>
        /// A fixed 16-byte header plus 16 bytes per point: 0 points give 16 bytes and 3 points give
        /// 64.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 0
                + sizeof(Int32)                        // RequestVersion
                + sizeof(UInt32)                       // TableNumber
                + sizeof(UInt32)                       // FirstPoint
                + sizeof(Int32)                        // Points_Length
                + Points_Length *
                    (
                        + sizeof(Double)                   // AxisCalibration1DPoint.Position
                        + sizeof(Double)                   // AxisCalibration1DPoint.Correction
                    )
            ;
        }
    }

    /////////////////////////////////////////////////////////////////////////
    /// AxisCalibration1DSetMultiplePointsResponse
    /////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Handles deserializing the response message payload associated with the AxisCalibration1DSetMultiplePointsRequest command.
    /// </summary>
    public sealed class AxisCalibration1DSetMultiplePointsResponse : IResponse
    {
        /// <summary>
        /// Same stamp as the request. The reply carries nothing else.
        /// </summary>
        internal static readonly Int32 RequestVersion = -303818810;

        /// <summary>
        /// Initializes the default instance of AxisCalibration1DSetMultiplePointsResponse.
        /// </summary>
        public AxisCalibration1DSetMultiplePointsResponse()
        {

        }

        /// <summary>
        /// Accepts only a four-byte payload that holds the matching version under subcode 24.
        /// </summary>
        internal static AxisCalibration1DSetMultiplePointsResponse CreateFrom(Communication.ClientServer.Message message)
        {
            if (null == message)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (3 != message.RoutingKey.Opcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (24 != message.RoutingKey.Subcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AxisCalibration1DSetMultiplePointsResponse deserializedResponse = new AxisCalibration1DSetMultiplePointsResponse();

            using (BinaryReader dataReader = new BinaryReader(new MemoryStream(message.Data)))
            {
                Int32 version = dataReader.ReadInt32();
                if (RequestVersion != version)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                if (dataReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return deserializedResponse;
        }

        /// <summary>
        /// Serializes a reply with no fields, consisting of the four-byte version alone.
        /// </summary>
        Communication.ClientServer.Message IResponse.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (BinaryWriter dataWriter = new BinaryWriter(new MemoryStream(messageData)))
            {
                dataWriter.Write(RequestVersion);

                if (dataWriter.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Communication.ClientServer.Message(new Communication.ClientServer.RoutingKey(3, (byte)24, contextKey), messageData);
        }

        private Int32 getMessageDataSize()
        {
            return 0
                + sizeof(Int32)                        // RequestVersion
            ;
        }
    }

    /////////////////////////////////////////////////////////////////////////
    /// AxisCalibration1DGetPointRequest
    /////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Translate a .NET method call to the corresponding AxisCalibration1DGetPointRequest command.
    /// </summary>
    public sealed class AxisCalibration1DGetPointRequest : IRequest<AxisCalibration1DGetPointResponse>
    {
        /// <summary>
        /// Version stamp for the get-point pair, which is routed with subcode 25.
        /// </summary>
        internal static readonly Int32 RequestVersion = 1644017111;

        /// <summary>
        /// Initializes the default static instance of AxisCalibration1DGetPointRequest.
        /// </summary>
        private AxisCalibration1DGetPointRequest()
        {

        }

        /// <summary>
        /// Initializes the default instance of AxisCalibration1DGetPointRequest.
        /// </summary>
        ///		<param name="tableNumber">					1D Calibration Table Number</param>
        ///		<param name="pointNumber">					Index of the requested point</param>
        public AxisCalibration1DGetPointRequest(UInt32 tableNumber, UInt32 pointNumber)
        {
            TableNumber = tableNumber;
            PointNumber = pointNumber;
        }


        /// <summary>
        /// 1D Calibration Table Number
        /// </summary>
        public UInt32 TableNumber { get; internal set; }

        /// <summary>
        /// Index of the requested point
        /// </summary>
        public UInt32 PointNumber { get; internal set; }

        /// <summary>
        /// Parses a 12-byte payload: the version, TableNumber and PointNumber.
        /// </summary>
        internal static AxisCalibration1DGetPointRequest CreateFrom(Communication.ClientServer.Message message)
        {
            if (null == message)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (3 != message.RoutingKey.Opcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (25 != message.RoutingKey.Subcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            AxisCalibration1DGetPointRequest deserializedRequest = new AxisCalibration1DGetPointRequest();

            using (BinaryReader dataReader = new BinaryReader(new MemoryStream(message.Data)))
            {
                Int32 version = dataReader.ReadInt32();
                if (RequestVersion != version)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Both fields are unsigned and the same size, so nothing would detect a swapped
                // order. These reads must match the writes in ToMessage exactly.
                deserializedRequest.TableNumber = dataReader.ReadUInt32();
                deserializedRequest.PointNumber = dataReader.ReadUInt32();

                if (dataReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return deserializedRequest;
        }

        AxisCalibration1DGetPointResponse IRequest<AxisCalibration1DGetPointResponse>.CreateResponse(Communication.ClientServer.Message message)
        {
            return AxisCalibration1DGetPointResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Communication.ClientServer.Message message)
        {
            return AxisCalibration1DGetPointResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes to 12 bytes under opcode 3, subcode 25.
        /// </summary>
        Communication.ClientServer.Message IRequest.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (BinaryWriter dataWriter = new BinaryWriter(new MemoryStream(messageData)))
            {
                dataWriter.Write(RequestVersion);
                dataWriter.Write(TableNumber);
                dataWriter.Write(PointNumber);

                if (dataWriter.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Communication.ClientServer.Message(new Communication.ClientServer.RoutingKey(3, (byte)25, contextKey), messageData);
        }

        /// <summary>
        /// 4 + 4 + 4 = 12 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 0
                + sizeof(Int32)                        // RequestVersion
                + sizeof(UInt32)                       // TableNumber
                + sizeof(UInt32)                       // PointNumber
            ;
        }
    }

    /////////////////////////////////////////////////////////////////////////
    /// AxisCalibration1DGetPointResponse
    /////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Handles deserializing the response message payload associated with the AxisCalibration1DGetPointRequest command.
    /// </summary>
    public sealed class AxisCalibration1DGetPointResponse : IResponse
    {
        /// <summary>
        /// Same version as the get-point request.
        /// </summary>
        internal static readonly Int32 RequestVersion = 1644017111;

        /// <summary>
        /// Initializes the default static instance of AxisCalibration1DGetPointResponse.
        /// </summary>
        private AxisCalibration1DGetPointResponse()
        {

        }

        /// <summary>
        /// Initializes the default instance of AxisCalibration1DGetPointResponse.
        /// </summary>
        ///		<param name="point">						The requested point</param>
        ///		<param name="status">						Point status</param>
        public AxisCalibration1DGetPointResponse(AxisCalibration1DPoint point, UInt32 status)
        {
            // Replaces the default Point from the property initializer with the value the caller
            // passes.
            Point = point;
            Status = status;
        }


        /// <summary>
        /// The requested point
        /// </summary>
        public AxisCalibration1DPoint Point { get; internal set; } = new AxisCalibration1DPoint();

        /// <summary>
        /// Point status
        /// </summary>
        public UInt32 Status { get; internal set; }

        /// <summary>
        /// Parses a 24-byte payload: the version, the point's Position and Correction as doubles,
        /// then the unsigned Status.
        /// </summary>
        internal static AxisCalibration1DGetPointResponse CreateFrom(Communication.ClientServer.Message message)
        {
            if (null == message)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (3 != message.RoutingKey.Opcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (25 != message.RoutingKey.Subcode)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The private constructor leaves Point at its initializer value, and the reads below
            // write into that object.
            AxisCalibration1DGetPointResponse deserializedResponse = new AxisCalibration1DGetPointResponse();

            using (BinaryReader dataReader = new BinaryReader(new MemoryStream(message.Data)))
            {
                Int32 version = dataReader.ReadInt32();
                if (RequestVersion != version)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Assigning through the Point property compiles only because the point type is a
                // reference type. Without the property initializer, Point would be null here and
                // this assignment would throw NullReferenceException.
                deserializedResponse.Point.Position = dataReader.ReadDouble();
                deserializedResponse.Point.Correction = dataReader.ReadDouble();
                // Status follows the two doubles, at byte offset 20.
                deserializedResponse.Status = dataReader.ReadUInt32();

                if (dataReader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return deserializedResponse;
        }

        /// <summary>
        /// Writes the version, Point.Position, Point.Correction and Status in the order CreateFrom
        /// reads them.
        /// </summary>
        Communication.ClientServer.Message IResponse.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (BinaryWriter dataWriter = new BinaryWriter(new MemoryStream(messageData)))
            {
                dataWriter.Write(RequestVersion);
                dataWriter.Write(Point.Position);
                dataWriter.Write(Point.Correction);
                dataWriter.Write(Status);

                if (dataWriter.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Communication.ClientServer.Message(new Communication.ClientServer.RoutingKey(3, (byte)25, contextKey), messageData);
        }

        /// <summary>
        /// 4 + 8 + 8 + 4 = 24 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return 0
                + sizeof(Int32)                        // RequestVersion
                + sizeof(Double)                       // Point.Position
                + sizeof(Double)                       // Point.Correction
                + sizeof(UInt32)                       // Status
            ;
        }
    }
}
