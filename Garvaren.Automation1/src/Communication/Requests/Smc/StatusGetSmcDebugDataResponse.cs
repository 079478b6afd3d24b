/*
 * Converts an SMC debug-data status reply between an SmcDebugData object graph and the byte
 * payload of a Message routed with opcode 3 and subcode 97. CreateFrom checks the routing key and
 * a leading version integer, then reads every field in one fixed order into a new response.
 * ToMessage writes the same fields in the same order into a buffer whose size getMessageDataSize
 * computes beforehand. All three methods share one layout: each scalar at its natural width, each
 * boolean as one byte, and each variable array as a count prefix followed by its elements. Both
 * directions end by checking that the stream position equals the buffer length, so any drift
 * between read order, write order and size sum raises InvalidDataException instead of silently
 * shifting fields.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
   using System.IO;
   using Garvaren.Automation1.Communication;
   using Garvaren.Automation1.Communication.ClientServer;

   /// <summary>
   /// Holds one SmcDebugData snapshot. Incoming messages become instances through the internal
   /// static CreateFrom, and the explicit IResponse.ToMessage turns an instance back into a Message
   /// with the same layout.
   /// </summary>
   public sealed class StatusGetSmcDebugDataResponse : IResponse
   {
      /// <summary>
      /// Written as the first four bytes of every payload and compared for equality on read, so a
      /// payload starting with any other value is rejected before a single field is decoded. The
      /// value carries no field data of its own; it only has to match on both sides.
      /// </summary>
      internal static readonly int RequestVersion = -1679595689;

      /// <summary>
      /// Starts as a fresh SmcDebugData so that CreateFrom can assign into it at once. CreateFrom
      /// writes straight into nested members such as SmcVersion, ControllerInitializationError,
      /// ServerCommunicationErrors and HyperWireStatus, so it relies on a new SmcDebugData already
      /// having those nested objects created.
      /// </summary>
      public SmcDebugData DebugData { get; internal set; } = new SmcDebugData();

      /// <summary>
      /// Called only by CreateFrom, which needs an instance whose DebugData is still the default
      /// empty object it then fills field by field.
      /// </summary>
      private StatusGetSmcDebugDataResponse()
      {
      }

      /// <summary>
      /// Stores the given snapshot by reference, since SmcDebugData is a class (its nested members
      /// are assigned through the property). Any change made to that object before ToMessage runs
      /// is what gets serialized.
      /// </summary>
      public StatusGetSmcDebugDataResponse( SmcDebugData debugData )
      {
          DebugData = debugData;
      }

      /// <summary>
      /// Rebuilds a response from a received message, or throws if the message is null, carries
      /// another opcode or subcode, starts with another version value, ends early or has bytes left
      /// over. Fields are read strictly in the order ToMessage writes them, so inserting, removing
      /// or reordering a read here must be mirrored in ToMessage and getMessageDataSize, or every
      /// later field lands in the wrong member.
      /// </summary>
      internal static StatusGetSmcDebugDataResponse CreateFrom( Message message )
      {
          // Checked before touching RoutingKey or Data, so a null message yields the library's own
          // translation error rather than a NullReferenceException.
          if ( null == message )
          {
              throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
          }

          // Opcode 3 and subcode 97 are the pair ToMessage puts in its RoutingKey. A message
          // addressed to any other request is refused here, before its bytes are read as this
          // layout.
          if ( message.RoutingKey.Opcode != 3 )
          {
              throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
          }

          if ( message.RoutingKey.Subcode != 97 )
          {
              throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
          }

          // Built with the private constructor so DebugData is the default empty object that the
          // reads below populate in place.
          StatusGetSmcDebugDataResponse response = new StatusGetSmcDebugDataResponse();
          // Reading starts at offset zero of message.Data. BinaryReader decodes integers and
          // doubles little-endian, matching BinaryWriter in ToMessage, and a payload that ends
          // before the layout does makes the next read throw EndOfStreamException.
          using ( BinaryReader reader = new BinaryReader( new MemoryStream( message.Data ) ) )
          {
              // The version integer is consumed first. On a mismatch the method throws a
              // communication exception and decodes nothing else.
              if ( StatusGetSmcDebugDataResponse.RequestVersion != reader.ReadInt32() )
              {
                  throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
              }

              // Four 32-bit parts of the SMC version, 16 bytes in total, in the order Major,
              // Minor, Patch, Build.
              response.DebugData.SmcVersion.Major = reader.ReadInt32();
              response.DebugData.SmcVersion.Minor = reader.ReadInt32();
              response.DebugData.SmcVersion.Patch = reader.ReadInt32();
              response.DebugData.SmcVersion.Build = reader.ReadInt32();
              // Any nonzero byte decodes as true, while ToMessage always writes true as 255. A
              // peer that sends 1 is therefore read as running, and the same value would go back
              // out as 255.
              if ( reader.ReadByte() == (byte)0 )
              {
                  response.DebugData.IsSmcRunning = false;
              }
              else
              {
                  response.DebugData.IsSmcRunning = true;
              }

              // An error record is laid out as ErrorId, IntegerToken0, then a counted byte array
              // for StringToken0. The same shape repeats for every warning and for
              // SmcInternalError further down.
              response.DebugData.ControllerInitializationError.ErrorId = reader.ReadInt32();
              response.DebugData.ControllerInitializationError.IntegerToken0 = reader.ReadInt32();
              // ReadArrayLength consumes the count that ToMessage writes just before each array.
              // The second argument passed here is the element width in bytes: 1 for byte, 2 for
              // ushort, 4 for uint or int, 8 for double, and 1 for arrays of records. CreateArray
              // then allocates that many default elements, and DeserializeArray fills them in
              // index order by calling the reader lambda once per element.
              response.DebugData.ControllerInitializationError.StringToken0 = SerializationHelper.CreateArray<byte>( SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0 );
              SerializationHelper.DeserializeArray<byte>( response.DebugData.ControllerInitializationError.StringToken0, () => reader.ReadByte() );
              // Warning records are first created empty by their constructor and then filled
              // member by member in the loop, because each record mixes integers with its own
              // counted string and one element reader cannot express that.
              response.DebugData.ControllerInitializationWarnings = SerializationHelper.CreateArray<RequestException>( SerializationHelper.ReadArrayLength(reader, 1), () => new RequestException() );
              // The loop is bounded by ControllerInitializationWarnings_Length, not by the count
              // read above. It reads the right number of records only if that member reflects the
              // array CreateArray just produced.
              for ( int index_1 = 0; index_1 < response.DebugData.ControllerInitializationWarnings_Length; index_1++ )
              {
                  response.DebugData.ControllerInitializationWarnings[index_1].ErrorId = reader.ReadInt32();
                  response.DebugData.ControllerInitializationWarnings[index_1].IntegerToken0 = reader.ReadInt32();
                  // Each warning's string is read fully before the next warning begins, so a wrong
                  // count for one string shifts every warning after it.
                  response.DebugData.ControllerInitializationWarnings[index_1].StringToken0 = SerializationHelper.CreateArray<byte>( SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0 );
                  SerializationHelper.DeserializeArray<byte>( response.DebugData.ControllerInitializationWarnings[index_1].StringToken0, () => reader.ReadByte() );
              }

              // After the reset state, the ServerCommunicationErrors group begins with a counted
              // uint array and then its own embedded error record.
              response.DebugData.SmcResetState = reader.ReadInt32();
              response.DebugData.ServerCommunicationErrors.NumberOfRecordsReceived = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.ServerCommunicationErrors.NumberOfRecordsReceived, () => reader.ReadUInt32() );
              response.DebugData.ServerCommunicationErrors.SmcInternalError.ErrorId = reader.ReadInt32();
              response.DebugData.ServerCommunicationErrors.SmcInternalError.IntegerToken0 = reader.ReadInt32();
              response.DebugData.ServerCommunicationErrors.SmcInternalError.StringToken0 = SerializationHelper.CreateArray<byte>( SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0 );
              SerializationHelper.DeserializeArray<byte>( response.DebugData.ServerCommunicationErrors.SmcInternalError.StringToken0, () => reader.ReadByte() );
              response.DebugData.ServerCommunicationErrors.AxisThatTrippedWatchdog = reader.ReadUInt32();
              // TimeMsecSmcWatchdog is read as a 64-bit value, and PollLoopHits below is too.
              // getMessageDataSize counts 8 bytes for each of them, so the widths here, in the
              // writer and in the size sum have to stay in step.
              response.DebugData.ServerCommunicationErrors.TimeMsecSmcWatchdog = reader.ReadUInt64();
              response.DebugData.ServerCommunicationErrors.RealTimeErrors = reader.ReadUInt32();
              response.DebugData.ServerCommunicationErrors.TxEventTimeouts = reader.ReadUInt32();
              response.DebugData.ServerCommunicationErrors.PollLoopHits = reader.ReadUInt64();
              // The four poll-loop statistics are plain 32-bit unsigned values, 16 bytes together.
              response.DebugData.ServerCommunicationErrors.PollLoopMax = reader.ReadUInt32();
              response.DebugData.ServerCommunicationErrors.PollLoopMin = reader.ReadUInt32();
              response.DebugData.ServerCommunicationErrors.PollLoopDeltaMax = reader.ReadUInt32();
              response.DebugData.ServerCommunicationErrors.PollLoopDeltaMin = reader.ReadUInt32();
              // Each of the following uint arrays takes 4 bytes for its count plus 4 bytes per
              // element. For example, three delayed-command counters occupy 4 + 12 = 16 bytes.
              response.DebugData.ServerCommunicationErrors.DriveCommandsDelayed = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.ServerCommunicationErrors.DriveCommandsDelayed, () => reader.ReadUInt32() );
              response.DebugData.ServerCommunicationErrors.DriveCommandsLost = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.ServerCommunicationErrors.DriveCommandsLost, () => reader.ReadUInt32() );
              response.DebugData.ServerCommunicationErrors.TransitionOffsetErrors = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.ServerCommunicationErrors.TransitionOffsetErrors, () => reader.ReadUInt32() );
              response.DebugData.ServerCommunicationErrors.InterruptExceptions = reader.ReadUInt32();
              response.DebugData.ServerCommunicationErrors.LibraryExceptions = reader.ReadUInt32();
              response.DebugData.ServerCommunicationErrors.TaskExceptions = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.ServerCommunicationErrors.TaskExceptions, () => reader.ReadUInt32() );
              response.DebugData.ServerCommunicationErrors.LibraryStarvations = reader.ReadUInt32();
              response.DebugData.ServerCommunicationErrors.TaskStarvations = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.ServerCommunicationErrors.TaskStarvations, () => reader.ReadUInt32() );
              response.DebugData.ServerCommunicationErrors.TxSignalsMissed = reader.ReadUInt32();
              response.DebugData.ServerCommunicationErrors.DriveLatencyMismatchMaskLive = reader.ReadUInt32();
              // Second one-byte boolean, decoded by the same rule: zero is false and any other
              // value is true.
              if ( reader.ReadByte() == (byte)0 )
              {
                  response.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.Latched = false;
              }
              else
              {
                  response.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.Latched = true;
              }

              // The latch timestamp is 64-bit and Axis is a signed 32-bit value. MismatchValue
              // that follows is the only signed int array in the layout.
              response.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TimeMilliseconds = reader.ReadUInt64();
              response.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.Axis = reader.ReadInt32();
              response.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.MismatchValue = SerializationHelper.CreateArray<int>( SerializationHelper.ReadArrayLength(reader, 4), () => (int)0 );
              SerializationHelper.DeserializeArray<int>( response.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.MismatchValue, () => reader.ReadInt32() );
              // TickCounterEcho is a byte array, so its element width is 1. Its payload size
              // equals its element count plus the 4-byte prefix.
              response.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TickCounterEcho = SerializationHelper.CreateArray<byte>( SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0 );
              SerializationHelper.DeserializeArray<byte>( response.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TickCounterEcho, () => reader.ReadByte() );
              response.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.NumberOfRecordsRecieved = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.NumberOfRecordsRecieved, () => reader.ReadUInt32() );
              // The two memory counters are 32-bit unsigned and sit between the latch data and the
              // node tables.
              response.DebugData.DynamicMemoryAllocatedBytes = reader.ReadUInt32();
              response.DebugData.SharedMemoryAllocatedBytes = reader.ReadUInt32();
              // The four node tables are ushort arrays: 2 bytes per element after a 4-byte count.
              // For example, three node ids take 4 + 6 = 10 bytes.
              response.DebugData.NodeIds = SerializationHelper.CreateArray<ushort>( SerializationHelper.ReadArrayLength(reader, 2), () => (ushort)0 );
              SerializationHelper.DeserializeArray<ushort>( response.DebugData.NodeIds, () => reader.ReadUInt16() );
              response.DebugData.NodeChannels = SerializationHelper.CreateArray<ushort>( SerializationHelper.ReadArrayLength(reader, 2), () => (ushort)0 );
              SerializationHelper.DeserializeArray<ushort>( response.DebugData.NodeChannels, () => reader.ReadUInt16() );
              response.DebugData.NodeBackplaneSlots = SerializationHelper.CreateArray<ushort>( SerializationHelper.ReadArrayLength(reader, 2), () => (ushort)0 );
              SerializationHelper.DeserializeArray<ushort>( response.DebugData.NodeBackplaneSlots, () => reader.ReadUInt16() );
              response.DebugData.NodeNumberOfChannels = SerializationHelper.CreateArray<ushort>( SerializationHelper.ReadArrayLength(reader, 2), () => (ushort)0 );
              SerializationHelper.DeserializeArray<ushort>( response.DebugData.NodeNumberOfChannels, () => reader.ReadUInt16() );
              // The job and unit number arrays return to 4-byte uint elements.
              response.DebugData.FinalJobNumbers = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.FinalJobNumbers, () => reader.ReadUInt32() );
              response.DebugData.FinalUnitNumbers = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.FinalUnitNumbers, () => reader.ReadUInt32() );
              // InterruptMode is unsigned while CommunicationType is signed. Both are 4 bytes, so
              // swapping their read calls would not change the size, only how the bits are
              // interpreted.
              response.DebugData.InterruptMode = reader.ReadUInt32();
              response.DebugData.CommunicationType = reader.ReadInt32();
              // Processor usage is read as three 8-byte doubles in the order minimum, average,
              // maximum.
              response.DebugData.EstimatedProcessorUsageMin = reader.ReadDouble();
              response.DebugData.EstimatedProcessorUsageAvg = reader.ReadDouble();
              response.DebugData.EstimatedProcessorUsageMax = reader.ReadDouble();
              // Each HyperWire per-node error array is immediately followed by its uint total.
              // Count prefix, elements and total must stay in that order.
              response.DebugData.HyperWireStatus.NumCrcErrorsPerNode = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.HyperWireStatus.NumCrcErrorsPerNode, () => reader.ReadUInt32() );
              response.DebugData.HyperWireStatus.NumCrcErrorsTotal = reader.ReadUInt32();
              response.DebugData.HyperWireStatus.NumMsecEchoErrorsPerNode = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.HyperWireStatus.NumMsecEchoErrorsPerNode, () => reader.ReadUInt32() );
              response.DebugData.HyperWireStatus.NumMsecEchoErrorsTotal = reader.ReadUInt32();
              response.DebugData.HyperWireStatus.NumRxSegmentNumberErrorsPerNode = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.HyperWireStatus.NumRxSegmentNumberErrorsPerNode, () => reader.ReadUInt32() );
              response.DebugData.HyperWireStatus.NumRxSegmentNumberErrorsTotal = reader.ReadUInt32();
              // Fifteen 8-byte doubles (120 bytes) follow: five latency kinds, each as current
              // value, maximum and minimum.
              response.DebugData.HyperWireStatus.DmaReadCompletionLatency = reader.ReadDouble();
              response.DebugData.HyperWireStatus.DmaReadCompletionLatencyMax = reader.ReadDouble();
              response.DebugData.HyperWireStatus.DmaReadCompletionLatencyMin = reader.ReadDouble();
              response.DebugData.HyperWireStatus.DmaRequestLatency = reader.ReadDouble();
              response.DebugData.HyperWireStatus.DmaRequestLatencyMax = reader.ReadDouble();
              response.DebugData.HyperWireStatus.DmaRequestLatencyMin = reader.ReadDouble();
              response.DebugData.HyperWireStatus.DmaWriteCompletionLatency = reader.ReadDouble();
              response.DebugData.HyperWireStatus.DmaWriteCompletionLatencyMax = reader.ReadDouble();
              response.DebugData.HyperWireStatus.DmaWriteCompletionLatencyMin = reader.ReadDouble();
              response.DebugData.HyperWireStatus.MsiCompletionLatency = reader.ReadDouble();
              response.DebugData.HyperWireStatus.MsiCompletionLatencyMax = reader.ReadDouble();
              response.DebugData.HyperWireStatus.MsiCompletionLatencyMin = reader.ReadDouble();
              response.DebugData.HyperWireStatus.MsiServicingLatency = reader.ReadDouble();
              response.DebugData.HyperWireStatus.MsiServicingLatencyMax = reader.ReadDouble();
              response.DebugData.HyperWireStatus.MsiServicingLatencyMin = reader.ReadDouble();
              // Port records are created empty and then filled. Each holds seventeen 16-bit signed
              // counters, 34 bytes per port.
              response.DebugData.HyperWireStatus.Port = SerializationHelper.CreateArray<ProtocolHyperWirePortStatus>( SerializationHelper.ReadArrayLength(reader, 1), () => new ProtocolHyperWirePortStatus() );
              // Bounded by Port_Length, so it relies on that member matching the array created
              // just above.
              for ( int index_1 = 0; index_1 < response.DebugData.HyperWireStatus.Port_Length; index_1++ )
              {
                  response.DebugData.HyperWireStatus.Port[index_1].AsyncCommErrorsCrc1 = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].AsyncCommErrorsCrc2 = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].AsyncCommErrorsIdle = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].AsyncCommErrorsHeader = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].IsochCommErrorsCrc = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].IsochCommErrorsIdle = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].IsochCommErrorsHeader = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].TransceiverErrorRxAlignmentLost = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].TransceiverErrorRxBuffer = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].TransceiverErrorRxDisparity = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].TransceiverErrorRxNotInTable = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].TransceiverErrorRxRealigned = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].TransceiverErrorTxBuffer = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].TransceiverIdleSequenceDetected = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].NetworkResetCause = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].NetworkResetCauseDuringIsoch = reader.ReadInt16();
                  response.DebugData.HyperWireStatus.Port[index_1].NetworkResetStatus = reader.ReadInt16();
              }

              // Each stopwatch record is four 32-bit integers, 16 bytes, read in the order Max,
              // Min, Average, Last.
              response.DebugData.Stopwatches = SerializationHelper.CreateArray<StopwatchValues>( SerializationHelper.ReadArrayLength(reader, 1), () => new StopwatchValues() );
              for ( int index_1 = 0; index_1 < response.DebugData.Stopwatches_Length; index_1++ )
              {
                  response.DebugData.Stopwatches[index_1].Max = reader.ReadInt32();
                  response.DebugData.Stopwatches[index_1].Min = reader.ReadInt32();
                  response.DebugData.Stopwatches[index_1].Average = reader.ReadInt32();
                  response.DebugData.Stopwatches[index_1].Last = reader.ReadInt32();
              }

              // Task error ids and axis faults are uint arrays at 4 bytes per element.
              response.DebugData.TaskErrorIds = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.TaskErrorIds, () => reader.ReadUInt32() );
              response.DebugData.AxisFaults = SerializationHelper.CreateArray<uint>( SerializationHelper.ReadArrayLength(reader, 4), () => (uint)0 );
              SerializationHelper.DeserializeArray<uint>( response.DebugData.AxisFaults, () => reader.ReadUInt32() );
              // DriveAssert is a byte array, width 1. PeakCurrents below is the only double array,
              // at 8 bytes per element.
              response.DebugData.DriveAssert = SerializationHelper.CreateArray<byte>( SerializationHelper.ReadArrayLength(reader, 1), () => (byte)0 );
              SerializationHelper.DeserializeArray<byte>( response.DebugData.DriveAssert, () => reader.ReadByte() );
              response.DebugData.PeakCurrents = SerializationHelper.CreateArray<double>( SerializationHelper.ReadArrayLength(reader, 8), () => (double)0 );
              SerializationHelper.DeserializeArray<double>( response.DebugData.PeakCurrents, () => reader.ReadDouble() );
              // AliveAxesMask is a single 32-bit value placed between the peak currents and the
              // drive table.
              response.DebugData.AliveAxesMask = reader.ReadUInt32();
              // Each drive record is twelve 32-bit fields, 48 bytes. AxisMask is unsigned and the
              // rest are signed.
              response.DebugData.DriveInfos = SerializationHelper.CreateArray<ProtocolDriveInfo>( SerializationHelper.ReadArrayLength(reader, 1), () => new ProtocolDriveInfo() );
              for ( int index_1 = 0; index_1 < response.DebugData.DriveInfos_Length; index_1++ )
              {
                  response.DebugData.DriveInfos[index_1].AxisMask = reader.ReadUInt32();
                  response.DebugData.DriveInfos[index_1].ChannelNumber = reader.ReadInt32();
                  response.DebugData.DriveInfos[index_1].HardwareType = reader.ReadInt32();
                  response.DebugData.DriveInfos[index_1].NodeId = reader.ReadInt32();
                  response.DebugData.DriveInfos[index_1].NumberOfAxes = reader.ReadInt32();
                  response.DebugData.DriveInfos[index_1].VersionMajor = reader.ReadInt32();
                  response.DebugData.DriveInfos[index_1].VersionMinor = reader.ReadInt32();
                  response.DebugData.DriveInfos[index_1].VersionPatch = reader.ReadInt32();
                  response.DebugData.DriveInfos[index_1].VersionBuild = reader.ReadInt32();
                  response.DebugData.DriveInfos[index_1].BackplaneSlot = reader.ReadInt32();
                  response.DebugData.DriveInfos[index_1].NumberOfChannels = reader.ReadInt32();
                  response.DebugData.DriveInfos[index_1].PortNumber = reader.ReadInt32();
              }

              // The two supported-count integers are the last fields of the layout.
              response.DebugData.NumberOfSupportedAxes = reader.ReadInt32();
              response.DebugData.NumberOfSupportedTasks = reader.ReadInt32();
              // If every read succeeded, only trailing bytes can remain. This check makes a
              // payload longer than the layout fail instead of being partly ignored.
              if ( reader.BaseStream.Position != message.Data.Length )
              {
                  throw new InvalidDataException("Deserialization did not read the entire buffer.");
              }
          }

          // The reader and its MemoryStream are disposed when the using block ends; the populated
          // response does not depend on either.
          return response;
      }

      /// <summary>
      /// Serializes DebugData into a new Message. The buffer is sized first, then fields are
      /// written in exactly the order CreateFrom reads them, and the stream position is checked
      /// against the buffer length at the end.
      /// </summary>
      Message IResponse.ToMessage( int contextKey )
      {
          // The buffer is sized exactly up front. A MemoryStream over a fixed array cannot grow,
          // so writing more bytes than getMessageDataSize counted throws NotSupportedException,
          // and writing fewer is caught by the final check.
          byte[] data = new byte[this.getMessageDataSize()];
          using ( BinaryWriter writer = new BinaryWriter( new MemoryStream( data ) ) )
          {
              // The version goes first, because CreateFrom compares it before reading any field.
              writer.Write( StatusGetSmcDebugDataResponse.RequestVersion );
              writer.Write( this.DebugData.SmcVersion.Major );
              writer.Write( this.DebugData.SmcVersion.Minor );
              writer.Write( this.DebugData.SmcVersion.Patch );
              writer.Write( this.DebugData.SmcVersion.Build );
              // True is written as 255 and false as 0. CreateFrom accepts any nonzero byte as
              // true, so either side reads these values back correctly.
              if ( this.DebugData.IsSmcRunning == false )
              {
                  writer.Write( (byte)0 );
              }
              else
              {
                  writer.Write( (byte)255 );
              }

              writer.Write( this.DebugData.ControllerInitializationError.ErrorId );
              writer.Write( this.DebugData.ControllerInitializationError.IntegerToken0 );
              // Every array is written as its _Length count followed by its elements. The count
              // comes from the _Length member while SerializeArray walks the array itself, so the
              // two must agree, or the receiver's count describes a different number of elements
              // than follow it.
              writer.Write( this.DebugData.ControllerInitializationError.StringToken0_Length );
              SerializationHelper.SerializeArray<byte>( this.DebugData.ControllerInitializationError.StringToken0, (byte serialize_value) => { writer.Write( serialize_value ); } );
              // Warnings are written as a count and then one record per index, each with its own
              // counted string, mirroring the read loop.
              writer.Write( this.DebugData.ControllerInitializationWarnings_Length );
              for ( int index_1 = 0; index_1 < this.DebugData.ControllerInitializationWarnings_Length; index_1++ )
              {
                  writer.Write( this.DebugData.ControllerInitializationWarnings[index_1].ErrorId );
                  writer.Write( this.DebugData.ControllerInitializationWarnings[index_1].IntegerToken0 );
                  writer.Write( this.DebugData.ControllerInitializationWarnings[index_1].StringToken0_Length );
                  SerializationHelper.SerializeArray<byte>( this.DebugData.ControllerInitializationWarnings[index_1].StringToken0, (byte serialize_value) => { writer.Write( serialize_value ); } );
              }

              // From here the ServerCommunicationErrors group is written in the same order as the
              // reads, including its nested SmcInternalError record.
              writer.Write( this.DebugData.SmcResetState );
              writer.Write( this.DebugData.ServerCommunicationErrors.NumberOfRecordsReceived_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.ServerCommunicationErrors.NumberOfRecordsReceived, (uint serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.ServerCommunicationErrors.SmcInternalError.ErrorId );
              writer.Write( this.DebugData.ServerCommunicationErrors.SmcInternalError.IntegerToken0 );
              writer.Write( this.DebugData.ServerCommunicationErrors.SmcInternalError.StringToken0_Length );
              SerializationHelper.SerializeArray<byte>( this.DebugData.ServerCommunicationErrors.SmcInternalError.StringToken0, (byte serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.ServerCommunicationErrors.AxisThatTrippedWatchdog );
              // Written as the 64-bit type of the member, which is 8 bytes; the size sum counts
              // the same 8 bytes.
              writer.Write( this.DebugData.ServerCommunicationErrors.TimeMsecSmcWatchdog );
              writer.Write( this.DebugData.ServerCommunicationErrors.RealTimeErrors );
              writer.Write( this.DebugData.ServerCommunicationErrors.TxEventTimeouts );
              // PollLoopHits is the second 64-bit field in this group. The four poll-loop values
              // after it are 4 bytes each.
              writer.Write( this.DebugData.ServerCommunicationErrors.PollLoopHits );
              writer.Write( this.DebugData.ServerCommunicationErrors.PollLoopMax );
              writer.Write( this.DebugData.ServerCommunicationErrors.PollLoopMin );
              writer.Write( this.DebugData.ServerCommunicationErrors.PollLoopDeltaMax );
              writer.Write( this.DebugData.ServerCommunicationErrors.PollLoopDeltaMin );
              writer.Write( this.DebugData.ServerCommunicationErrors.DriveCommandsDelayed_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.ServerCommunicationErrors.DriveCommandsDelayed, (uint serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.ServerCommunicationErrors.DriveCommandsLost_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.ServerCommunicationErrors.DriveCommandsLost, (uint serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.ServerCommunicationErrors.TransitionOffsetErrors_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.ServerCommunicationErrors.TransitionOffsetErrors, (uint serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.ServerCommunicationErrors.InterruptExceptions );
              writer.Write( this.DebugData.ServerCommunicationErrors.LibraryExceptions );
              writer.Write( this.DebugData.ServerCommunicationErrors.TaskExceptions_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.ServerCommunicationErrors.TaskExceptions, (uint serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.ServerCommunicationErrors.LibraryStarvations );
              writer.Write( this.DebugData.ServerCommunicationErrors.TaskStarvations_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.ServerCommunicationErrors.TaskStarvations, (uint serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.ServerCommunicationErrors.TxSignalsMissed );
              writer.Write( this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchMaskLive );
              // Same encoding as IsSmcRunning: 0 for false, 255 for true.
              if ( this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.Latched == false )
              {
                  writer.Write( (byte)0 );
              }
              else
              {
                  writer.Write( (byte)255 );
              }

              // The latch timestamp, axis and three counted arrays follow the latch flag, in the
              // order CreateFrom reads them.
              writer.Write( this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TimeMilliseconds );
              writer.Write( this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.Axis );
              writer.Write( this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.MismatchValue_Length );
              SerializationHelper.SerializeArray<int>( this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.MismatchValue, (int serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TickCounterEcho_Length );
              SerializationHelper.SerializeArray<byte>( this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TickCounterEcho, (byte serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.NumberOfRecordsRecieved_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.NumberOfRecordsRecieved, (uint serialize_value) => { writer.Write( serialize_value ); } );
              // Memory counters and then the four ushort node tables, each table prefixed by its
              // count.
              writer.Write( this.DebugData.DynamicMemoryAllocatedBytes );
              writer.Write( this.DebugData.SharedMemoryAllocatedBytes );
              writer.Write( this.DebugData.NodeIds_Length );
              SerializationHelper.SerializeArray<ushort>( this.DebugData.NodeIds, (ushort serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.NodeChannels_Length );
              SerializationHelper.SerializeArray<ushort>( this.DebugData.NodeChannels, (ushort serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.NodeBackplaneSlots_Length );
              SerializationHelper.SerializeArray<ushort>( this.DebugData.NodeBackplaneSlots, (ushort serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.NodeNumberOfChannels_Length );
              SerializationHelper.SerializeArray<ushort>( this.DebugData.NodeNumberOfChannels, (ushort serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.FinalJobNumbers_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.FinalJobNumbers, (uint serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.FinalUnitNumbers_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.FinalUnitNumbers, (uint serialize_value) => { writer.Write( serialize_value ); } );
              // Interrupt mode and communication type are written with the types of their members;
              // the size sum gives each 4 bytes.
              writer.Write( this.DebugData.InterruptMode );
              writer.Write( this.DebugData.CommunicationType );
              // Processor usage goes out as three doubles, matching the three 8-byte reads.
              writer.Write( this.DebugData.EstimatedProcessorUsageMin );
              writer.Write( this.DebugData.EstimatedProcessorUsageAvg );
              writer.Write( this.DebugData.EstimatedProcessorUsageMax );
              // HyperWire per-node arrays, each followed by its total, then the fifteen latency
              // doubles.
              writer.Write( this.DebugData.HyperWireStatus.NumCrcErrorsPerNode_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.HyperWireStatus.NumCrcErrorsPerNode, (uint serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.HyperWireStatus.NumCrcErrorsTotal );
              writer.Write( this.DebugData.HyperWireStatus.NumMsecEchoErrorsPerNode_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.HyperWireStatus.NumMsecEchoErrorsPerNode, (uint serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.HyperWireStatus.NumMsecEchoErrorsTotal );
              writer.Write( this.DebugData.HyperWireStatus.NumRxSegmentNumberErrorsPerNode_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.HyperWireStatus.NumRxSegmentNumberErrorsPerNode, (uint serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.HyperWireStatus.NumRxSegmentNumberErrorsTotal );
              writer.Write( this.DebugData.HyperWireStatus.DmaReadCompletionLatency );
              writer.Write( this.DebugData.HyperWireStatus.DmaReadCompletionLatencyMax );
              writer.Write( this.DebugData.HyperWireStatus.DmaReadCompletionLatencyMin );
              writer.Write( this.DebugData.HyperWireStatus.DmaRequestLatency );
              writer.Write( this.DebugData.HyperWireStatus.DmaRequestLatencyMax );
              writer.Write( this.DebugData.HyperWireStatus.DmaRequestLatencyMin );
              writer.Write( this.DebugData.HyperWireStatus.DmaWriteCompletionLatency );
              writer.Write( this.DebugData.HyperWireStatus.DmaWriteCompletionLatencyMax );
              writer.Write( this.DebugData.HyperWireStatus.DmaWriteCompletionLatencyMin );
              writer.Write( this.DebugData.HyperWireStatus.MsiCompletionLatency );
              writer.Write( this.DebugData.HyperWireStatus.MsiCompletionLatencyMax );
              writer.Write( this.DebugData.HyperWireStatus.MsiCompletionLatencyMin );
              writer.Write( this.DebugData.HyperWireStatus.MsiServicingLatency );
              writer.Write( this.DebugData.HyperWireStatus.MsiServicingLatencyMax );
              writer.Write( this.DebugData.HyperWireStatus.MsiServicingLatencyMin );
              // Port count and then seventeen 16-bit counters per port. The size sum expects each
              // counter member to be written as 2 bytes.
              writer.Write( this.DebugData.HyperWireStatus.Port_Length );
              for ( int index_1 = 0; index_1 < this.DebugData.HyperWireStatus.Port_Length; index_1++ )
              {
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].AsyncCommErrorsCrc1 );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].AsyncCommErrorsCrc2 );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].AsyncCommErrorsIdle );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].AsyncCommErrorsHeader );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].IsochCommErrorsCrc );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].IsochCommErrorsIdle );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].IsochCommErrorsHeader );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].TransceiverErrorRxAlignmentLost );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].TransceiverErrorRxBuffer );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].TransceiverErrorRxDisparity );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].TransceiverErrorRxNotInTable );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].TransceiverErrorRxRealigned );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].TransceiverErrorTxBuffer );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].TransceiverIdleSequenceDetected );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].NetworkResetCause );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].NetworkResetCauseDuringIsoch );
                  writer.Write( this.DebugData.HyperWireStatus.Port[index_1].NetworkResetStatus );
              }

              // Stopwatch count and then four 32-bit values per stopwatch.
              writer.Write( this.DebugData.Stopwatches_Length );
              for ( int index_1 = 0; index_1 < this.DebugData.Stopwatches_Length; index_1++ )
              {
                  writer.Write( this.DebugData.Stopwatches[index_1].Max );
                  writer.Write( this.DebugData.Stopwatches[index_1].Min );
                  writer.Write( this.DebugData.Stopwatches[index_1].Average );
                  writer.Write( this.DebugData.Stopwatches[index_1].Last );
              }

              // The remaining counted arrays use the same count-then-elements form as every array
              // above.
              writer.Write( this.DebugData.TaskErrorIds_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.TaskErrorIds, (uint serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.AxisFaults_Length );
              SerializationHelper.SerializeArray<uint>( this.DebugData.AxisFaults, (uint serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.DriveAssert_Length );
              SerializationHelper.SerializeArray<byte>( this.DebugData.DriveAssert, (byte serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.PeakCurrents_Length );
              SerializationHelper.SerializeArray<double>( this.DebugData.PeakCurrents, (double serialize_value) => { writer.Write( serialize_value ); } );
              writer.Write( this.DebugData.AliveAxesMask );
              // Drive count and then twelve 32-bit fields per drive, matching the 48 bytes per
              // record in the size sum.
              writer.Write( this.DebugData.DriveInfos_Length );
              for ( int index_1 = 0; index_1 < this.DebugData.DriveInfos_Length; index_1++ )
              {
                  writer.Write( this.DebugData.DriveInfos[index_1].AxisMask );
                  writer.Write( this.DebugData.DriveInfos[index_1].ChannelNumber );
                  writer.Write( this.DebugData.DriveInfos[index_1].HardwareType );
                  writer.Write( this.DebugData.DriveInfos[index_1].NodeId );
                  writer.Write( this.DebugData.DriveInfos[index_1].NumberOfAxes );
                  writer.Write( this.DebugData.DriveInfos[index_1].VersionMajor );
                  writer.Write( this.DebugData.DriveInfos[index_1].VersionMinor );
                  writer.Write( this.DebugData.DriveInfos[index_1].VersionPatch );
                  writer.Write( this.DebugData.DriveInfos[index_1].VersionBuild );
                  writer.Write( this.DebugData.DriveInfos[index_1].BackplaneSlot );
                  writer.Write( this.DebugData.DriveInfos[index_1].NumberOfChannels );
                  writer.Write( this.DebugData.DriveInfos[index_1].PortNumber );
              }

              // These two integers end the payload, so after them the position should equal
              // data.Length exactly.
              writer.Write( this.DebugData.NumberOfSupportedAxes );
              writer.Write( this.DebugData.NumberOfSupportedTasks );
              // A position short of the buffer means the size sum counted more than was written.
              // The leftover zero bytes would then be sent and rejected by CreateFrom's own end
              // check.
              if ( writer.BaseStream.Position != data.Length )
              {
                  throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
              }
          }

          // The routing key carries the opcode 3 and subcode 97 that CreateFrom demands, plus the
          // caller's contextKey, which this class passes through without reading.
          return new Message( new RoutingKey(3, 97, contextKey), data );
      }

      /// <summary>
      /// Adds up the byte count of the payload by mirroring each write in ToMessage. Fixed fields
      /// add their width, each array adds a 4-byte count plus width times _Length, and each record
      /// loop adds the sum of its members. With every array empty the total is 414 bytes; two ports
      /// with everything else empty make it 414 + 68 = 482.
      /// </summary>
      private int getMessageDataSize()
      {
          // Four bytes for the version integer, then four more for each of the four version parts.
          int result = 4;
          result += 4;
          result += 4;
          result += 4;
          result += 4;
          // One byte for the IsSmcRunning flag.
          result += 1;
          result += 4;
          result += 4;
          // Length prefixes are counted as 4 bytes, so every _Length member must be written as a
          // 4-byte value for ToMessage's final position check to pass.
          result += 4;
          // A byte string adds its raw length, with no terminator.
          result += this.DebugData.ControllerInitializationError.StringToken0_Length;
          result += 4;
          // Each warning adds 12 bytes plus its string. For example, two warnings with 3- and
          // 0-byte strings add 15 + 12 = 27 bytes.
          for ( int index_1 = 0; index_1 < this.DebugData.ControllerInitializationWarnings_Length; index_1++ )
          {
              result += 4;
              result += 4;
              result += 4;
              result += this.DebugData.ControllerInitializationWarnings[index_1].StringToken0_Length;
          }

          result += 4;
          result += 4;
          // Element width times count, for example 4 × 5 = 20 bytes for five received-record
          // counters.
          result += 4 * this.DebugData.ServerCommunicationErrors.NumberOfRecordsReceived_Length;
          result += 4;
          result += 4;
          result += 4;
          result += this.DebugData.ServerCommunicationErrors.SmcInternalError.StringToken0_Length;
          result += 4;
          // Eight bytes for the 64-bit watchdog time, and 8 more further down for PollLoopHits.
          result += 8;
          result += 4;
          result += 4;
          result += 8;
          result += 4;
          result += 4;
          result += 4;
          result += 4;
          result += 4;
          result += 4 * this.DebugData.ServerCommunicationErrors.DriveCommandsDelayed_Length;
          result += 4;
          result += 4 * this.DebugData.ServerCommunicationErrors.DriveCommandsLost_Length;
          result += 4;
          result += 4 * this.DebugData.ServerCommunicationErrors.TransitionOffsetErrors_Length;
          result += 4;
          result += 4;
          result += 4;
          result += 4 * this.DebugData.ServerCommunicationErrors.TaskExceptions_Length;
          result += 4;
          result += 4;
          result += 4 * this.DebugData.ServerCommunicationErrors.TaskStarvations_Length;
          result += 4;
          result += 4;
          // One byte for the latch flag, then 8 for its timestamp and 4 for Axis.
          result += 1;
          result += 8;
          result += 4;
          result += 4;
          result += 4 * this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.MismatchValue_Length;
          result += 4;
          // TickCounterEcho is bytes, so its length is added without a multiplier.
          result += this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.TickCounterEcho_Length;
          result += 4;
          result += 4 * this.DebugData.ServerCommunicationErrors.DriveLatencyMismatchLatch.NumberOfRecordsRecieved_Length;
          result += 4;
          result += 4;
          result += 4;
          // Node tables are ushort arrays at 2 bytes per element, for example 2 × 4 = 8 bytes for
          // four node ids.
          result += 2 * this.DebugData.NodeIds_Length;
          result += 4;
          result += 2 * this.DebugData.NodeChannels_Length;
          result += 4;
          result += 2 * this.DebugData.NodeBackplaneSlots_Length;
          result += 4;
          result += 2 * this.DebugData.NodeNumberOfChannels_Length;
          result += 4;
          result += 4 * this.DebugData.FinalJobNumbers_Length;
          result += 4;
          result += 4 * this.DebugData.FinalUnitNumbers_Length;
          result += 4;
          result += 4;
          // The three processor-usage doubles, 24 bytes in all.
          result += 8;
          result += 8;
          result += 8;
          result += 4;
          result += 4 * this.DebugData.HyperWireStatus.NumCrcErrorsPerNode_Length;
          result += 4;
          result += 4;
          result += 4 * this.DebugData.HyperWireStatus.NumMsecEchoErrorsPerNode_Length;
          result += 4;
          result += 4;
          result += 4 * this.DebugData.HyperWireStatus.NumRxSegmentNumberErrorsPerNode_Length;
          result += 4;
          // Fifteen 8-byte latency values, 120 bytes, in the same count as the doubles written in
          // ToMessage.
          result += 8;
          result += 8;
          result += 8;
          result += 8;
          result += 8;
          result += 8;
          result += 8;
          result += 8;
          result += 8;
          result += 8;
          result += 8;
          result += 8;
          result += 8;
          result += 8;
          result += 8;
          result += 4;
          // Seventeen 2-byte counters, 34 bytes per port.
          for ( int index_1 = 0; index_1 < this.DebugData.HyperWireStatus.Port_Length; index_1++ )
          {
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
              result += 2;
          }

          result += 4;
          // Sixteen bytes per stopwatch record.
          for ( int index_1 = 0; index_1 < this.DebugData.Stopwatches_Length; index_1++ )
          {
              result += 4;
              result += 4;
              result += 4;
              result += 4;
          }

          result += 4;
          result += 4 * this.DebugData.TaskErrorIds_Length;
          result += 4;
          result += 4 * this.DebugData.AxisFaults_Length;
          result += 4;
          result += this.DebugData.DriveAssert_Length;
          result += 4;
          // PeakCurrents is the one array counted at 8 bytes per element.
          result += 8 * this.DebugData.PeakCurrents_Length;
          result += 4;
          result += 4;
          // Twelve 4-byte fields, 48 bytes per drive record.
          for ( int index_1 = 0; index_1 < this.DebugData.DriveInfos_Length; index_1++ )
          {
              result += 4;
              result += 4;
              result += 4;
              result += 4;
              result += 4;
              result += 4;
              result += 4;
              result += 4;
              result += 4;
              result += 4;
              result += 4;
              result += 4;
          }

          result += 4;
          result += 4;
          // The result sizes the fixed buffer in ToMessage, so an error here shows up there as
          // NotSupportedException when too small or InvalidDataException when too large.
          return result;
      }
   }
}
