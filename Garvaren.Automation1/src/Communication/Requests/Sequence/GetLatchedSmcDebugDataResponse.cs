/*
 * Converts a latched SMC debug snapshot between an SmcDebugData object and the flat byte payload
 * of a Sequence message, in both directions. CreateFrom checks the message's routing key and the
 * version word that leads the payload, then reads every field in a fixed order into the data
 * object of a fresh instance. ToMessage asks getMessageDataSize for the exact byte count, writes
 * the same fields in the same order behind the same version word, and wraps the bytes in a message
 * with a matching routing key. The three methods share one wire layout, so any field that is
 * added, removed, reordered or resized must be changed in all three at once. If they disagree, the
 * end-of-buffer checks in CreateFrom or ToMessage throw.
 */
using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    /// <summary>
    /// Represents the response from the Controller with latched debug data.
    /// </summary>
    public sealed class GetLatchedSmcDebugDataResponse : IResponse
    {
        /// <summary>
        /// Parameterless and private, so only CreateFrom in this class uses it. It leaves
        /// LatchedDebugData at its initializer value, and CreateFrom then fills that object field
        /// by field rather than building a separate one.
        /// </summary>
        private GetLatchedSmcDebugDataResponse()
        {
        }

        /// <summary>
        /// Creates a new instance of an GetLatchedSmcDebugDataResponse class using the specified input.
        /// </summary>
        /// <param name="latchedDebugData">The latched debug data returned by the Controller.</param>
        public GetLatchedSmcDebugDataResponse(SmcDebugData latchedDebugData)
        {
            // Stores the given object as the payload to send, with no null check or validation.
            // ToMessage and getMessageDataSize later read every nested member and array length of
            // it, so it must be fully populated before the response is turned into a message.
            this.LatchedDebugData = latchedDebugData;
        }

        /// <summary>
        /// Gets the latched debug data returned by the Controller.
        /// </summary>
        public SmcDebugData LatchedDebugData { get; internal set; } = new SmcDebugData();

        /// <summary>
        /// Written as the first Int32 of every payload by ToMessage and compared first by
        /// CreateFrom. A payload whose leading word differs is refused before any field is read.
        /// Because of this, the value and the field layout below travel together.
        /// </summary>
        internal static readonly int RequestVersion = 143887825;
        /// <summary>
        /// Rebuilds a response from a received message. It throws on a null message, a wrong opcode
        /// or subcode, a version word mismatch, or a payload with bytes left over after the last
        /// field. A payload that ends early makes a BinaryReader call throw EndOfStreamException
        /// partway through, so no partly filled response is ever returned.
        /// </summary>
        internal static GetLatchedSmcDebugDataResponse CreateFrom(Message message)
        {
            // Basic validation on parameters.
            if (message == null)
            {
                // Checked first because every later step dereferences the message, its routing key
                // and its Data.
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            // Opcode and subcode are both checked before Data is touched, so a message meant for
            // another request is never parsed with this layout.
            if (message.RoutingKey.Opcode != (int)Opcode.Sequence)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            // Only the GetLatchedSmcDebugData subcode of the Sequence opcode is accepted.
            // ToMessage stamps exactly this pair, so its own output passes both checks.
            if (message.RoutingKey.Subcode != (int)SequenceSubcode.GetLatchedSmcDebugData)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // The private constructor is used so that the property initializer supplies the
            // SmcDebugData instance that the reads below fill in place.
            var response = new GetLatchedSmcDebugDataResponse();
            // The MemoryStream wraps message.Data directly, and its Position is compared with
            // Data.Length at the end. BinaryReader reads every multi-byte value little-endian,
            // which matches BinaryWriter in ToMessage.
            using (var stream = new MemoryStream(message.Data))
            using (var reader = new BinaryReader(stream))
            {
                // The version word is consumed before any data field. On a mismatch no field is
                // read and the exception propagates out of the using blocks, which still dispose
                // the reader and stream.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // The four version parts are four consecutive Int32 values, 16 bytes in all, in
                // the order Major, Minor, Patch, Build.
                response.LatchedDebugData.SmcVersion.Major = reader.ReadInt32();
                response.LatchedDebugData.SmcVersion.Minor = reader.ReadInt32();
                response.LatchedDebugData.SmcVersion.Patch = reader.ReadInt32();
                response.LatchedDebugData.SmcVersion.Build = reader.ReadInt32();
                // Booleans travel as one byte. Zero reads as false and any other value reads as
                // true, so 1 and 255 both give true, while ToMessage always writes 255 for true.
                if (reader.ReadByte() == 0)
                {
                    response.LatchedDebugData.IsSmcRunning = false;
                }
                else
                {
                    response.LatchedDebugData.IsSmcRunning = true;
                }
                // An error record on the wire is ErrorId, then IntegerToken0, then a
                // length-prefixed run of StringToken0 bytes. The same three-part shape is used for
                // each warning and for SmcInternalError.
                response.LatchedDebugData.ControllerInitializationError.ErrorId = reader.ReadInt32();
                response.LatchedDebugData.ControllerInitializationError.IntegerToken0 = reader.ReadInt32();
                // Each variable-length array is sent as a 4-byte signed count followed by that
                // many elements. The array is sized from the count first and then filled in place.
                // A count larger than the remaining bytes is refused before anything is allocated.
                response.LatchedDebugData.ControllerInitializationError.StringToken0 = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                // The second argument passed to ReadArrayLength follows the element's byte width
                // for primitive arrays: 1 for byte, 2 for UInt16, 4 for 32-bit values and 8 for
                // double. Record arrays such as the warnings, ports, stopwatches and drive infos
                // pass 1.
                SerializationHelper.DeserializeArray(response.LatchedDebugData.ControllerInitializationError.StringToken0, () => reader.ReadByte());
                // The warning count comes first, then that many records in sequence. Each record
                // takes at least 12 bytes, plus one byte per StringToken0 character.
                response.LatchedDebugData.ControllerInitializationWarnings = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => new RequestException());
                // The loop runs to the _Length property of the array just created, not to a
                // separately kept count, so each record's fields are read exactly once, in index
                // order.
                for (int i = 0; i < response.LatchedDebugData.ControllerInitializationWarnings_Length; i++)
                {
                    response.LatchedDebugData.ControllerInitializationWarnings[i].ErrorId = reader.ReadInt32();
                    response.LatchedDebugData.ControllerInitializationWarnings[i].IntegerToken0 = reader.ReadInt32();
                    response.LatchedDebugData.ControllerInitializationWarnings[i].StringToken0 = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                    SerializationHelper.DeserializeArray(response.LatchedDebugData.ControllerInitializationWarnings[i].StringToken0, () => reader.ReadByte());
                }

                // SmcResetState is a signed Int32 sitting between the warnings and the server
                // communication block.
                response.LatchedDebugData.SmcResetState = reader.ReadInt32();
                // This uint array is the first field of the ServerCommunicationErrors group. Its
                // 4-byte count is followed by 4 bytes per element.
                response.LatchedDebugData.ServerCommunicationErrors.NumberOfRecordsReceived = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.ServerCommunicationErrors.NumberOfRecordsReceived, () => reader.ReadUInt32());
                // SmcInternalError uses the same error-record shape as
                // ControllerInitializationError, nested inside the server communication group.
                response.LatchedDebugData.ServerCommunicationErrors.SmcInternalError.ErrorId = reader.ReadInt32();
                response.LatchedDebugData.ServerCommunicationErrors.SmcInternalError.IntegerToken0 = reader.ReadInt32();
                response.LatchedDebugData.ServerCommunicationErrors.SmcInternalError.StringToken0 = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.ServerCommunicationErrors.SmcInternalError.StringToken0, () => reader.ReadByte());
                response.LatchedDebugData.ServerCommunicationErrors.AxisThatTrippedWatchdog = reader.ReadUInt32();
                // TimeMsecSmcWatchdog is an 8-byte unsigned value, and so is PollLoopHits below.
                // Every other scalar in this group is a 4-byte uint, so these two widths must stay
                // matched in getMessageDataSize.
                response.LatchedDebugData.ServerCommunicationErrors.TimeMsecSmcWatchdog = reader.ReadUInt64();
                response.LatchedDebugData.ServerCommunicationErrors.RealTimeErrors = reader.ReadUInt32();
                response.LatchedDebugData.ServerCommunicationErrors.TxEventTimeouts = reader.ReadUInt32();
                response.LatchedDebugData.ServerCommunicationErrors.PollLoopHits = reader.ReadUInt64();
                // The four poll-loop bounds are read as uint values in the order Max, Min,
                // DeltaMax, DeltaMin, and ToMessage writes them in the same order.
                response.LatchedDebugData.ServerCommunicationErrors.PollLoopMax = reader.ReadUInt32();
                response.LatchedDebugData.ServerCommunicationErrors.PollLoopMin = reader.ReadUInt32();
                response.LatchedDebugData.ServerCommunicationErrors.PollLoopDeltaMax = reader.ReadUInt32();
                response.LatchedDebugData.ServerCommunicationErrors.PollLoopDeltaMin = reader.ReadUInt32();
                // Three length-prefixed uint arrays follow one after another: delayed commands,
                // lost commands and transition offset errors.
                response.LatchedDebugData.ServerCommunicationErrors.DriveCommandsDelayed = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.ServerCommunicationErrors.DriveCommandsDelayed, () => reader.ReadUInt32());
                response.LatchedDebugData.ServerCommunicationErrors.DriveCommandsLost = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.ServerCommunicationErrors.DriveCommandsLost, () => reader.ReadUInt32());
                response.LatchedDebugData.ServerCommunicationErrors.TransitionOffsetErrors = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.ServerCommunicationErrors.TransitionOffsetErrors, () => reader.ReadUInt32());
                // Scalar counters and length-prefixed arrays alternate here, so a misplaced read
                // would shift every later field.
                response.LatchedDebugData.ServerCommunicationErrors.InterruptExceptions = reader.ReadUInt32();
                response.LatchedDebugData.ServerCommunicationErrors.LibraryExceptions = reader.ReadUInt32();
                response.LatchedDebugData.ServerCommunicationErrors.TaskExceptions = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.ServerCommunicationErrors.TaskExceptions, () => reader.ReadUInt32());
                response.LatchedDebugData.ServerCommunicationErrors.LibraryStarvations = reader.ReadUInt32();
                response.LatchedDebugData.ServerCommunicationErrors.TaskStarvations = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.ServerCommunicationErrors.TaskStarvations, () => reader.ReadUInt32());
                response.LatchedDebugData.ServerCommunicationErrors.TxSignalsMissed = reader.ReadUInt32();
                response.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchMaskLive = reader.ReadUInt32();
                // The second boolean byte in the layout, for DriveLatencyMismatchLatch.Latched. It
                // follows the same zero-is-false rule as IsSmcRunning.
                if (reader.ReadByte() == 0)
                {
                    response.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.Latched = false;
                }
                else
                {
                    response.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.Latched = true;
                }
                // The latch record continues with an 8-byte time, an Int32 axis, and then three
                // arrays.
                response.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TimeMilliseconds = reader.ReadUInt64();
                response.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.Axis = reader.ReadInt32();
                // MismatchValue holds signed Int32 values, unlike the unsigned arrays around it.
                // TickCounterEcho is read byte by byte, and NumberOfRecordsRecieved holds uint
                // values.
                response.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.MismatchValue = SerializationHelper.CreateArray<int>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.MismatchValue, () => reader.ReadInt32());
                response.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TickCounterEcho = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TickCounterEcho, () => reader.ReadByte());
                response.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.NumberOfRecordsRecieved = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.NumberOfRecordsRecieved, () => reader.ReadUInt32());
                // The two memory totals are uint values that close the server communication
                // section and come before the node tables.
                response.LatchedDebugData.DynamicMemoryAllocatedBytes = reader.ReadUInt32();
                response.LatchedDebugData.SharedMemoryAllocatedBytes = reader.ReadUInt32();
                // Four UInt16 node tables follow in order: ids, channels, backplane slots and
                // channel counts. Each is a 4-byte count followed by 2 bytes per element.
                response.LatchedDebugData.NodeIds = SerializationHelper.CreateArray<UInt16>(SerializationHelper.ReadArrayLength(reader, 2), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.NodeIds, () => reader.ReadUInt16());
                response.LatchedDebugData.NodeChannels = SerializationHelper.CreateArray<UInt16>(SerializationHelper.ReadArrayLength(reader, 2), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.NodeChannels, () => reader.ReadUInt16());
                response.LatchedDebugData.NodeBackplaneSlots = SerializationHelper.CreateArray<UInt16>(SerializationHelper.ReadArrayLength(reader, 2), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.NodeBackplaneSlots, () => reader.ReadUInt16());
                response.LatchedDebugData.NodeNumberOfChannels = SerializationHelper.CreateArray<UInt16>(SerializationHelper.ReadArrayLength(reader, 2), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.NodeNumberOfChannels, () => reader.ReadUInt16());
                // FinalJobNumbers and FinalUnitNumbers are uint arrays with 4-byte elements.
                response.LatchedDebugData.FinalJobNumbers = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.FinalJobNumbers, () => reader.ReadUInt32());
                response.LatchedDebugData.FinalUnitNumbers = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.FinalUnitNumbers, () => reader.ReadUInt32());
                // InterruptMode is unsigned, while CommunicationType is a signed Int32. Both are 4
                // bytes wide.
                response.LatchedDebugData.InterruptMode = reader.ReadUInt32();
                response.LatchedDebugData.CommunicationType = reader.ReadInt32();
                // Three 8-byte doubles in the order Min, Avg, Max, which differs from the Max, Min
                // order used by the latency fields below.
                response.LatchedDebugData.EstimatedProcessorUsageMin = reader.ReadDouble();
                response.LatchedDebugData.EstimatedProcessorUsageAvg = reader.ReadDouble();
                response.LatchedDebugData.EstimatedProcessorUsageMax = reader.ReadDouble();
                // Each per-node uint array in HyperWireStatus is followed directly by its own uint
                // total. The order is array, total, array, total, array, total.
                response.LatchedDebugData.HyperWireStatus.NumCrcErrorsPerNode = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.HyperWireStatus.NumCrcErrorsPerNode, () => reader.ReadUInt32());
                response.LatchedDebugData.HyperWireStatus.NumCrcErrorsTotal = reader.ReadUInt32();
                response.LatchedDebugData.HyperWireStatus.NumMsecEchoErrorsPerNode = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.HyperWireStatus.NumMsecEchoErrorsPerNode, () => reader.ReadUInt32());
                response.LatchedDebugData.HyperWireStatus.NumMsecEchoErrorsTotal = reader.ReadUInt32();
                response.LatchedDebugData.HyperWireStatus.NumRxSegmentNumberErrorsPerNode = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.HyperWireStatus.NumRxSegmentNumberErrorsPerNode, () => reader.ReadUInt32());
                response.LatchedDebugData.HyperWireStatus.NumRxSegmentNumberErrorsTotal = reader.ReadUInt32();
                // Fifteen doubles, 120 bytes in all. They form five groups of value, Max and Min,
                // in the order DMA read completion, DMA request, DMA write completion, MSI
                // completion, MSI servicing.
                response.LatchedDebugData.HyperWireStatus.DmaReadCompletionLatency = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.DmaReadCompletionLatencyMax = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.DmaReadCompletionLatencyMin = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.DmaRequestLatency = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.DmaRequestLatencyMax = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.DmaRequestLatencyMin = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.DmaWriteCompletionLatency = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.DmaWriteCompletionLatencyMax = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.DmaWriteCompletionLatencyMin = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.MsiCompletionLatency = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.MsiCompletionLatencyMax = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.MsiCompletionLatencyMin = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.MsiServicingLatency = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.MsiServicingLatencyMax = reader.ReadDouble();
                response.LatchedDebugData.HyperWireStatus.MsiServicingLatencyMin = reader.ReadDouble();
                // Port records are fixed size: 17 Int16 fields, 34 bytes per port, after the
                // 4-byte count.
                response.LatchedDebugData.HyperWireStatus.Port = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => new ProtocolHyperWirePortStatus());
                for (int i = 0; i < response.LatchedDebugData.HyperWireStatus.Port_Length; i++)
                {
                    // Field order inside a port record is fixed. The write loop in ToMessage lists
                    // the same seventeen fields in this order.
                    response.LatchedDebugData.HyperWireStatus.Port[i].AsyncCommErrorsCrc1 = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].AsyncCommErrorsCrc2 = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].AsyncCommErrorsIdle = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].AsyncCommErrorsHeader = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].IsochCommErrorsCrc = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].IsochCommErrorsIdle = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].IsochCommErrorsHeader = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].TransceiverErrorRxAlignmentLost = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].TransceiverErrorRxBuffer = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].TransceiverErrorRxDisparity = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].TransceiverErrorRxNotInTable = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].TransceiverErrorRxRealigned = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].TransceiverErrorTxBuffer = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].TransceiverIdleSequenceDetected = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].NetworkResetCause = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].NetworkResetCauseDuringIsoch = reader.ReadInt16();
                    response.LatchedDebugData.HyperWireStatus.Port[i].NetworkResetStatus = reader.ReadInt16();
                }

                // Each stopwatch is four Int32 values, 16 bytes, read in the order Max, Min,
                // Average, Last.
                response.LatchedDebugData.Stopwatches = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => new StopwatchValues());
                for (int i = 0; i < response.LatchedDebugData.Stopwatches_Length; i++)
                {
                    response.LatchedDebugData.Stopwatches[i].Max = reader.ReadInt32();
                    response.LatchedDebugData.Stopwatches[i].Min = reader.ReadInt32();
                    response.LatchedDebugData.Stopwatches[i].Average = reader.ReadInt32();
                    response.LatchedDebugData.Stopwatches[i].Last = reader.ReadInt32();
                }

                // TaskErrorIds and AxisFaults are uint arrays. DriveAssert is a byte array, with
                // one byte per element.
                response.LatchedDebugData.TaskErrorIds = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.TaskErrorIds, () => reader.ReadUInt32());
                response.LatchedDebugData.AxisFaults = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.AxisFaults, () => reader.ReadUInt32());
                response.LatchedDebugData.DriveAssert = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.DriveAssert, () => reader.ReadByte());
                // PeakCurrents is the only double array in the layout, so its width argument and
                // per-element size are 8.
                response.LatchedDebugData.PeakCurrents = SerializationHelper.CreateArray<double>(SerializationHelper.ReadArrayLength(reader, 8), () => 0d);
                SerializationHelper.DeserializeArray(response.LatchedDebugData.PeakCurrents, () => reader.ReadDouble());
                // AliveAxesMask is a uint scalar that separates PeakCurrents from the DriveInfos
                // records.
                response.LatchedDebugData.AliveAxesMask = reader.ReadUInt32();
                // Each drive info record is twelve 4-byte fields, 48 bytes per drive. AxisMask is
                // unsigned and the other eleven are signed Int32.
                response.LatchedDebugData.DriveInfos = SerializationHelper.CreateArray(SerializationHelper.ReadArrayLength(reader, 1), () => new ProtocolDriveInfo());
                for (int i = 0; i < response.LatchedDebugData.DriveInfos_Length; i++)
                {
                    response.LatchedDebugData.DriveInfos[i].AxisMask = reader.ReadUInt32();
                    response.LatchedDebugData.DriveInfos[i].ChannelNumber = reader.ReadInt32();
                    response.LatchedDebugData.DriveInfos[i].HardwareType = reader.ReadInt32();
                    response.LatchedDebugData.DriveInfos[i].NodeId = reader.ReadInt32();
                    response.LatchedDebugData.DriveInfos[i].NumberOfAxes = reader.ReadInt32();
                    response.LatchedDebugData.DriveInfos[i].VersionMajor = reader.ReadInt32();
                    response.LatchedDebugData.DriveInfos[i].VersionMinor = reader.ReadInt32();
                    response.LatchedDebugData.DriveInfos[i].VersionPatch = reader.ReadInt32();
                    response.LatchedDebugData.DriveInfos[i].VersionBuild = reader.ReadInt32();
                    response.LatchedDebugData.DriveInfos[i].BackplaneSlot = reader.ReadInt32();
                    response.LatchedDebugData.DriveInfos[i].NumberOfChannels = reader.ReadInt32();
                    response.LatchedDebugData.DriveInfos[i].PortNumber = reader.ReadInt32();
                }

                // The two supported-count Int32 values are the last fields of the payload.
                response.LatchedDebugData.NumberOfSupportedAxes = reader.ReadInt32();
                response.LatchedDebugData.NumberOfSupportedTasks = reader.ReadInt32();
                // After the last field, the position must sit exactly at the end of Data. Trailing
                // bytes fail here, while too few bytes would already have thrown from a read. For
                // example, a 420-byte payload that decodes as the 414-byte minimum layout is
                // rejected here.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            // Returned only after the whole buffer has been consumed. Every exception path above
            // leaves the caller without a response object.
            return response;
        }

        /// <summary>
        /// Creates a message representation of the response.
        /// </summary>
        /// <param name="contextKey">The context key of the message.</param>
        /// <returns>The message for this response.</returns>
        Message IResponse.ToMessage(int contextKey)
        {
            // The array is allocated at its final size. A MemoryStream over a caller-supplied
            // array cannot grow, so writing past its end throws NotSupportedException rather than
            // extending the buffer.
            var messageData = new byte[getMessageDataSize()];
            using (var stream = new MemoryStream(messageData))
            using (var writer = new BinaryWriter(stream))
            {
                // The version word goes first, matching the first check in CreateFrom.
                writer.Write(RequestVersion);
                writer.Write(this.LatchedDebugData.SmcVersion.Major);
                writer.Write(this.LatchedDebugData.SmcVersion.Minor);
                writer.Write(this.LatchedDebugData.SmcVersion.Patch);
                writer.Write(this.LatchedDebugData.SmcVersion.Build);
                // True is written as 255 and false as 0. CreateFrom treats any nonzero byte as
                // true, so the value round-trips.
                if (this.LatchedDebugData.IsSmcRunning == false)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                writer.Write(this.LatchedDebugData.ControllerInitializationError.ErrorId);
                writer.Write(this.LatchedDebugData.ControllerInitializationError.IntegerToken0);
                // Each array is sent as its _Length as an Int32, followed by its elements via
                // SerializeArray. The prefix and the element count written must agree, or
                // CreateFrom will split the following fields at the wrong place.
                writer.Write(this.LatchedDebugData.ControllerInitializationError.StringToken0_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.ControllerInitializationError.StringToken0, serialize_value => writer.Write(serialize_value));
                // The warning count is written before the records. Each record repeats the
                // ErrorId, IntegerToken0 and length-prefixed string shape in the same order that
                // CreateFrom reads.
                writer.Write(this.LatchedDebugData.ControllerInitializationWarnings_Length);
                for (int i = 0; i < this.LatchedDebugData.ControllerInitializationWarnings_Length; i++)
                {
                    writer.Write(this.LatchedDebugData.ControllerInitializationWarnings[i].ErrorId);
                    writer.Write(this.LatchedDebugData.ControllerInitializationWarnings[i].IntegerToken0);
                    writer.Write(this.LatchedDebugData.ControllerInitializationWarnings[i].StringToken0_Length);
                    SerializationHelper.SerializeArray(this.LatchedDebugData.ControllerInitializationWarnings[i].StringToken0, serialize_value => writer.Write(serialize_value));
                }

                // From here on, every write matches a read in CreateFrom at the same position and
                // with the same C# type. BinaryWriter picks the byte width from the static type of
                // each argument, so changing a property's type changes the wire width.
                writer.Write(this.LatchedDebugData.SmcResetState);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.NumberOfRecordsReceived_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.ServerCommunicationErrors.NumberOfRecordsReceived, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.SmcInternalError.ErrorId);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.SmcInternalError.IntegerToken0);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.SmcInternalError.StringToken0_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.ServerCommunicationErrors.SmcInternalError.StringToken0, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.AxisThatTrippedWatchdog);
                // TimeMsecSmcWatchdog and PollLoopHits are written as 8 bytes because of their
                // unsigned 64-bit type. getMessageDataSize counts 8 for each of them.
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.TimeMsecSmcWatchdog);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.RealTimeErrors);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.TxEventTimeouts);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.PollLoopHits);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.PollLoopMax);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.PollLoopMin);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.PollLoopDeltaMax);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.PollLoopDeltaMin);
                // Three consecutive length-prefixed arrays, in the same order CreateFrom reads
                // them.
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.DriveCommandsDelayed_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.ServerCommunicationErrors.DriveCommandsDelayed, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.DriveCommandsLost_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.ServerCommunicationErrors.DriveCommandsLost, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.TransitionOffsetErrors_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.ServerCommunicationErrors.TransitionOffsetErrors, serialize_value => writer.Write(serialize_value));
                // InterruptExceptions and LibraryExceptions are plain uint scalars placed between
                // the TransitionOffsetErrors and TaskExceptions arrays.
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.InterruptExceptions);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.LibraryExceptions);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.TaskExceptions_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.ServerCommunicationErrors.TaskExceptions, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.LibraryStarvations);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.TaskStarvations_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.ServerCommunicationErrors.TaskStarvations, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.TxSignalsMissed);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchMaskLive);
                // The latch boolean uses the same 0 or 255 byte encoding as IsSmcRunning.
                if (this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.Latched == false)
                {
                    writer.Write((byte)0);
                }
                else
                {
                    writer.Write((byte)255);
                }
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TimeMilliseconds);
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.Axis);
                // MismatchValue is written as signed Int32 values, TickCounterEcho as single
                // bytes, and NumberOfRecordsRecieved as uint values. Each one is preceded by its
                // own 4-byte count.
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.MismatchValue_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.MismatchValue, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TickCounterEcho_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TickCounterEcho, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.NumberOfRecordsRecieved_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.NumberOfRecordsRecieved, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.DynamicMemoryAllocatedBytes);
                writer.Write(this.LatchedDebugData.SharedMemoryAllocatedBytes);
                // The four node tables are written as UInt16 elements, 2 bytes each, each preceded
                // by a 4-byte count.
                writer.Write(this.LatchedDebugData.NodeIds_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.NodeIds, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.NodeChannels_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.NodeChannels, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.NodeBackplaneSlots_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.NodeBackplaneSlots, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.NodeNumberOfChannels_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.NodeNumberOfChannels, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.FinalJobNumbers_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.FinalJobNumbers, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.FinalUnitNumbers_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.FinalUnitNumbers, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.InterruptMode);
                writer.Write(this.LatchedDebugData.CommunicationType);
                // The order Min, Avg, Max here must match the read order in CreateFrom, because
                // all three are doubles and a swap would not be detected.
                writer.Write(this.LatchedDebugData.EstimatedProcessorUsageMin);
                writer.Write(this.LatchedDebugData.EstimatedProcessorUsageAvg);
                writer.Write(this.LatchedDebugData.EstimatedProcessorUsageMax);
                // Each per-node array is followed by its total, in the same array, total pattern
                // that CreateFrom expects.
                writer.Write(this.LatchedDebugData.HyperWireStatus.NumCrcErrorsPerNode_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.HyperWireStatus.NumCrcErrorsPerNode, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.HyperWireStatus.NumCrcErrorsTotal);
                writer.Write(this.LatchedDebugData.HyperWireStatus.NumMsecEchoErrorsPerNode_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.HyperWireStatus.NumMsecEchoErrorsPerNode, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.HyperWireStatus.NumMsecEchoErrorsTotal);
                writer.Write(this.LatchedDebugData.HyperWireStatus.NumRxSegmentNumberErrorsPerNode_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.HyperWireStatus.NumRxSegmentNumberErrorsPerNode, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.HyperWireStatus.NumRxSegmentNumberErrorsTotal);
                // Fifteen latency doubles in fixed order. A swap between same-typed fields would
                // pass both length checks silently.
                writer.Write(this.LatchedDebugData.HyperWireStatus.DmaReadCompletionLatency);
                writer.Write(this.LatchedDebugData.HyperWireStatus.DmaReadCompletionLatencyMax);
                writer.Write(this.LatchedDebugData.HyperWireStatus.DmaReadCompletionLatencyMin);
                writer.Write(this.LatchedDebugData.HyperWireStatus.DmaRequestLatency);
                writer.Write(this.LatchedDebugData.HyperWireStatus.DmaRequestLatencyMax);
                writer.Write(this.LatchedDebugData.HyperWireStatus.DmaRequestLatencyMin);
                writer.Write(this.LatchedDebugData.HyperWireStatus.DmaWriteCompletionLatency);
                writer.Write(this.LatchedDebugData.HyperWireStatus.DmaWriteCompletionLatencyMax);
                writer.Write(this.LatchedDebugData.HyperWireStatus.DmaWriteCompletionLatencyMin);
                writer.Write(this.LatchedDebugData.HyperWireStatus.MsiCompletionLatency);
                writer.Write(this.LatchedDebugData.HyperWireStatus.MsiCompletionLatencyMax);
                writer.Write(this.LatchedDebugData.HyperWireStatus.MsiCompletionLatencyMin);
                writer.Write(this.LatchedDebugData.HyperWireStatus.MsiServicingLatency);
                writer.Write(this.LatchedDebugData.HyperWireStatus.MsiServicingLatencyMax);
                writer.Write(this.LatchedDebugData.HyperWireStatus.MsiServicingLatencyMin);
                // The port count comes first, then 34 bytes per port from the loop below.
                writer.Write(this.LatchedDebugData.HyperWireStatus.Port_Length);
                for (int i = 0; i < this.LatchedDebugData.HyperWireStatus.Port_Length; i++)
                {
                    // The seventeen Int16 writes follow the same field order as the read loop in
                    // CreateFrom.
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].AsyncCommErrorsCrc1);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].AsyncCommErrorsCrc2);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].AsyncCommErrorsIdle);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].AsyncCommErrorsHeader);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].IsochCommErrorsCrc);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].IsochCommErrorsIdle);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].IsochCommErrorsHeader);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].TransceiverErrorRxAlignmentLost);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].TransceiverErrorRxBuffer);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].TransceiverErrorRxDisparity);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].TransceiverErrorRxNotInTable);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].TransceiverErrorRxRealigned);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].TransceiverErrorTxBuffer);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].TransceiverIdleSequenceDetected);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].NetworkResetCause);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].NetworkResetCauseDuringIsoch);
                    writer.Write(this.LatchedDebugData.HyperWireStatus.Port[i].NetworkResetStatus);
                }

                // The stopwatch count is followed by 16 bytes per stopwatch, in the order Max,
                // Min, Average, Last.
                writer.Write(this.LatchedDebugData.Stopwatches_Length);
                for (int i = 0; i < this.LatchedDebugData.Stopwatches_Length; i++)
                {
                    writer.Write(this.LatchedDebugData.Stopwatches[i].Max);
                    writer.Write(this.LatchedDebugData.Stopwatches[i].Min);
                    writer.Write(this.LatchedDebugData.Stopwatches[i].Average);
                    writer.Write(this.LatchedDebugData.Stopwatches[i].Last);
                }

                // Four length-prefixed arrays follow, with element widths of 4, 4, 1 and 8 bytes
                // respectively.
                writer.Write(this.LatchedDebugData.TaskErrorIds_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.TaskErrorIds, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.AxisFaults_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.AxisFaults, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.DriveAssert_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.DriveAssert, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.PeakCurrents_Length);
                SerializationHelper.SerializeArray(this.LatchedDebugData.PeakCurrents, serialize_value => writer.Write(serialize_value));
                writer.Write(this.LatchedDebugData.AliveAxesMask);
                // The drive info count comes first, then twelve 4-byte fields per drive.
                writer.Write(this.LatchedDebugData.DriveInfos_Length);
                for (int i = 0; i < this.LatchedDebugData.DriveInfos_Length; i++)
                {
                    writer.Write(this.LatchedDebugData.DriveInfos[i].AxisMask);
                    writer.Write(this.LatchedDebugData.DriveInfos[i].ChannelNumber);
                    writer.Write(this.LatchedDebugData.DriveInfos[i].HardwareType);
                    writer.Write(this.LatchedDebugData.DriveInfos[i].NodeId);
                    writer.Write(this.LatchedDebugData.DriveInfos[i].NumberOfAxes);
                    writer.Write(this.LatchedDebugData.DriveInfos[i].VersionMajor);
                    writer.Write(this.LatchedDebugData.DriveInfos[i].VersionMinor);
                    writer.Write(this.LatchedDebugData.DriveInfos[i].VersionPatch);
                    writer.Write(this.LatchedDebugData.DriveInfos[i].VersionBuild);
                    writer.Write(this.LatchedDebugData.DriveInfos[i].BackplaneSlot);
                    writer.Write(this.LatchedDebugData.DriveInfos[i].NumberOfChannels);
                    writer.Write(this.LatchedDebugData.DriveInfos[i].PortNumber);
                }

                // The final two Int32 values close the payload, matching the last reads in
                // CreateFrom.
                writer.Write(this.LatchedDebugData.NumberOfSupportedAxes);
                writer.Write(this.LatchedDebugData.NumberOfSupportedTasks);
                // This catches getMessageDataSize counting more bytes than were written. In that
                // case the tail of messageData would be left as zeros, and this check throws
                // instead of sending it.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing key uses the same opcode and subcode that CreateFrom requires, and
            // contextKey is passed through unchanged.
            return new Message(new RoutingKey((int)Opcode.Sequence, (int)SequenceSubcode.GetLatchedSmcDebugData, contextKey), messageData);
        }
        /// <summary>
        /// Computes the exact payload length by adding, in write order, each fixed field's width
        /// plus each array's _Length times its element width. With every array and record list
        /// empty the total is 414 bytes. Adding one warning with a 5-byte string makes it 414 + 4 +
        /// 4 + 4 + 5 = 431.
        /// </summary>
        private int getMessageDataSize()
        {
            // 4 bytes for the version word, then 16 bytes for the four SmcVersion parts.
            int size = 4;
            size += 4;
            size += 4;
            size += 4;
            size += 4;
            // 1 byte for IsSmcRunning, then 12 bytes for the error record's ErrorId, IntegerToken0
            // and string length prefix.
            size += 1;
            size += 4;
            size += 4;
            size += 4;
            // String bytes count one each, so there is no multiplier here.
            size += this.LatchedDebugData.ControllerInitializationError.StringToken0_Length;
            size += 4;
            // Each warning adds 12 fixed bytes plus its string length. The 4 bytes just above are
            // the warning count prefix.
            for (int i = 0; i < this.LatchedDebugData.ControllerInitializationWarnings_Length; i++)
            {
                size += 4;
                size += 4;
                size += 4;
                size += this.LatchedDebugData.ControllerInitializationWarnings[i].StringToken0_Length;
            }

            // 4 bytes for SmcResetState, then the NumberOfRecordsReceived prefix and 4 bytes per
            // element.
            size += 4;
            size += 4;
            size += 4 * this.LatchedDebugData.ServerCommunicationErrors.NumberOfRecordsReceived_Length;
            size += 4;
            size += 4;
            size += 4;
            size += this.LatchedDebugData.ServerCommunicationErrors.SmcInternalError.StringToken0_Length;
            size += 4;
            // 8 bytes for TimeMsecSmcWatchdog. The 8 bytes three lines below are for PollLoopHits.
            size += 8;
            size += 4;
            size += 4;
            size += 8;
            size += 4;
            size += 4;
            size += 4;
            size += 4;
            // Each array here costs a 4-byte prefix plus 4 bytes per element, interleaved with the
            // uint scalars in write order.
            size += 4;
            size += 4 * this.LatchedDebugData.ServerCommunicationErrors.DriveCommandsDelayed_Length;
            size += 4;
            size += 4 * this.LatchedDebugData.ServerCommunicationErrors.DriveCommandsLost_Length;
            size += 4;
            size += 4 * this.LatchedDebugData.ServerCommunicationErrors.TransitionOffsetErrors_Length;
            size += 4;
            size += 4;
            size += 4;
            size += 4 * this.LatchedDebugData.ServerCommunicationErrors.TaskExceptions_Length;
            size += 4;
            size += 4;
            size += 4 * this.LatchedDebugData.ServerCommunicationErrors.TaskStarvations_Length;
            size += 4;
            size += 4;
            // 1 byte for the Latched boolean, then 8 bytes for TimeMilliseconds and 4 bytes for
            // Axis.
            size += 1;
            size += 8;
            size += 4;
            size += 4;
            size += 4 * this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.MismatchValue_Length;
            size += 4;
            // TickCounterEcho elements are single bytes, so its length is added without a
            // multiplier.
            size += this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TickCounterEcho_Length;
            size += 4;
            size += 4 * this.LatchedDebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.NumberOfRecordsRecieved_Length;
            size += 4;
            size += 4;
            size += 4;
            // The node tables hold UInt16 values, so each element costs 2 bytes after its 4-byte
            // prefix.
            size += 2 * this.LatchedDebugData.NodeIds_Length;
            size += 4;
            size += 2 * this.LatchedDebugData.NodeChannels_Length;
            size += 4;
            size += 2 * this.LatchedDebugData.NodeBackplaneSlots_Length;
            size += 4;
            size += 2 * this.LatchedDebugData.NodeNumberOfChannels_Length;
            size += 4;
            size += 4 * this.LatchedDebugData.FinalJobNumbers_Length;
            size += 4;
            size += 4 * this.LatchedDebugData.FinalUnitNumbers_Length;
            size += 4;
            size += 4;
            // Three 8-byte processor usage doubles, Min, Avg and Max.
            size += 8;
            size += 8;
            size += 8;
            size += 4;
            size += 4 * this.LatchedDebugData.HyperWireStatus.NumCrcErrorsPerNode_Length;
            size += 4;
            size += 4;
            size += 4 * this.LatchedDebugData.HyperWireStatus.NumMsecEchoErrorsPerNode_Length;
            size += 4;
            size += 4;
            size += 4 * this.LatchedDebugData.HyperWireStatus.NumRxSegmentNumberErrorsPerNode_Length;
            size += 4;
            // Fifteen 8-byte latency doubles, 120 bytes, followed by the 4-byte port count.
            size += 8;
            size += 8;
            size += 8;
            size += 8;
            size += 8;
            size += 8;
            size += 8;
            size += 8;
            size += 8;
            size += 8;
            size += 8;
            size += 8;
            size += 8;
            size += 8;
            size += 8;
            size += 4;
            // Seventeen Int16 fields make 34 bytes per port. For example, two ports add 68 bytes.
            for (int i = 0; i < this.LatchedDebugData.HyperWireStatus.Port_Length; i++)
            {
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
                size += 2;
            }

            size += 4;
            // Four Int32 values make 16 bytes per stopwatch.
            for (int i = 0; i < this.LatchedDebugData.Stopwatches_Length; i++)
            {
                size += 4;
                size += 4;
                size += 4;
                size += 4;
            }

            size += 4;
            size += 4 * this.LatchedDebugData.TaskErrorIds_Length;
            size += 4;
            size += 4 * this.LatchedDebugData.AxisFaults_Length;
            size += 4;
            size += this.LatchedDebugData.DriveAssert_Length;
            size += 4;
            // PeakCurrents doubles take 8 bytes each, and DriveAssert above takes 1 byte each.
            size += 8 * this.LatchedDebugData.PeakCurrents_Length;
            size += 4;
            size += 4;
            // Twelve 4-byte fields make 48 bytes per drive info. For example, three drives add 144
            // bytes.
            for (int i = 0; i < this.LatchedDebugData.DriveInfos_Length; i++)
            {
                size += 4;
                size += 4;
                size += 4;
                size += 4;
                size += 4;
                size += 4;
                size += 4;
                size += 4;
                size += 4;
                size += 4;
                size += 4;
                size += 4;
            }

            // The last 8 bytes cover NumberOfSupportedAxes and NumberOfSupportedTasks.
            size += 4;
            size += 4;
            // ToMessage relies on this value being exact. Too small and a write runs off the fixed
            // buffer, too large and the position check after the last write throws.
            return size;
        }
    }
}
