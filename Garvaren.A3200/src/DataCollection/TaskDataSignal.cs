using System;
using System.ComponentModel;

namespace Garvaren.A3200.DataCollection
{
	/// <summary>
	/// Define task data signals that can be collected.
	/// </summary>
	public enum TaskDataSignal
		{
		/// <summary>
		/// Line number within program. Maintained across stop/start. Refreshes 
		/// speed reporter page when data is displayed.
		/// </summary>
		[CustomDisplayName("Program Line Number")]
		ProgramLineNumber = 17,
		/// <summary>
		/// Coordinated move execution (bit-mapped)
		/// </summary>
		[CustomDisplayName("Coordinated Flags")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CoordinatedFlags = 45,
		/// <summary>
		/// Coordinated arc move starting angle
		/// </summary>
		[CustomDisplayName("Coordinated Arc Start Angle")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CoordinatedArcStartAngle = 58,
		/// <summary>
		/// Coordinated arc move ending angle
		/// </summary>
		[CustomDisplayName("Coordinated Arc End Angle")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CoordinatedArcEndAngle = 59,
		/// <summary>
		/// Radius of coordinated motion arc
		/// </summary>
		[CustomDisplayName("Coordinated Arc Radius")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CoordinatedArcRadius = 60,
		/// <summary>
		/// Measure of Radial Errors for Coordinated Arc Moves
		/// </summary>
		[CustomDisplayName("Coordinated Arc Radius Error")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CoordinatedArcRadiusError = 61,
		/// <summary>
		/// Coordinated motion position command
		/// </summary>
		[CustomDisplayName("Coordinated Position Command")]
		CoordinatedPositionCommand = 62,
		/// <summary>
		/// Coordinated motion speed command
		/// </summary>
		[CustomDisplayName("Coordinated Speed Command")]
		CoordinatedSpeedCommand = 63,
		/// <summary>
		/// Coordinated motion acceleration command
		/// </summary>
		[CustomDisplayName("Coordinated Acceleration Command")]
		CoordinatedAccelerationCommand = 64,
		/// <summary>
		/// Total distance of coordinated motion move
		/// </summary>
		[CustomDisplayName("Coordinated Total Distance")]
		CoordinatedTotalDistance = 65,
		/// <summary>
		/// Percentage complete of coordinated motion
		/// </summary>
		[CustomDisplayName("Coordinated Percent Done")]
		CoordinatedPercentDone = 66,
		/// <summary>
		/// Command delta between now and one millisecond in the past
		/// </summary>
		[CustomDisplayName("Coordinated Position Command Backwards Diff")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CoordinatedPositionCommandBackwardsDiff = 67,
		/// <summary>
		/// Contents of a program variable
		/// </summary>
		[CustomDisplayName("Program Variable")]
		ProgramVariable = 75,
		/// <summary>
		/// An internal task parameter
		/// </summary>
		[CustomDisplayName("Task Parameter")]
		TaskParameter = 77,
		/// <summary>
		/// Error code for any task errors
		/// </summary>
		[CustomDisplayName("Task Error Code")]
		TaskErrorCode = 79,
		/// <summary>
		/// Warning code for task warnings
		/// </summary>
		[CustomDisplayName("Task Warning Code")]
		TaskWarningCode = 80,
		/// <summary>
		/// The relative test time of a PLC WAIT (PS command completion)
		/// </summary>
		[CustomDisplayName("Wait Command Duration")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		WaitCommandDuration = 103,
		/// <summary>
		/// The actual speed being acheived at this point in the motion
		/// </summary>
		[CustomDisplayName("Coordinated Speed Target Actual")]
		CoordinatedSpeedTargetActual = 104,
		/// <summary>
		/// The actual dependent coordinated motion speed target
		/// </summary>
		[CustomDisplayName("Dependent Coordinated Speed Target Actual")]
		DependentCoordinatedSpeedTargetActual = 105,
		/// <summary>
		/// The active fixture offset
		/// </summary>
		[CustomDisplayName("Active Fixture Offset")]
		ActiveFixtureOffset = 106,
		/// <summary>
		/// The most recent information returned from the Task Status bit array
		/// </summary>
		[CustomDisplayName("Task Status 0")]
		TaskStatus0 = 108,
		/// <summary>
		/// The most recent information returned from the Task Status bit array
		/// </summary>
		[CustomDisplayName("Task Status 1")]
		TaskStatus1 = 109,
		/// <summary>
		/// The most recent information returned from the Task Status bit array
		/// </summary>
		[CustomDisplayName("Task Status 2")]
		TaskStatus2 = 110,
		/// <summary>
		/// The active speed target of the spindle
		/// </summary>
		[CustomDisplayName("Spindle 0 Speed Target")]
		Spindle0SpeedTarget = 112,
		/// <summary>
		/// The active speed target of the spindle
		/// </summary>
		[CustomDisplayName("Spindle 1 Speed Target")]
		Spindle1SpeedTarget = 113,
		/// <summary>
		/// The active speed target of the spindle
		/// </summary>
		[CustomDisplayName("Spindle 2 Speed Target")]
		Spindle2SpeedTarget = 114,
		/// <summary>
		/// The active speed target of the spindle
		/// </summary>
		[CustomDisplayName("Spindle 3 Speed Target")]
		Spindle3SpeedTarget = 115,
		/// <summary>
		/// World coordinate system's orientation (i hat) offset
		/// </summary>
		[CustomDisplayName("Coordinate System 1 I")]
		CoordinateSystem1I = 118,
		/// <summary>
		/// World coordinate system's orientation (j hat) offset
		/// </summary>
		[CustomDisplayName("Coordinate System 1 J")]
		CoordinateSystem1J = 119,
		/// <summary>
		/// World coordinate system's orientation (k hat) offset
		/// </summary>
		[CustomDisplayName("Coordinate System 1 K")]
		CoordinateSystem1K = 120,
		/// <summary>
		/// Active collection of axes used for tool rotation (vector orientation)
		/// </summary>
		[CustomDisplayName("Coordinate System 1 Plane")]
		CoordinateSystem1Plane = 121,
		/// <summary>
		/// Active tool number
		/// </summary>
		[CustomDisplayName("Tool Number Active")]
		ToolNumberActive = 122,
		/// <summary>
		/// Accumulated motion feedrate override value
		/// </summary>
		[CustomDisplayName("MFO")]
		MFO = 123,
		/// <summary>
		/// The produced coordinated motion speed so far in a move traveling towards the targeted
		/// program feedrate
		/// </summary>
		[CustomDisplayName("Coordinated Speed Target")]
		CoordinatedSpeedTarget = 124,
		/// <summary>
		/// The produced dependent coordinated motion speed so far in a move traveling towards the targeted
		/// program feedrate
		/// </summary>
		[CustomDisplayName("Dependent Coordinated Speed Target")]
		DependentCoordinatedSpeedTarget = 125,
		/// <summary>
		/// Calculated Acceleration Rate
		/// </summary>
		[CustomDisplayName("Coordinated Acceleration Rate")]
		CoordinatedAccelerationRate = 132,
		/// <summary>
		/// Calculated Deceleration Rate
		/// </summary>
		[CustomDisplayName("Coordinated Deceleration Rate")]
		CoordinatedDecelerationRate = 133,
		/// <summary>
		/// Calculated Acceleration Time
		/// </summary>
		[CustomDisplayName("Coordinated Acceleration Time")]
		CoordinatedAccelerationTime = 134,
		/// <summary>
		/// Calculated Deceleration Time
		/// </summary>
		[CustomDisplayName("Coordinated Deceleration Time")]
		CoordinatedDecelerationTime = 135,
		/// <summary>
		/// The mode of this task; A3200.HostInterface.TaskMode.Program, 
		/// A3200.HostInterface.TaskMode.DirectCommand or A3200.HostInterface.TaskMode.Teach
		/// </summary>
		[CustomDisplayName("Task Mode")]
		TaskMode = 137,
		/// <summary>
		/// The state of the A3200 .NET wrapper's execution engine.
		/// </summary>
		[CustomDisplayName("Task State")]
		TaskState = 146,
		/// <summary>
		/// Internal A3200.HostInterface.TaskStateInternalBits, bit-mapped
		/// </summary>
		[CustomDisplayName("Task State Internal")]
		TaskStateInternal = 147,
		/// <summary>
		/// The current execution mode of the task.
		/// </summary>
		[CustomDisplayName("Execution Mode")]
		ExecutionMode = 151,
		/// <summary>
		/// Error location (for editors) for any task errors
		/// </summary>
		[CustomDisplayName("Task Error Location")]
		TaskErrorLocation = 152,
		/// <summary>
		/// Warning location (for editors) for task warnings
		/// </summary>
		[CustomDisplayName("Task Warning Location")]
		TaskWarningLocation = 153,
		/// <summary>
		/// Value of program persistent data (read-only)
		/// </summary>
		[CustomDisplayName("Program Persistent")]
		ProgramPersistent = 154,
		/// <summary>
		/// Immediate state for key states (i.e. modal)
		/// </summary>
		[CustomDisplayName("Immediate State")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ImmediateState = 155,
		/// <summary>
		/// Axes used as the alignment axes, bit-mapped
		/// </summary>
		[CustomDisplayName("Enable Alignment Axes")]
		EnableAlignmentAxes = 159,
		/// <summary>
		/// Status of queue between foreground and run-time task
		/// </summary>
		[CustomDisplayName("Queue Status")]
		QueueStatus = 162,
		/// <summary>
		/// Coordinated motion desired polar/galvo laser output
		/// </summary>
		[CustomDisplayName("Coordinated Galvo Laser Output")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CoordinatedGalvoLaserOutput = 169,
		/// <summary>
		/// The rate at which the coordinated motion is executing.
		/// </summary>
		[CustomDisplayName("Coordinated Motion Rate")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CoordinatedMotionRate = 184,
		/// <summary>
		/// Coordinated motion task command.
		/// </summary>
		[CustomDisplayName("Coordinated Task Command")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CoordinatedTaskCommand = 185,
		/// <summary>
		/// Count of fiber move fiber power samples that are available.
		/// </summary>
		[CustomDisplayName("Fiber Move Count")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		FiberMoveCount = 195,
		/// <summary>
		/// Bit-mapped indicator of current system state
		/// </summary>
		[CustomDisplayName("Enable State")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		EnableState = 224,
		/// <summary>
		/// ID number of the canned function.
		/// </summary>
		[CustomDisplayName("Canned Function ID")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CannedFunctionID = 240,
		/// <summary>
		/// Contents of a program double variable
		/// </summary>
		[CustomDisplayName("Task Double Variable")]
		TaskDoubleVariable = 248,
		/// <summary>
		/// An internal task infomation variable
		/// </summary>
		[CustomDisplayName("Task Info Variable")]
		TaskInfoVariable = 249,
		/// <summary>
		/// Contents of a program return or internal task parameter variable
		/// </summary>
		[CustomDisplayName("Task Return Variable")]
		TaskReturnVariable = 271,
		/// <summary>
		/// Value of fiber power being collected
		/// </summary>
		[CustomDisplayName("Fiber Power")]
		FiberPower = 273,
		/// <summary>
		/// Value of fiber power being collected after the motion has been optimized during execution
		/// time.
		/// </summary>
		[CustomDisplayName("Fiber Power Optimal")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		FiberPowerOptimal = 274,
		/// <summary>
		/// Count of fiber power seen during coordinated or linear move mark sections
		/// </summary>
		[CustomDisplayName("Fiber Power Sample Count")]
		FiberPowerSampleCount = 275,
		/// <summary>
		/// Current result of fiber power search being performed
		/// </summary>
		[CustomDisplayName("Fiber Search Result")]
		FiberSearchResult = 276,
		/// <summary>
		/// Number of moves that have been examined by the motion lookahead processor.
		/// </summary>
		[CustomDisplayName("Lookahead Moves Examined")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		LookaheadMovesExamined = 278,
		/// <summary>
		/// The internal program line number
		/// </summary>
		[CustomDisplayName("Program Line Number Internal")]
		ProgramLineNumberInternal = 322,
		/// <summary>
		/// Current mask of what motion the profiler is synchronized to
		/// </summary>
		[CustomDisplayName("Profile Control Mask")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ProfileControlMask = 324,
		/// <summary>
		/// Number of program lines stored in TPLine (detects end-of-function corruption)
		/// </summary>
		[CustomDisplayName("Queue Line Count")]
		QueueLineCount = 325,
		/// <summary>
		/// Maximum number of lines available in the queueLines array
		/// </summary>
		[CustomDisplayName("Queue Line Capacity")]
		QueueLineCapacity = 326,
		/// <summary>
		/// Error code of last immediate command or 0 of no error.
		/// </summary>
		[CustomDisplayName("Immediate Command Error Code")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ImmediateCommandErrorCode = 329,
		/// <summary>
		/// Program line number for command that caused error.
		/// </summary>
		[CustomDisplayName("Immediate Command Error Location")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ImmediateCommandErrorLocation = 330,
		/// <summary>
		/// Reciprocal of coordinated arc radius.
		/// </summary>
		[CustomDisplayName("Coordinated Arc Radius Reciprocal")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CoordinatedArcRadiusReciprocal = 363,
		/// <summary>
		/// The type of lookahead stage that the motion is current working on.
		/// </summary>
		[CustomDisplayName("Motion Engine Stage")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MotionEngineStage = 367,
		/// <summary>
		/// Current time scale factor.
		/// </summary>
		[CustomDisplayName("Coordinated Time Scale")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CoordinatedTimeScale = 370,
		/// <summary>
		/// Current time scale derivative factor.
		/// </summary>
		[CustomDisplayName("Coordinated Time Scale Derivative")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		CoordinatedTimeScaleDerivative = 371,
		/// <summary>
		/// Current speed of the regular output frames.
		/// </summary>
		[CustomDisplayName("IFOV Speed Scale")]
		IFOVSpeedScale = 380,
		/// <summary>
		/// Average speed of the regular output frames in meters per seconds.
		/// </summary>
		[CustomDisplayName("IFOV Speed Scale Average")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVSpeedScaleAverage = 381,
		/// <summary>
		/// Counter that calculates the number of frames that have been calculated by the speed scale
		/// engine.
		/// </summary>
		[CustomDisplayName("IFOV Generation Frame Counter")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVGenerationFrameCounter = 382,
		/// <summary>
		/// Amount of frames at the beginning of the move that are performed at the off-end (slower
		/// speed scale).
		/// </summary>
		[CustomDisplayName("IFOV Generation Time Original")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVGenerationTimeOriginal = 383,
		/// <summary>
		/// Amount of frames after the slower speed of the beginning of the move.
		/// </summary>
		[CustomDisplayName("IFOV Generation Time Modified")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVGenerationTimeModified = 384,
		/// <summary>
		/// The point in space where the coordinated axes are at as the interface is generating in
		/// meters.
		/// </summary>
		[CustomDisplayName("IFOV Coordinated Position Command")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVCoordinatedPositionCommand = 385,
		/// <summary>
		/// Coordinated motion speed at the start of the next FOV in meters/second.
		/// </summary>
		[CustomDisplayName("IFOV Coordinated Speed Command")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVCoordinatedSpeedCommand = 386,
		/// <summary>
		/// Center point coordinate for generation of a circular or oval-shaped field of view.
		/// </summary>
		[CustomDisplayName("IFOV Center Point H")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVCenterPointH = 390,
		/// <summary>
		/// Center point coordinate for generation of a circular or oval-shaped field of view.
		/// </summary>
		[CustomDisplayName("IFOV Center Point V")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVCenterPointV = 391,
		/// <summary>
		/// Total amount of configured trajectories from Locate Target, Line Unit Set, Window Generate,
		/// and complete creation of sixteen individual lines.
		/// </summary>
		[CustomDisplayName("IFOV Trajectory Count")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVTrajectoryCount = 392,
		/// <summary>
		/// The current trajectory being configured by Locate Target, Line Unit Set, Window Generate,
		/// and the sixteen individual lines.
		/// </summary>
		[CustomDisplayName("IFOV Trajectory Index")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVTrajectoryIndex = 393,
		/// <summary>
		/// Attempt code as to why the end of the move was not able to be reached.
		/// </summary>
		[CustomDisplayName("IFOV Attempt Code")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVAttemptCode = 394,
		/// <summary>
		/// Amount of the following move that has been ground into the first move.
		/// </summary>
		[CustomDisplayName("IFOV Generation Frame Index")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVGenerationFrameIndex = 395,
		/// <summary>
		/// IFOV Maximum Velocity
		/// </summary>
		[CustomDisplayName("IFOV Maximum Velocity")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVMaximumVelocity = 396,
		/// <summary>
		/// IFOV Ideal Velocity
		/// </summary>
		[CustomDisplayName("IFOV Ideal Velocity")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVIdealVelocity = 397,
		/// <summary>
		/// For Internal Task Debugging.  Don't use without being instructed.
		/// </summary>
		[CustomDisplayName("Task Internal Debug")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		TaskInternalDebug = 398,
		/// <summary>
		/// Acceleration at the start of the IFOV interface point.
		/// </summary>
		[CustomDisplayName("IFOV Coordinated Acceleration Command")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVCoordinatedAccelerationCommand = 399,
		/// <summary>
		/// Field of view Position origin of horizontal component.
		/// </summary>
		[CustomDisplayName("IFOV FOV Position H")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVFOVPositionH = 400,
		/// <summary>
		/// Field of view Position origin of vertical component
		/// </summary>
		[CustomDisplayName("IFOV FOV Position V")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVFOVPositionV = 401,
		/// <summary>
		/// Field of view Window Dimension Horizontal
		/// </summary>
		[CustomDisplayName("IFOV FOV Dimension H")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVFOVDimensionH = 402,
		/// <summary>
		/// Field of view Window Dimension Vertical
		/// </summary>
		[CustomDisplayName("IFOV FOV Dimension V")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IFOVFOVDimensionV = 403,
		/// <summary>
		/// Number of Motion Buffer elements currently in use
		/// </summary>
		[CustomDisplayName("Motion Buffer Elements")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MotionBufferElements = 427,
		/// <summary>
		/// Number of Motion Buffer moves currently in use
		/// </summary>
		[CustomDisplayName("Motion Buffer Moves")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MotionBufferMoves = 428,
		/// <summary>
		/// Indicates the most recent queue line with motion in the current or next move, if one exists
		/// </summary>
		[CustomDisplayName("Motion Line Number")]
		MotionLineNumber = 429,
		/// <summary>
		/// Number of moves to be retraced
		/// </summary>
		[CustomDisplayName("Motion Buffer Retrace Moves")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MotionBufferRetraceMoves = 430,
		/// <summary>
		/// Number of motion buffer elements to be retraced
		/// </summary>
		[CustomDisplayName("Motion Buffer Retrace Elements")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MotionBufferRetraceElements = 431,
		/// <summary>
		/// Element being executed
		/// </summary>
		[CustomDisplayName("Motion Buffer Index")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MotionBufferIndex = 432,
		/// <summary>
		/// Element being constructed by the lookahead
		/// </summary>
		[CustomDisplayName("Motion Buffer Index Lookahead")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MotionBufferIndexLookahead = 433,
		/// <summary>
		/// Normal Read-Only: Flag that further buffering can't happen due to motion/line congestion
		/// Teach Read-Only: Used in Motion Buffer Teach for backing up elements in the buffer prior to adding new elements
		/// Teach Write Only (Deprecated): Sets the Motion Buffer pointer to a specific position
		/// </summary>
		[CustomDisplayName("Motion Buffer Processing Blocked")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		MotionBufferProcessingBlocked = 434,
		/// <summary>
		/// A flag indicating whether or not there is an active move in the system.  This is necessary to prevent Motion Buffer Delete in the middle of a move
		/// </summary>
		[CustomDisplayName("Active Move Valid")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ActiveMoveValid = 435,
		/// <summary>
		/// Total number of program lines executed during program execution
		/// </summary>
		[CustomDisplayName("Task Execution Lines")]
		TaskExecutionLines = 436,
		/// <summary>
		/// The Number of times the scheduler called the HoldTask function
		/// </summary>
		[CustomDisplayName("Scheduler Task Holds")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		SchedulerTaskHolds = 437,
		/// <summary>
		/// The number of times the scheduler called the RunProgram function
		/// </summary>
		[CustomDisplayName("Scheduler Program Loop Runs")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		SchedulerProgramLoopRuns = 438,
		/// <summary>
		/// The number of loops during which the scheduler failed to call HoldTask or run a program
		/// </summary>
		[CustomDisplayName("Scheduler Task Blocked")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		SchedulerTaskBlocked = 439,
		/// <summary>
		/// The boolean representation of the critical section being active
		/// </summary>
		[CustomDisplayName("Critical Section Active")]
		CriticalSectionActive = 440,
		/// <summary>
		/// Reason for comp pump to slowdown
		/// </summary>
		[CustomDisplayName("Axes Slowdown Reason")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		AxesSlowdownReason = 448,
		/// <summary>
		/// Current Program Execution Time (read-only)
		/// </summary>
		[CustomDisplayName("Task Execution Time")]
		TaskExecutionTime = 450,
		/// <summary>
		/// Maximum Program Execution Time (read-only)
		/// </summary>
		[CustomDisplayName("Task Execution Time Maximum")]
		TaskExecutionTimeMaximum = 451,
		/// <summary>
		/// Most program lines executed in one execution interval since start of last run
		/// </summary>
		[CustomDisplayName("Task Execution Lines Maximum")]
		TaskExecutionLinesMaximum = 452,
		/// <summary>
		/// Reason for decelerating move found in lookahead
		/// </summary>
		[CustomDisplayName("Lookahead Decel Reason")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		LookaheadDecelReason = 455,
		/// <summary>
		/// Number of moves decelerating before this move found in lookahead
		/// </summary>
		[CustomDisplayName("Lookahead Decel Moves")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		LookaheadDecelMoves = 456,
		/// <summary>
		/// Distance decelerated to this move found in lookahead
		/// </summary>
		[CustomDisplayName("Lookahead Decel Distance")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		LookaheadDecelDistance = 457
		}
}
