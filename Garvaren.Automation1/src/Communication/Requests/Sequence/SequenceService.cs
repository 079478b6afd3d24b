/*
 * Converts a set of controller sequence requests and their responses to and from binary messages
 * routed under opcode 8, with subcodes 2 through 6 picking the operation. Each request and its
 * response share one version number, which is always the first Int32 of the payload. ToMessage
 * sizes an exact buffer with getMessageDataSize, writes the version and then each field in a fixed
 * order, and wraps the bytes in a routing key. CreateFrom does the reverse: it checks the routing
 * key and version, reads the fields in the same order, and rejects any leftover bytes. A request
 * parses the reply through CreateResponse, which hands it to the matching response's CreateFrom.
 */
using System;
using System.IO;
using System.Text;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    /// <summary>
    /// Carries a single run level. The payload is always 8 bytes: the version, then the run level
    /// as an Int32.
    /// </summary>
    public sealed class ResetAndInitializeRequest :
        IRequest<ResetAndInitializeResponse>
    {
        /// <summary>
        /// Written first by ToMessage and compared first by CreateFrom. ResetAndInitializeResponse
        /// holds the same value, so a reply whose leading Int32 differs fails when the response is
        /// parsed.
        /// </summary>
        internal static readonly Int32 RequestVersion = 540285662;

        private ResetAndInitializeRequest()
        {
            // Used by CreateFrom to create empty instance
        }

        /// <summary>
        /// The run level is not range-checked here. It is only converted to Int32 when ToMessage
        /// runs.
        /// </summary>
        public ResetAndInitializeRequest(ControllerRunLevel runLevel)
        {
            RunLevel = runLevel;
        }


        #region Serialization Properties
        /// <summary>
        /// The internal setter lets CreateFrom fill the empty instance made by the private
        /// constructor, while callers outside the assembly can only read it.
        /// </summary>
        public ControllerRunLevel RunLevel
        {
            get;
            internal set;
        }

        #endregion

        /// <summary>
        /// Checks run in order: null message, opcode, subcode, then version. No payload byte is
        /// read until the routing key matches subcode 2.
        /// </summary>
        internal static ResetAndInitializeRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnObject = new ResetAndInitializeRequest();

            // If the buffer is shorter than 8 bytes, BinaryReader.ReadInt32 throws
            // EndOfStreamException before the version or run level is compared.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // The version is compared before any field is read, so a payload from a different
                // layout is rejected before its bytes are interpreted as a run level.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // The enum cast accepts any Int32, including numbers the enum does not name, so
                // the value is carried through unchanged.
                returnObject.RunLevel = (ControllerRunLevel)reader.ReadInt32();


                // Rejects trailing data. For a 12-byte buffer, reading stops at position 8, 8 is
                // not 12, and InvalidDataException is thrown.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Both explicit interface members give the same result. They are reachable only through an
        /// IRequest reference, and each parses the reply with the response type's own routing and
        /// version checks.
        /// </summary>
        ResetAndInitializeResponse IRequest<ResetAndInitializeResponse>.CreateResponse(ClientServer.Message message)
        {
            return ResetAndInitializeResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return ResetAndInitializeResponse.CreateFrom(message);
        }

        /// <summary>
        /// The contextKey is not inspected. It is passed straight into the routing key so the
        /// caller can match the reply.
        /// </summary>
        ClientServer.Message IRequest.ToMessage(Int32 contextKey)
        {
            // The MemoryStream wraps a fixed array and cannot grow. If the size computed here is
            // too small, a write past the end throws NotSupportedException rather than extending
            // the buffer.
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                // BinaryWriter writes Int32 values in little-endian order, which is the order
                // BinaryReader.ReadInt32 expects in CreateFrom.
                writer.Write(RequestVersion);
				
                writer.Write((Int32)RunLevel);
				
                
                // Catches the opposite mismatch: the computed size was larger than what was
                // written, which would leave unread zero bytes at the end.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // Opcode 8 and subcode 2 must match the values CreateFrom checks, or a round trip
            // through the two methods would throw.
            return new ClientServer.Message(
                routingKey: new ClientServer.RoutingKey(opcode: 8, subcode: 2, contextKey: contextKey),
                data: messageData);
        }

        /// <summary>
        /// Always 4 + 4 = 8 bytes, because both fields are fixed-size.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                sizeof(Int32)                               // version
                + sizeof(Int32)			// RunLevel
                );
        }
    }

    /// <summary>
    /// Carries any warnings raised during initialization. Each warning holds an error id, an
    /// integer token and a length-prefixed byte string.
    /// </summary>
    public sealed class ResetAndInitializeResponse :
        IResponse
    {
        internal static readonly Int32 RequestVersion = 540285662;

        /// <summary>
        /// Defaults to an empty array, so an instance built by CreateFrom before the read, or with
        /// no warnings, serializes as just the version and a zero count: 8 bytes.
        /// </summary>
        public RequestException[] ControllerInitializationWarnings { get; internal set; } = new RequestException[0];

        private ResetAndInitializeResponse()
        {
            // Used by CreateFrom to create empty instance
        }

        /// <summary>
        /// The array is stored as given. If null is passed, ToMessage and getMessageDataSize throw
        /// NullReferenceException when they read its Length.
        /// </summary>
        public ResetAndInitializeResponse(RequestException[] controllerInitializationWarnings)
        {
            ControllerInitializationWarnings = controllerInitializationWarnings;
        }

        #region Serialization Properties
        /// <summary>
        /// Shared by ToMessage, getMessageDataSize and the CreateFrom loop, so all three walk the
        /// same number of elements.
        /// </summary>
        internal Int32 ControllerInitializationWarnings_Length
        {
            get
            {
                return ControllerInitializationWarnings.Length;
            }
        }

        #endregion

        /// <summary>
        /// Bounds a length prefix by what the rest of the buffer could hold, using integer
        /// division. With 30 bytes left and a minimum size of 12, 30 / 12 = 2, so a count of 3 is
        /// rejected and 2 is allowed.
        /// </summary>
        private static Int32 readArrayLength(BinaryReader reader, Int32 minimumElementSize)
        {
            Int32 length = reader.ReadInt32();
            if (length > (reader.BaseStream.Length - reader.BaseStream.Position) / minimumElementSize)
            {
                throw new InvalidDataException("Array length exceeds the remaining buffer.");
            }
            return length;
        }

        /// <summary>
        /// Uses the same opcode 8 and subcode 2 as the request, so the reply is told apart by
        /// context key and by which type parses it, not by routing code.
        /// </summary>
        internal static ResetAndInitializeResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 2)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnObject = new ResetAndInitializeResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Each warning takes at least 12 bytes: ErrorId, IntegerToken0 and the string's
                // length prefix. That is the smallest size used to bound the warning count before
                // the array is created.
                returnObject.ControllerInitializationWarnings = SerializationHelper.CreateArray(readArrayLength(reader, 3 * sizeof(Int32)), () => new RequestException());
				// Per element the order is ErrorId, IntegerToken0, string length, string bytes.
				// This must mirror the write loop in ToMessage exactly.
				for(Int32 i = 0; i < returnObject.ControllerInitializationWarnings_Length; i++)
				{
					returnObject.ControllerInitializationWarnings[i].ErrorId = reader.ReadInt32();
					returnObject.ControllerInitializationWarnings[i].IntegerToken0 = reader.ReadInt32();
					// The string length is checked against the bytes still left at this point,
					// with an element size of 1. A prefix longer than the remainder throws before
					// any bytes are copied.
					returnObject.ControllerInitializationWarnings[i].StringToken0 = SerializationHelper.CreateArray(readArrayLength(reader, sizeof(Byte)), () => new Byte());
					SerializationHelper.DeserializeArray(returnObject.ControllerInitializationWarnings[i].StringToken0, () => reader.ReadByte());
				}

                // Any bytes left after the last warning fail here, even if every count and string
                // was valid.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Writes the count, then each warning in the order CreateFrom reads them.
        /// </summary>
        ClientServer.Message IResponse.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
				
				// Writing the count before the elements is what lets CreateFrom size its array
				// before reading the warnings.
				writer.Write(ControllerInitializationWarnings_Length);
				for (Int32 i = 0; i < ControllerInitializationWarnings_Length; i++)
				{
					writer.Write(ControllerInitializationWarnings[i].ErrorId);
					writer.Write(ControllerInitializationWarnings[i].IntegerToken0);
					// The prefix comes from StringToken0_Length. It must equal the number of bytes
					// SerializeArray writes next, or CreateFrom would lose its place in the
					// stream.
					writer.Write(ControllerInitializationWarnings[i].StringToken0_Length);
					SerializationHelper.SerializeArray(ControllerInitializationWarnings[i].StringToken0, (serialize_value) => writer.Write(serialize_value));
				}
				
                // Reaching this check means no write overran the fixed buffer. The remaining risk
                // is an under-write, which this comparison rejects.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new ClientServer.Message(
                routingKey: new ClientServer.RoutingKey(opcode: 8, subcode: 2, contextKey: contextKey),
                data: messageData);
        }

        /// <summary>
        /// Computes the size from the same members ToMessage writes. With two warnings whose
        /// strings are 5 and 0 bytes: 4 + 4 + (12 + 5) + (12 + 0) = 37.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            Int32 sum = 0;
            sum += sizeof(Int32);                               // version
            sum += sizeof(Int32); // ControllerInitializationWarnings_Length
			for(Int32 i = 0; i < ControllerInitializationWarnings_Length; i++)
			{
				sum += sizeof(Int32); //ErrorId
				sum += sizeof(Int32); //IntegerToken0
				sum += sizeof(Int32); //StringToken0_Length
				sum += ControllerInitializationWarnings[i].StringToken0_Length; //StringToken0
			}
            return sum;
        }
    }

    /// <summary>
    /// Sends one calibration file. The payload is the version, then the path bytes and the content
    /// bytes, each preceded by an Int32 length.
    /// </summary>
    public sealed class AxisCalibration1DSendToSmcRequest :
        IRequest<AxisCalibration1DSendToSmcResponse>
    {
        /// <summary>
        /// Shared with AxisCalibration1DSendToSmcResponse. Together with subcode 3, it separates
        /// this message from the 2D and galvo variants that have the same file layout.
        /// </summary>
        internal static readonly Int32 RequestVersion = 1439839529;

        /// <summary>
        /// Defaults to a fresh UserFile. CreateFrom fills in this instance's RootedPath and Content
        /// rather than replacing the object.
        /// </summary>
        public UserFile CalibrationFile { get; internal set; } = new UserFile();

        private AxisCalibration1DSendToSmcRequest()
        {
            // Used by CreateFrom to create empty instance
        }

        /// <summary>
        /// The file object is stored by reference. Changes made to it before ToMessage runs are
        /// what get serialized.
        /// </summary>
        public AxisCalibration1DSendToSmcRequest(UserFile calibrationFile)
        {
            CalibrationFile = calibrationFile;
        }


        #region Serialization Properties
        #endregion

        /// <summary>
        /// Each element is one byte, so the prefix is compared directly with the remaining byte
        /// count. With 10 bytes left, a length of 11 throws and 10 is accepted.
        /// </summary>
        private static Int32 readArrayLength(BinaryReader reader)
        {
            Int32 length = reader.ReadInt32();
            if (length > reader.BaseStream.Length - reader.BaseStream.Position)
            {
                throw new InvalidDataException("Array length exceeds the remaining buffer.");
            }
            return length;
        }

        /// <summary>
        /// Checks subcode 3. A 2D or galvo message with a similar payload is rejected on its
        /// routing key, before its version is read.
        /// </summary>
        internal static AxisCalibration1DSendToSmcRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 3)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnObject = new AxisCalibration1DSendToSmcRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }


                // RootedPath is read before Content, matching the order ToMessage writes them.
                returnObject.CalibrationFile.RootedPath = SerializationHelper.CreateArray(readArrayLength(reader), () => new Byte());
                SerializationHelper.DeserializeArray(returnObject.CalibrationFile.RootedPath, () => reader.ReadByte());

                // This prefix is checked only against the bytes left after the path, so the path
                // and the content together cannot claim more than the buffer holds.
                returnObject.CalibrationFile.Content = SerializationHelper.CreateArray(readArrayLength(reader), () => new Byte());
                SerializationHelper.DeserializeArray(returnObject.CalibrationFile.Content, () => reader.ReadByte());


                // Rejects a payload with bytes after the content, for example one built for a
                // layout with an extra field.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Both interface paths parse the reply with AxisCalibration1DSendToSmcResponse.CreateFrom,
        /// which accepts only a bare 4-byte version payload.
        /// </summary>
        AxisCalibration1DSendToSmcResponse IRequest<AxisCalibration1DSendToSmcResponse>.CreateResponse(ClientServer.Message message)
        {
            return AxisCalibration1DSendToSmcResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return AxisCalibration1DSendToSmcResponse.CreateFrom(message);
        }

        ClientServer.Message IRequest.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
				
				
                // The length prefixes come from UserFile's _Length members. getMessageDataSize
                // adds the same values, so both must agree with the bytes SerializeArray writes
                // for the fill check to pass.
                writer.Write(CalibrationFile.RootedPath_Length);
                SerializationHelper.SerializeArray(CalibrationFile.RootedPath, (serialize_value) => writer.Write(serialize_value));

                writer.Write(CalibrationFile.Content_Length);
                SerializationHelper.SerializeArray(CalibrationFile.Content, (serialize_value) => writer.Write(serialize_value));
				
                // A disagreement between the _Length members and the actual arrays shows up here,
                // or as a failed write past the fixed buffer.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(
                routingKey: new ClientServer.RoutingKey(opcode: 8, subcode: 3, contextKey: contextKey),
                data: messageData);
        }

        /// <summary>
        /// With a 10-byte path and 100 bytes of content: 4 + (4 + 10) + (4 + 100) = 122 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                sizeof(Int32)                               // version
                + sizeof(Int32) + CalibrationFile.RootedPath_Length   // CalibrationFile.RootedPath
                + sizeof(Int32) + CalibrationFile.Content_Length   // CalibrationFile.Content
                );
        }
    }

    /// <summary>
    /// Acknowledges the 1D send. The payload carries nothing but the version.
    /// </summary>
    public sealed class AxisCalibration1DSendToSmcResponse :
        IResponse
    {
        internal static readonly Int32 RequestVersion = 1439839529;

        public AxisCalibration1DSendToSmcResponse()
        {
            // Used by CreateFrom to create empty instance
        }


        #region Serialization Properties
        #endregion

        /// <summary>
        /// Accepts only a payload of exactly 4 bytes holding the matching version. Anything longer
        /// fails the final position check.
        /// </summary>
        internal static AxisCalibration1DSendToSmcResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
			}
			if (message.RoutingKey.Opcode != 8)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
			}
			if (message.RoutingKey.Subcode != 3)
			{
				throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
			}

            var returnObject = new AxisCalibration1DSendToSmcResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // After the single version read, the position is 4, so any message whose data is
                // not exactly 4 bytes is rejected.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Produces a 4-byte payload under opcode 8, subcode 3 with the caller's context key.
        /// </summary>
        ClientServer.Message IResponse.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
				
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new ClientServer.Message(
                routingKey: new ClientServer.RoutingKey(opcode: 8, subcode: 3, contextKey: contextKey),
                data: messageData);
        }

        /// <summary>
        /// Always 4 bytes, because the version is the only field.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                sizeof(Int32)                               // version
                );
        }
    }

    /// <summary>
    /// Uses the same layout as the 1D request but subcode 4 and its own version. A 1D message
    /// handed to this CreateFrom fails on the subcode.
    /// </summary>
    public sealed class AxisCalibration2DSendToSmcRequest :
        IRequest<AxisCalibration2DSendToSmcResponse>
    {
        /// <summary>
        /// Shared with AxisCalibration2DSendToSmcResponse. It is compared before the file fields
        /// are read.
        /// </summary>
        internal static readonly Int32 RequestVersion = -979151111;

        /// <summary>
        /// Defaults to a fresh UserFile, which CreateFrom fills in place.
        /// </summary>
        public UserFile CalibrationFile { get; internal set; } = new UserFile();

        private AxisCalibration2DSendToSmcRequest()
        {
            // Used by CreateFrom to create empty instance
        }

        public AxisCalibration2DSendToSmcRequest(UserFile calibrationFile)
        {
            CalibrationFile = calibrationFile;
        }


        #region Serialization Properties
        #endregion

        /// <summary>
        /// Bounds a byte-array prefix by the remaining buffer. For example, with 50 bytes left, a
        /// prefix of 51 is rejected.
        /// </summary>
        private static Int32 readArrayLength(BinaryReader reader)
        {
            Int32 length = reader.ReadInt32();
            if (length > reader.BaseStream.Length - reader.BaseStream.Position)
            {
                throw new InvalidDataException("Array length exceeds the remaining buffer.");
            }
            return length;
        }

        /// <summary>
        /// Checks the routing key for subcode 4 before the version and the file fields.
        /// </summary>
        internal static AxisCalibration2DSendToSmcRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnObject = new AxisCalibration2DSendToSmcRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }


                // The path is read first, then the content, in the same order ToMessage writes
                // them.
                returnObject.CalibrationFile.RootedPath = SerializationHelper.CreateArray(readArrayLength(reader), () => new Byte());
                SerializationHelper.DeserializeArray(returnObject.CalibrationFile.RootedPath, () => reader.ReadByte());

                // The content's prefix is bounded by whatever remains after the path bytes.
                returnObject.CalibrationFile.Content = SerializationHelper.CreateArray(readArrayLength(reader), () => new Byte());
                SerializationHelper.DeserializeArray(returnObject.CalibrationFile.Content, () => reader.ReadByte());


                // Rejects any bytes beyond the content.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Both interface members parse the reply with
        /// AxisCalibration2DSendToSmcResponse.CreateFrom.
        /// </summary>
        AxisCalibration2DSendToSmcResponse IRequest<AxisCalibration2DSendToSmcResponse>.CreateResponse(ClientServer.Message message)
        {
            return AxisCalibration2DSendToSmcResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return AxisCalibration2DSendToSmcResponse.CreateFrom(message);
        }

        /// <summary>
        /// The buffer size comes from getMessageDataSize. Each array's length prefix is written
        /// before its bytes.
        /// </summary>
        ClientServer.Message IRequest.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
				
				
                // Each prefix must equal the byte count SerializeArray emits, or the position
                // check below fails.
                writer.Write(CalibrationFile.RootedPath_Length);
                SerializationHelper.SerializeArray(CalibrationFile.RootedPath, (serialize_value) => writer.Write(serialize_value));

                writer.Write(CalibrationFile.Content_Length);
                SerializationHelper.SerializeArray(CalibrationFile.Content, (serialize_value) => writer.Write(serialize_value));
				
                // Confirms that the computed size and the written bytes agree.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(
                routingKey: new ClientServer.RoutingKey(opcode: 8, subcode: 4, contextKey: contextKey),
                data: messageData);
        }

        /// <summary>
        /// For an empty path and 8 bytes of content: 4 + (4 + 0) + (4 + 8) = 20 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                sizeof(Int32)                               // version
                + sizeof(Int32) + CalibrationFile.RootedPath_Length   // CalibrationFile.RootedPath
                + sizeof(Int32) + CalibrationFile.Content_Length   // CalibrationFile.Content
                );
        }
    }

    /// <summary>
    /// Acknowledges the 2D send with a version-only payload.
    /// </summary>
    public sealed class AxisCalibration2DSendToSmcResponse :
        IResponse
    {
        internal static readonly Int32 RequestVersion = -979151111;

        public AxisCalibration2DSendToSmcResponse()
        {
            // Used by CreateFrom to create empty instance
        }


        #region Serialization Properties
        #endregion

        /// <summary>
        /// Accepts opcode 8, subcode 4 with exactly the 4-byte version.
        /// </summary>
        internal static AxisCalibration2DSendToSmcResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 4)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnObject = new AxisCalibration2DSendToSmcResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any bytes after the version fail here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Writes only the version under subcode 4.
        /// </summary>
        ClientServer.Message IResponse.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
				
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new ClientServer.Message(
                routingKey: new ClientServer.RoutingKey(opcode: 8, subcode: 4, contextKey: contextKey),
                data: messageData);
        }

        /// <summary>
        /// Always 4 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                sizeof(Int32)                               // version
                );
        }
    }

    /// <summary>
    /// Sends a calibration file along with its type. The type Int32 comes before the two
    /// length-prefixed byte arrays.
    /// </summary>
    public sealed class GalvoCalibrationSendToSmcRequest :
        IRequest<GalvoCalibrationSendToSmcResponse>
    {
        /// <summary>
        /// Shared with GalvoCalibrationSendToSmcResponse. It is compared before the calibration
        /// type is read.
        /// </summary>
        internal static readonly Int32 RequestVersion = -1013405974;

        /// <summary>
        /// Defaults to a fresh UserFile, which CreateFrom fills in place.
        /// </summary>
        public UserFile CalibrationFile { get; internal set; } = new UserFile();

        private GalvoCalibrationSendToSmcRequest()
        {
            // Used by CreateFrom to create empty instance
        }

        /// <summary>
        /// Both values are stored as given. The type is only converted to Int32 when ToMessage
        /// runs.
        /// </summary>
        public GalvoCalibrationSendToSmcRequest(GalvoCalibrationType calibrationType, UserFile calibrationFile)
        {
            CalibrationType = calibrationType;
            CalibrationFile = calibrationFile;
        }


        #region Serialization Properties
        /// <summary>
        /// Written as an Int32 right after the version, ahead of the file data.
        /// </summary>
        public GalvoCalibrationType CalibrationType
        {
            get;
            internal set;
        }

        #endregion

        /// <summary>
        /// Bounds a byte-array prefix by the remaining buffer. This works because each element is
        /// one byte.
        /// </summary>
        private static Int32 readArrayLength(BinaryReader reader)
        {
            Int32 length = reader.ReadInt32();
            if (length > reader.BaseStream.Length - reader.BaseStream.Position)
            {
                throw new InvalidDataException("Array length exceeds the remaining buffer.");
            }
            return length;
        }

        /// <summary>
        /// Checks the routing key for subcode 5, then reads the version, the type, the path and the
        /// content, in that order.
        /// </summary>
        internal static GalvoCalibrationSendToSmcRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 5)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnObject = new GalvoCalibrationSendToSmcRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // This is read before the arrays. Swapping the order here without also changing
                // ToMessage would make the type be read from a length prefix. The cast accepts any
                // Int32.
                returnObject.CalibrationType = (GalvoCalibrationType)reader.ReadInt32();


                // After the version and the type, 8 bytes have been consumed, so the path prefix
                // is checked against the bytes from offset 8 onward.
                returnObject.CalibrationFile.RootedPath = SerializationHelper.CreateArray(readArrayLength(reader), () => new Byte());
                SerializationHelper.DeserializeArray(returnObject.CalibrationFile.RootedPath, () => reader.ReadByte());

                returnObject.CalibrationFile.Content = SerializationHelper.CreateArray(readArrayLength(reader), () => new Byte());
                SerializationHelper.DeserializeArray(returnObject.CalibrationFile.Content, () => reader.ReadByte());


                // Rejects any bytes after the content.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Both interface members parse the reply with
        /// GalvoCalibrationSendToSmcResponse.CreateFrom.
        /// </summary>
        GalvoCalibrationSendToSmcResponse IRequest<GalvoCalibrationSendToSmcResponse>.CreateResponse(ClientServer.Message message)
        {
            return GalvoCalibrationSendToSmcResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return GalvoCalibrationSendToSmcResponse.CreateFrom(message);
        }

        /// <summary>
        /// Writes the version, the type, and then each array as a length followed by its bytes.
        /// </summary>
        ClientServer.Message IRequest.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
				
                // Cast to Int32 so that exactly 4 bytes are written, matching the sizeof(Int32)
                // counted in getMessageDataSize.
                writer.Write((Int32)CalibrationType);
				
                // The path prefix and its bytes follow the type, in the same order CreateFrom
                // reads them.
                writer.Write(CalibrationFile.RootedPath_Length);
                SerializationHelper.SerializeArray(CalibrationFile.RootedPath, (serialize_value) => writer.Write(serialize_value));

                writer.Write(CalibrationFile.Content_Length);
                SerializationHelper.SerializeArray(CalibrationFile.Content, (serialize_value) => writer.Write(serialize_value));
				
                // Confirms the buffer was filled exactly.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(
                routingKey: new ClientServer.RoutingKey(opcode: 8, subcode: 5, contextKey: contextKey),
                data: messageData);
        }

        /// <summary>
        /// With a 12-byte path and 200 bytes of content: 4 + 4 + (4 + 12) + (4 + 200) = 228 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                sizeof(Int32)                               // version
                + sizeof(Int32)			// CalibrationType
                + sizeof(Int32) + CalibrationFile.RootedPath_Length   // CalibrationFile.RootedPath
                + sizeof(Int32) + CalibrationFile.Content_Length   // CalibrationFile.Content
                );
        }
    }

    /// <summary>
    /// Acknowledges the galvo send with a version-only payload.
    /// </summary>
    public sealed class GalvoCalibrationSendToSmcResponse :
        IResponse
    {
        internal static readonly Int32 RequestVersion = -1013405974;

        public GalvoCalibrationSendToSmcResponse()
        {
            // Used by CreateFrom to create empty instance
        }


        #region Serialization Properties
        #endregion

        /// <summary>
        /// Accepts opcode 8, subcode 5 with exactly the 4-byte version.
        /// </summary>
        internal static GalvoCalibrationSendToSmcResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 5)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnObject = new GalvoCalibrationSendToSmcResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any bytes after the version fail here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Writes only the version under subcode 5.
        /// </summary>
        ClientServer.Message IResponse.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
				
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new ClientServer.Message(
                routingKey: new ClientServer.RoutingKey(opcode: 8, subcode: 5, contextKey: contextKey),
                data: messageData);
        }

        /// <summary>
        /// Always 4 bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                sizeof(Int32)                               // version
                );
        }
    }
    /// <summary>
    /// Loads binary data for a task. The payload is the version, the task index as a UInt32, the
    /// object file handle's UTF-8 bytes, then the data bytes, each array preceded by an Int32
    /// length.
    /// </summary>
    public sealed class TaskLoadBinaryRequest :
        IRequest<TaskLoadBinaryResponse>
    {
        /// <summary>
        /// Compared before the task index is read.
        /// </summary>
        internal static readonly Int32 RequestVersion = -67943641;

        /// <summary>
        /// Holds the handle as raw bytes, which is what goes on the wire. ObjectFileHandle_String
        /// converts to and from text.
        /// </summary>
        internal Byte[] ObjectFileHandle { get; set; } = new Byte[0];

        /// <summary>
        /// Defaults to empty, so an instance built by CreateFrom has a valid array before the read
        /// replaces it.
        /// </summary>
        public Byte[] Data { get; internal set; } = new Byte[0];

        private TaskLoadBinaryRequest()
        {
            // Used by CreateFrom to create empty instance
        }

        /// <summary>
        /// The handle is encoded to UTF-8 right away through the string setter. A null handle makes
        /// Encoding.UTF8.GetBytes throw ArgumentNullException. The data array is stored by
        /// reference.
        /// </summary>
        public TaskLoadBinaryRequest(UInt32 taskIndex, String objectFileHandle, Byte[] data)
        {
            TaskIndex = taskIndex;
            ObjectFileHandle_String = objectFileHandle;
            Data = data;
        }


        #region Serialization Properties
        /// <summary>
        /// Read and written as 4 bytes, matching sizeof(UInt32) in getMessageDataSize.
        /// </summary>
        public UInt32 TaskIndex
        {
            get;
            internal set;
        }

        /// <summary>
        /// Counts bytes, not characters, so the length prefix and the buffer size follow the
        /// encoded form.
        /// </summary>
        internal Int32 ObjectFileHandle_Length
        {
            get
            {
                return ObjectFileHandle.Length;
            }
        }

        /// <summary>
        /// Decodes on every get and encodes on every set. For example, "é" is one character but 2
        /// bytes, so ObjectFileHandle_Length is 2.
        /// </summary>
        public String ObjectFileHandle_String
        {
            get
            {
                return Encoding.UTF8.GetString(ObjectFileHandle);
            }
            internal set
            {
                ObjectFileHandle = Encoding.UTF8.GetBytes(value);
            }
        }

        /// <summary>
        /// Used for the length prefix and for the size, so both follow the current Data array.
        /// </summary>
        internal Int32 Data_Length
        {
            get
            {
                return Data.Length;
            }
        }

        #endregion

        /// <summary>
        /// Bounds a byte-array prefix by the remaining buffer, so the array is never sized beyond
        /// what the payload can supply.
        /// </summary>
        private static Int32 readArrayLength(BinaryReader reader)
        {
            Int32 length = reader.ReadInt32();
            if (length > reader.BaseStream.Length - reader.BaseStream.Position)
            {
                throw new InvalidDataException("Array length exceeds the remaining buffer.");
            }
            return length;
        }

        /// <summary>
        /// Checks the routing key for subcode 6, then reads the version, the task index, the handle
        /// bytes and the data bytes, in that order.
        /// </summary>
        internal static TaskLoadBinaryRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 6)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var returnObject = new TaskLoadBinaryRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // ReadUInt32 consumes the same 4 bytes that writer.Write(UInt32) produced in
                // ToMessage.
                returnObject.TaskIndex = reader.ReadUInt32();

                // The handle bytes are taken as they are, with no UTF-8 check here. Invalid
                // sequences only matter when ObjectFileHandle_String is read, where Encoding.UTF8
                // substitutes replacement characters.
                returnObject.ObjectFileHandle = SerializationHelper.CreateArray(readArrayLength(reader), () => new Byte());
                SerializationHelper.DeserializeArray(returnObject.ObjectFileHandle, () => reader.ReadByte());

                // The data prefix is bounded by the bytes left after the handle.
                returnObject.Data = SerializationHelper.CreateArray(readArrayLength(reader), () => new Byte());
                SerializationHelper.DeserializeArray(returnObject.Data, () => reader.ReadByte());


                // Rejects any bytes after the data.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Both interface members parse the reply with TaskLoadBinaryResponse.CreateFrom.
        /// </summary>
        TaskLoadBinaryResponse IRequest<TaskLoadBinaryResponse>.CreateResponse(ClientServer.Message message)
        {
            return TaskLoadBinaryResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return TaskLoadBinaryResponse.CreateFrom(message);
        }

        /// <summary>
        /// Serializes the raw handle bytes, not the string, so the result matches the length
        /// counted from ObjectFileHandle.
        /// </summary>
        ClientServer.Message IRequest.ToMessage(Int32 contextKey)
        {
            Byte[] messageData = new Byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
				
                // Uses the UInt32 overload, which writes 4 bytes.
                writer.Write(TaskIndex);
				
                // The prefix is the byte count of the encoded handle, so it agrees with the bytes
                // SerializeArray writes next.
                writer.Write(ObjectFileHandle_Length);
                SerializationHelper.SerializeArray(ObjectFileHandle, (serialize_value) => writer.Write(serialize_value));

                writer.Write(Data_Length);
                SerializationHelper.SerializeArray(Data, (serialize_value) => writer.Write(serialize_value));
				
                // Confirms the computed size and the written bytes agree.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(
                routingKey: new ClientServer.RoutingKey(opcode: 8, subcode: 6, contextKey: contextKey),
                data: messageData);
        }

        /// <summary>
        /// With the handle "abc" (3 bytes) and 16 data bytes: 4 + 4 + (4 + 3) + (4 + 16) = 35
        /// bytes.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            return unchecked(
                sizeof(Int32)                               // version
                + sizeof(UInt32)			// TaskIndex
                + sizeof(Int32) + ObjectFileHandle_Length   // ObjectFileHandle
                + sizeof(Int32) + Data_Length   // Data
                );
        }
    }
}
