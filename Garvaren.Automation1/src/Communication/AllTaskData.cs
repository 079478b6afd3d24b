using System.Text;

namespace Garvaren.Automation1.Communication
{
    /// <summary>This class provides access to all task data items that are returned from the API in a single message.</summary>
    public class AllTaskData
    {
        /// <summary>
        /// The four text fields are held only as UTF-8 bytes; the public _String properties convert
        /// on every read and write, so no decoded copy is kept.
        /// </summary>
        internal byte[] CurrentPgmPathProgram { get; set; } = new byte[0];
        internal byte[] CurrentPgmPathMotion { get; set; } = new byte[0];
        internal byte[] CurrentPgmHandleProgram { get; set; } = new byte[0];
        internal byte[] CurrentPgmHandleMotion { get; set; } = new byte[0];

        /// <summary>Internal default constructor.</summary>
        internal AllTaskData()
        {
        }

        /// <summary>Initializes a new instance of the AllTaskData type.</summary>
        /// <param name="taskState">Returns the Task State.  - 0x00: Init - 0x01: Switch - 0x02: Reset - 0x03: Fault - 0x04: Stop - 0x05: Idle - 0x06: Paused - 0x07: Ready - 0x08: Running - 0x09: Homing - 0x0A: Jogging - 0x0B: MFOChange - 0x0C: Probing - 0x0D: Calibrating - 0x0E: ExecuteOffset - 0x10: Slaving - 0x12: Streaming</param>
        /// <param name="taskStateInternal">Returns the Task State.  - 0x00: Init - 0x01: Switch - 0x02: Reset - 0x03: Fault - 0x04: Stop - 0x05: Idle - 0x06: Paused - 0x07: Ready - 0x08: Running - 0x09: Homing - 0x0A: Jogging - 0x0B: MFOChange - 0x0C: Probing - 0x0D: Calibrating - 0x0E: ExecuteOffset - 0x10: Slaving - 0x12: Streaming</param>
        /// <param name="taskMode">Returns the Task Mode.</param>
        /// <param name="taskStatus0">Returns the Task Status. Bits are set as follows: - Bit 16: WithinTolerance - Bit 17: HomingComplete - Bit 18: HomingInProgress - Bit 19: ProgramRunning - Bit 20: ProgramPaused</param>
        /// <param name="taskStatus1">Returns the Task Status. Bits are set as follows: - Bit 0: ContinuousMotion - Bit 1: RunTimeErrorFound - Bit 2: DryRun - Bit 3: PositionSchedulerHeld - Bit 4: PositionSchedulerStarved - Bit 5: AsyncCommandExecuting - Bit 6: CmdBuffMoveHolding - Bit 7: BatchHeld - Bit 16: DataCollectionActive - Bit 17: PositionCorrectionEnabled - Bit 18: ProbingInProgress - Bit 19: ProcessingOffsets - Bit 20: ManualTuningMode - Bit 21: OptimizeEnabled - Bit 22: OptimizeProbing - Bit 23: OptimizeStalePosition - Bit 24: OptimizeStaleCounts - Bit 25: OptimizeSmooth - Bit 26: OptimizeSmoothSuspended - Bit 27: Slaving - Bit 28: BreakpointSet - Bit 29: BlockedOnBreakpoint</param>
        /// <param name="taskStatus2">Returns the Task Status.</param>
        /// <param name="queueStatus">Returns the Queue Status.</param>
        /// <param name="executionMode">Returns Model .</param>
        /// <param name="programLineNumber">Returns Model .</param>
        /// <param name="motionLineNumber">Returns Model .</param>
        /// <param name="mfo">Returns Model .</param>
        /// <param name="taskError">Returns the latest error detected on the task in execution.</param>
        /// <param name="taskWarning">Returns the latest warning detected on the task in execution.</param>
        /// <param name="taskStarvations">Returns the Program Starvation Count .</param>
        /// <param name="currentPgmPathProgram">Returns Model .</param>
        /// <param name="currentPgmPathMotion">Returns Model .</param>
        /// <param name="currentPgmHandleProgram">Returns Model .</param>
        /// <param name="currentPgmHandleMotion">Returns Model .</param>
        public AllTaskData(uint taskState, uint taskStateInternal, uint taskMode, uint taskStatus0, uint taskStatus1, uint taskStatus2, uint queueStatus, int executionMode, uint programLineNumber, uint motionLineNumber, double mfo, RequestException taskError, RequestException taskWarning, uint taskStarvations, string currentPgmPathProgram, string currentPgmPathMotion, string currentPgmHandleProgram, string currentPgmHandleMotion)
        {
            // Assignments go straight to the properties with no validation, so state codes, bit
            // masks and line numbers are stored exactly as received.
            TaskState = taskState;
            TaskStateInternal = taskStateInternal;
            TaskMode = taskMode;
            TaskStatus0 = taskStatus0;
            TaskStatus1 = taskStatus1;
            TaskStatus2 = taskStatus2;
            QueueStatus = queueStatus;
            ExecutionMode = executionMode;
            ProgramLineNumber = programLineNumber;
            MotionLineNumber = motionLineNumber;
            Mfo = mfo;
            // A null taskError or taskWarning is stored as given and replaces the default empty
            // RequestException from the property initializer.
            TaskError = taskError;
            TaskWarning = taskWarning;
            TaskStarvations = taskStarvations;
            // Setting the _String property encodes to UTF-8 here. A null string makes
            // Encoding.UTF8.GetBytes throw ArgumentNullException, so callers must pass an empty
            // string rather than null.
            CurrentPgmPathProgram_String = currentPgmPathProgram;
            CurrentPgmPathMotion_String = currentPgmPathMotion;
            CurrentPgmHandleProgram_String = currentPgmHandleProgram;
            CurrentPgmHandleMotion_String = currentPgmHandleMotion;
        }

