/*
 * Names the per-task status signals by fixed integer codes from 0x11 (17) to 0x1c9 (457), each
 * with a display string in CustomDisplayName. The explicit numbers are the members' identity, so
 * reordering declarations has no effect, but editing a value remaps that member. An int with no
 * matching member still casts without error and prints as its number. Literals mix hex and decimal
 * with no difference at run time. Members marked EditorBrowsable(Never) are hidden from
 * IntelliSense in referencing projects but stay callable.
 */
namespace Garvaren.A3200.Status
{
    using System;
    using System.ComponentModel;

    public enum TaskStatusSignal
    {
        /// <summary>
        /// 0x11 (17) is the smallest code in the enum. The next one, CoordinatedFlags, is 0x2d
        /// (45).
        /// </summary>
        [CustomDisplayName("Program Line Number")]
        ProgramLineNumber = 0x11,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Coordinated Flags")]
        CoordinatedFlags = 0x2d,
        /// <summary>
        /// The coordinated arc members are hidden and consecutive from 0x3a (58).
        /// CoordinatedArcRadius is written as 60, which is 0x3c, so the run from 0x3a to 0x3d has
        /// no gap.
        /// </summary>
        [CustomDisplayName("Coordinated Arc Start Angle")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        CoordinatedArcStartAngle = 0x3a,
        [CustomDisplayName("Coordinated Arc End Angle")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        CoordinatedArcEndAngle = 0x3b,
        [CustomDisplayName("Coordinated Arc Radius")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        CoordinatedArcRadius = 60,
        [CustomDisplayName("Coordinated Arc Radius Error")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        CoordinatedArcRadiusError = 0x3d,
        /// <summary>
        /// The position, speed and acceleration commands, total distance, percent done and
        /// backwards diff continue the same run from 0x3e to 0x43 (62 to 67). Together with the arc
        /// members, 0x3a to 0x43 forms one unbroken block of ten codes.
        /// </summary>
        [CustomDisplayName("Coordinated Position Command")]
        CoordinatedPositionCommand = 0x3e,
        [CustomDisplayName("Coordinated Speed Command")]
        CoordinatedSpeedCommand = 0x3f,
        [CustomDisplayName("Coordinated Acceleration Command")]
        CoordinatedAccelerationCommand = 0x40,
        [CustomDisplayName("Coordinated Total Distance")]
        CoordinatedTotalDistance = 0x41,
        [CustomDisplayName("Coordinated Percent Done")]
        CoordinatedPercentDone = 0x42,
        [CustomDisplayName("Coordinated Position Command Backwards Diff")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        CoordinatedPositionCommandBackwardsDiff = 0x43,
        /// <summary>
        /// ProgramVariable (0x4b), TaskParameter (0x4d) and TaskErrorCode (0x4f) step by two, so
        /// 0x4c and 0x4e are not members.
        /// </summary>
        [CustomDisplayName("Program Variable")]
        ProgramVariable = 0x4b,
        [CustomDisplayName("Task Parameter")]
        TaskParameter = 0x4d,
        [CustomDisplayName("Task Error Code")]
        TaskErrorCode = 0x4f,
        /// <summary>
        /// 80 is 0x50, directly after TaskErrorCode at 0x4f. The matching location codes sit
        /// elsewhere, at 0x98 and 0x99.
        /// </summary>
        [CustomDisplayName("Task Warning Code")]
        TaskWarningCode = 80,
        /// <summary>
        /// WaitCommandDuration at 0x67 starts a gapless run to ActiveFixtureOffset at 0x6a (103 to
        /// 106).
        /// </summary>
        [CustomDisplayName("Wait Command Duration")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        WaitCommandDuration = 0x67,
        [CustomDisplayName("Coordinated Speed Target Actual")]
        CoordinatedSpeedTargetActual = 0x68,
        [CustomDisplayName("Dependent Coordinated Speed Target Actual")]
        DependentCoordinatedSpeedTargetActual = 0x69,
        [CustomDisplayName("Active Fixture Offset")]
        ActiveFixtureOffset = 0x6a,
        /// <summary>
        /// TaskStatus0 to TaskStatus2 are 0x6c, 0x6d and 110 (0x6e), so TaskStatusN = 0x6c + N.
        /// Neither 0x6b nor 0x6f is a member.
        /// </summary>
        [CustomDisplayName("Task Status 0")]
        TaskStatus0 = 0x6c,
        [CustomDisplayName("Task Status 1")]
        TaskStatus1 = 0x6d,
        [CustomDisplayName("Task Status 2")]
        TaskStatus2 = 110,
        /// <summary>
        /// The spindle speed targets follow the same scheme: Spindle N has code 0x70 + N for N from
        /// 0 to 3, so Spindle2SpeedTarget is 0x72.
        /// </summary>
        [CustomDisplayName("Spindle 0 Speed Target")]
        Spindle0SpeedTarget = 0x70,
        [CustomDisplayName("Spindle 1 Speed Target")]
        Spindle1SpeedTarget = 0x71,
        [CustomDisplayName("Spindle 2 Speed Target")]
        Spindle2SpeedTarget = 0x72,
        [CustomDisplayName("Spindle 3 Speed Target")]
        Spindle3SpeedTarget = 0x73,
        /// <summary>
        /// I, J, K and Plane for coordinate system 1 run from 0x76 to 0x79, with K written in
        /// decimal as 120 (0x78).
        /// </summary>
        [CustomDisplayName("Coordinate System 1 I")]
        CoordinateSystem1I = 0x76,
        [CustomDisplayName("Coordinate System 1 J")]
        CoordinateSystem1J = 0x77,
        [CustomDisplayName("Coordinate System 1 K")]
        CoordinateSystem1K = 120,
        [CustomDisplayName("Coordinate System 1 Plane")]
        CoordinateSystem1Plane = 0x79,
        /// <summary>
        /// ToolNumberActive through DependentCoordinatedSpeedTarget continue that run to 0x7d
        /// (125), making 0x76 to 0x7d one contiguous block.
        /// </summary>
        [CustomDisplayName("Tool Number Active")]
        ToolNumberActive = 0x7a,
        [CustomDisplayName("MFO")]
        MFO = 0x7b,
        [CustomDisplayName("Coordinated Speed Target")]
        CoordinatedSpeedTarget = 0x7c,
        [CustomDisplayName("Dependent Coordinated Speed Target")]
        DependentCoordinatedSpeedTarget = 0x7d,
        /// <summary>
        /// The acceleration and deceleration rates (0x84, 0x85) come before their matching times
        /// (0x86, 0x87), so each time code is its rate code plus 2.
        /// </summary>
        [CustomDisplayName("Coordinated Acceleration Rate")]
        CoordinatedAccelerationRate = 0x84,
        [CustomDisplayName("Coordinated Deceleration Rate")]
        CoordinatedDecelerationRate = 0x85,
        [CustomDisplayName("Coordinated Acceleration Time")]
        CoordinatedAccelerationTime = 0x86,
        [CustomDisplayName("Coordinated Deceleration Time")]
        CoordinatedDecelerationTime = 0x87,
        /// <summary>
        /// TaskMode at 0x89 and TaskState at 0x92 are not adjacent. TaskStateInternal is TaskState
        /// plus one.
        /// </summary>
        [CustomDisplayName("Task Mode")]
        TaskMode = 0x89,
        [CustomDisplayName("Task State")]
        TaskState = 0x92,
        [CustomDisplayName("Task State Internal")]
        TaskStateInternal = 0x93,
        /// <summary>
        /// ExecutionMode through ImmediateState fill 0x97 to 0x9b (151 to 155) without a gap.
        /// </summary>
        [CustomDisplayName("Execution Mode")]
        ExecutionMode = 0x97,
        [CustomDisplayName("Task Error Location")]
        TaskErrorLocation = 0x98,
        [CustomDisplayName("Task Warning Location")]
        TaskWarningLocation = 0x99,
        [CustomDisplayName("Program Persistent")]
        ProgramPersistent = 0x9a,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Immediate State")]
        ImmediateState = 0x9b,
        [CustomDisplayName("Enable Alignment Axes")]
        EnableAlignmentAxes = 0x9f,
        [CustomDisplayName("Queue Status")]
        QueueStatus = 0xa2,
        /// <summary>
        /// 0xa9 (169) sits one below SystemStatusSignal.PCModbusMasterConnected (0xaa). The two
        /// enums interleave their codes this way throughout but never share one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Coordinated Galvo Laser Output")]
        CoordinatedGalvoLaserOutput = 0xa9,
        [CustomDisplayName("Coordinated Motion Rate")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        CoordinatedMotionRate = 0xb8,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Coordinated Task Command")]
        CoordinatedTaskCommand = 0xb9,
        [CustomDisplayName("Fiber Move Count")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        FiberMoveCount = 0xc3,
        [CustomDisplayName("Enable State")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        EnableState = 0xe0,
        /// <summary>
        /// 240 is 0xf0, which falls between EnableState (0xe0) and TaskDoubleVariable (0xf8).
        /// </summary>
        [CustomDisplayName("Canned Function ID")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        CannedFunctionID = 240,
        [CustomDisplayName("Task Double Variable")]
        TaskDoubleVariable = 0xf8,
        [CustomDisplayName("Task Info Variable")]
        TaskInfoVariable = 0xf9,
        /// <summary>
        /// 0x10f (271) is the first code above 255. In an unchecked context, a byte cast of this or
        /// any later member wraps; for example, (byte)TaskReturnVariable is 271 - 256 = 15.
        /// </summary>
        [CustomDisplayName("Task Return Variable")]
        TaskReturnVariable = 0x10f,
        /// <summary>
        /// The fiber power, optimal power, sample count and search result codes are consecutive
        /// from 0x111 to 0x114. Only FiberPowerOptimal is hidden.
        /// </summary>
        [CustomDisplayName("Fiber Power")]
        FiberPower = 0x111,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Fiber Power Optimal")]
        FiberPowerOptimal = 0x112,
        [CustomDisplayName("Fiber Power Sample Count")]
        FiberPowerSampleCount = 0x113,
        [CustomDisplayName("Fiber Search Result")]
        FiberSearchResult = 0x114,
        [CustomDisplayName("Lookahead Moves Examined")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        LookaheadMovesExamined = 0x116,
        [CustomDisplayName("Program Line Number Internal")]
        ProgramLineNumberInternal = 0x142,
        [CustomDisplayName("Profile Control Mask")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ProfileControlMask = 0x144,
        /// <summary>
        /// QueueLineCount and QueueLineCapacity are 0x145 and 0x146, while QueueStatus sits far
        /// away at 0xa2.
        /// </summary>
        [CustomDisplayName("Queue Line Count")]
        QueueLineCount = 0x145,
        [CustomDisplayName("Queue Line Capacity")]
        QueueLineCapacity = 0x146,
        /// <summary>
        /// The immediate command error code and error location are consecutive, 0x149 and 330, with
        /// 330 being 0x14a written in decimal.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Immediate Command Error Code")]
        ImmediateCommandErrorCode = 0x149,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Immediate Command Error Location")]
        ImmediateCommandErrorLocation = 330,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Coordinated Arc Radius Reciprocal")]
        CoordinatedArcRadiusReciprocal = 0x16b,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Motion Engine Stage")]
        MotionEngineStage = 0x16f,
        /// <summary>
        /// 370 is 0x172, so CoordinatedTimeScale and its derivative at 0x173 are adjacent.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Coordinated Time Scale")]
        CoordinatedTimeScale = 370,
        [CustomDisplayName("Coordinated Time Scale Derivative")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        CoordinatedTimeScaleDerivative = 0x173,
        /// <summary>
        /// IFOVSpeedScale is written as 380 (0x17c). Codes from there run to 0x182, skip 0x183 to
        /// 0x185, then continue from 0x186 to 0x193 (390 to 403). That second run also holds
        /// TaskInternalDebug at 0x18e and IFOVFOVPositionH written as 400 (0x190).
        /// </summary>
        [CustomDisplayName("IFOV Speed Scale")]
        IFOVSpeedScale = 380,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("IFOV Speed Scale Average")]
        IFOVSpeedScaleAverage = 0x17d,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("IFOV Generation Frame Counter")]
        IFOVGenerationFrameCounter = 0x17e,
        [CustomDisplayName("IFOV Generation Time Original")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IFOVGenerationTimeOriginal = 0x17f,
        [CustomDisplayName("IFOV Generation Time Modified")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IFOVGenerationTimeModified = 0x180,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("IFOV Coordinated Position Command")]
        IFOVCoordinatedPositionCommand = 0x181,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("IFOV Coordinated Speed Command")]
        IFOVCoordinatedSpeedCommand = 0x182,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("IFOV Center Point H")]
        IFOVCenterPointH = 0x186,
        [CustomDisplayName("IFOV Center Point V")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IFOVCenterPointV = 0x187,
        [CustomDisplayName("IFOV Trajectory Count")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IFOVTrajectoryCount = 0x188,
        [CustomDisplayName("IFOV Trajectory Index")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IFOVTrajectoryIndex = 0x189,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("IFOV Attempt Code")]
        IFOVAttemptCode = 0x18a,
        [CustomDisplayName("IFOV Generation Frame Index")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IFOVGenerationFrameIndex = 0x18b,
        [CustomDisplayName("IFOV Maximum Velocity")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IFOVMaximumVelocity = 0x18c,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("IFOV Ideal Velocity")]
        IFOVIdealVelocity = 0x18d,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Task Internal Debug")]
        TaskInternalDebug = 0x18e,
        [CustomDisplayName("IFOV Coordinated Acceleration Command")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IFOVCoordinatedAccelerationCommand = 0x18f,
        [CustomDisplayName("IFOV FOV Position H")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IFOVFOVPositionH = 400,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("IFOV FOV Position V")]
        IFOVFOVPositionV = 0x191,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("IFOV FOV Dimension H")]
        IFOVFOVDimensionH = 0x192,
        [CustomDisplayName("IFOV FOV Dimension V")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IFOVFOVDimensionV = 0x193,
        /// <summary>
        /// The motion buffer, motion line number, active move, execution line, scheduler and
        /// critical section members fill 0x1ab to 0x1b8 (427 to 440) without a gap.
        /// MotionBufferRetraceMoves is written as 430 (0x1ae).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Motion Buffer Elements")]
        MotionBufferElements = 0x1ab,
        [CustomDisplayName("Motion Buffer Moves")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        MotionBufferMoves = 0x1ac,
        [CustomDisplayName("Motion Line Number")]
        MotionLineNumber = 0x1ad,
        [CustomDisplayName("Motion Buffer Retrace Moves")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        MotionBufferRetraceMoves = 430,
        [CustomDisplayName("Motion Buffer Retrace Elements")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        MotionBufferRetraceElements = 0x1af,
        [CustomDisplayName("Motion Buffer Index")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        MotionBufferIndex = 0x1b0,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Motion Buffer Index Lookahead")]
        MotionBufferIndexLookahead = 0x1b1,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Motion Buffer Processing Blocked")]
        MotionBufferProcessingBlocked = 0x1b2,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Active Move Valid")]
        ActiveMoveValid = 0x1b3,
        [CustomDisplayName("Task Execution Lines")]
        TaskExecutionLines = 0x1b4,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Scheduler Task Holds")]
        SchedulerTaskHolds = 0x1b5,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Scheduler Program Loop Runs")]
        SchedulerProgramLoopRuns = 0x1b6,
        [CustomDisplayName("Scheduler Task Blocked")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        SchedulerTaskBlocked = 0x1b7,
        [CustomDisplayName("Critical Section Active")]
        CriticalSectionActive = 0x1b8,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Axes Slowdown Reason")]
        AxesSlowdownReason = 0x1c0,
        /// <summary>
        /// TaskExecutionTime, its maximum and TaskExecutionLinesMaximum are 0x1c2 to 0x1c4, while
        /// TaskExecutionLines itself sits back at 0x1b4.
        /// </summary>
        [CustomDisplayName("Task Execution Time")]
        TaskExecutionTime = 0x1c2,
        [CustomDisplayName("Task Execution Time Maximum")]
        TaskExecutionTimeMaximum = 0x1c3,
        [CustomDisplayName("Task Execution Lines Maximum")]
        TaskExecutionLinesMaximum = 0x1c4,
        /// <summary>
        /// The lookahead deceleration members end the enum at 0x1c9 (457), the highest code here.
        /// Any larger int cast to this type has no name.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Lookahead Decel Reason")]
        LookaheadDecelReason = 0x1c7,
        [CustomDisplayName("Lookahead Decel Moves")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        LookaheadDecelMoves = 0x1c8,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Lookahead Decel Distance")]
        LookaheadDecelDistance = 0x1c9
    }
}