        /// <summary>Returns the Task State.  - 0x00: Init - 0x01: Switch - 0x02: Reset - 0x03: Fault - 0x04: Stop - 0x05: Idle - 0x06: Paused - 0x07: Ready - 0x08: Running - 0x09: Homing - 0x0A: Jogging - 0x0B: MFOChange - 0x0C: Probing - 0x0D: Calibrating - 0x0E: ExecuteOffset - 0x10: Slaving - 0x12: Streaming</summary>
        public uint TaskState { get; internal set; }

        /// <summary>Returns the Task State.  - 0x00: Init - 0x01: Switch - 0x02: Reset - 0x03: Fault - 0x04: Stop - 0x05: Idle - 0x06: Paused - 0x07: Ready - 0x08: Running - 0x09: Homing - 0x0A: Jogging - 0x0B: MFOChange - 0x0C: Probing - 0x0D: Calibrating - 0x0E: ExecuteOffset - 0x10: Slaving - 0x12: Streaming</summary>
        public uint TaskStateInternal { get; internal set; }

        /// <summary>Returns the Task Mode.</summary>
        public uint TaskMode { get; internal set; }

        /// <summary>Returns the Task Status. Bits are set as follows: - Bit 16: WithinTolerance - Bit 17: HomingComplete - Bit 18: HomingInProgress - Bit 19: ProgramRunning - Bit 20: ProgramPaused</summary>
        public uint TaskStatus0 { get; internal set; }

        /// <summary>Returns the Task Status. Bits are set as follows: - Bit 0: ContinuousMotion - Bit 1: RunTimeErrorFound - Bit 2: DryRun - Bit 3: PositionSchedulerHeld - Bit 4: PositionSchedulerStarved - Bit 5: AsyncCommandExecuting - Bit 6: CmdBuffMoveHolding - Bit 7: BatchHeld - Bit 16: DataCollectionActive - Bit 17: PositionCorrectionEnabled - Bit 18: ProbingInProgress - Bit 19: ProcessingOffsets - Bit 20: ManualTuningMode - Bit 21: OptimizeEnabled - Bit 22: OptimizeProbing - Bit 23: OptimizeStalePosition - Bit 24: OptimizeStaleCounts - Bit 25: OptimizeSmooth - Bit 26: OptimizeSmoothSuspended - Bit 27: Slaving - Bit 28: BreakpointSet - Bit 29: BlockedOnBreakpoint</summary>
        public uint TaskStatus1 { get; internal set; }

        /// <summary>Returns the Task Status.</summary>
        public uint TaskStatus2 { get; internal set; }

        /// <summary>Returns the Queue Status.</summary>
        public uint QueueStatus { get; internal set; }

        /// <summary>Returns Model .</summary>
        public int ExecutionMode { get; internal set; }

        /// <summary>Returns Model .</summary>
        public uint ProgramLineNumber { get; internal set; }

        /// <summary>Returns Model .</summary>
        public uint MotionLineNumber { get; internal set; }

        /// <summary>Returns Model .</summary>
        public double Mfo { get; internal set; }

        /// <summary>Returns the Program Starvation Count .</summary>
        public uint TaskStarvations { get; internal set; }

        internal int CurrentPgmPathProgram_Length
        {
            // This is a byte count, not a character count. For example, "é.txt" is 5 characters
            // but 6 UTF-8 bytes.
            get { return CurrentPgmPathProgram.Length; }
        }

        /// <summary>Returns Model .</summary>
        public string CurrentPgmPathProgram_String
        {
            // Each read decodes a new string. Byte sequences that are not valid UTF-8 decode to
            // the replacement character, so a round trip may not give back the original bytes.
            get { return Encoding.UTF8.GetString(CurrentPgmPathProgram); }
            // The setter replaces the whole byte array, so the matching _Length changes with it.
            internal set { CurrentPgmPathProgram = Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>
        /// This is the byte length of the UTF-8 form of the motion program path.
        /// </summary>
        internal int CurrentPgmPathMotion_Length
        {
            get { return CurrentPgmPathMotion.Length; }
        }

        /// <summary>Returns Model .</summary>
        public string CurrentPgmPathMotion_String
        {
            get { return Encoding.UTF8.GetString(CurrentPgmPathMotion); }
            internal set { CurrentPgmPathMotion = Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>
        /// This is the byte length of the UTF-8 form of the program handle.
        /// </summary>
        internal int CurrentPgmHandleProgram_Length
        {
            get { return CurrentPgmHandleProgram.Length; }
        }

        /// <summary>Returns Model .</summary>
        public string CurrentPgmHandleProgram_String
        {
            get { return Encoding.UTF8.GetString(CurrentPgmHandleProgram); }
            internal set { CurrentPgmHandleProgram = Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>
        /// This is the byte length of the UTF-8 form of the motion handle.
        /// </summary>
        internal int CurrentPgmHandleMotion_Length
        {
            get { return CurrentPgmHandleMotion.Length; }
        }

        /// <summary>Returns Model .</summary>
        public string CurrentPgmHandleMotion_String
        {
            // The value is decoded again on every access, so callers that read it in a loop should
            // cache the result.
            get { return Encoding.UTF8.GetString(CurrentPgmHandleMotion); }
            internal set { CurrentPgmHandleMotion = Encoding.UTF8.GetBytes(value); }
        }

        /// <summary>Returns the latest error detected on the task in execution.</summary>
        public RequestException TaskError { get; internal set; } = new RequestException();

        /// <summary>Returns the latest warning detected on the task in execution.</summary>
        public RequestException TaskWarning { get; internal set; } = new RequestException();
    }
}
