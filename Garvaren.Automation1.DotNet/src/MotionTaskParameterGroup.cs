using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// The MotionTaskParameterGroup class contains parameters related to Motion.
	/// </summary>
	public sealed class MotionTaskParameterGroup : ParameterGroup
	{
		// ========================== Internal block starts here ===================================
		internal MotionTaskParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
		{
			// Defaults must lie inside their own bounds, or ResetValue would throw. For example,
			// DefaultTaskWaitMode defaults to 3 with bounds 1 to 3. SpindleAxis defaults to -1 and
			// allows -1 to 31. MotionUpdateRate defaults to 1 khz within 0.02 to 100.
			List<Parameter> parameters = new List<Parameter>()
			{
				(CoordinatedAccelLimitSetup = new IntegerParameter(ControllerContext.Task, contextKey, 223, "CoordinatedAccelLimitSetup", null, 0, 1, 0, getParameter, setParameter)),
				(CoordinatedMoveDurationMinimum = new IntegerParameter(ControllerContext.Task, contextKey, 247, "CoordinatedMoveDurationMinimum", "time milliseconds", 0, 1000, 0, getParameter, setParameter)),
				(CutterTolerance = new DoubleParameter(ControllerContext.Task, contextKey, 227, "CutterTolerance", "degrees", 0.5, null, null, getParameter, setParameter)),
				(DefaultCoordinatedAccelLimit = new DoubleParameter(ControllerContext.Task, contextKey, 220, "DefaultCoordinatedAccelLimit", "dominant acceleration", 0, null, 0, getParameter, setParameter)),
				(DefaultCoordinatedCircularAccelLimit = new DoubleParameter(ControllerContext.Task, contextKey, 222, "DefaultCoordinatedCircularAccelLimit", "dominant acceleration", 0, null, 0, getParameter, setParameter)),
				(DefaultCoordinatedRampMode = new IntegerParameter(ControllerContext.Task, contextKey, 174, "DefaultCoordinatedRampMode", null, 0, 1, 0, getParameter, setParameter)),
				(DefaultCoordinatedRampRate = new DoubleParameter(ControllerContext.Task, contextKey, 115, "DefaultCoordinatedRampRate", "dominant acceleration", 500, null, 0, getParameter, setParameter)),
				(DefaultCoordinatedRampTime = new DoubleParameter(ControllerContext.Task, contextKey, 175, "DefaultCoordinatedRampTime", "time seconds", 0.5, null, 0, getParameter, setParameter)),
				(DefaultCoordinatedRampType = new IntegerParameter(ControllerContext.Task, contextKey, 268, "DefaultCoordinatedRampType", null, 2, 2, 0, getParameter, setParameter)),
				(DefaultCoordinatedSCurvePercentage = new DoubleParameter(ControllerContext.Task, contextKey, 74, "DefaultCoordinatedSCurvePercentage", "percent", 50, 100, 0, getParameter, setParameter)),
				(DefaultCoordinatedSpeed = new DoubleParameter(ControllerContext.Task, contextKey, 114, "DefaultCoordinatedSpeed", "dominant velocity", 50, null, 0, getParameter, setParameter)),
				(DefaultDependentCoordinatedAccelLimit = new DoubleParameter(ControllerContext.Task, contextKey, 221, "DefaultDependentCoordinatedAccelLimit", "dependent acceleration", 0, null, 0, getParameter, setParameter)),
				(DefaultDependentCoordinatedRampRate = new DoubleParameter(ControllerContext.Task, contextKey, 116, "DefaultDependentCoordinatedRampRate", "dependent acceleration", 3600, null, 0, getParameter, setParameter)),
				(DefaultDependentCoordinatedSpeed = new DoubleParameter(ControllerContext.Task, contextKey, 219, "DefaultDependentCoordinatedSpeed", "dependent velocity", 360, null, 0, getParameter, setParameter)),
				(DefaultSpindleSpeed = new DoubleParameter(ControllerContext.Task, contextKey, 272, "DefaultSpindleSpeed", "dependent velocity", 360, null, 0, getParameter, setParameter)),
				(DefaultTaskMotionMode = new IntegerParameter(ControllerContext.Task, contextKey, 248, "DefaultTaskMotionMode", null, 1, 3, 0, getParameter, setParameter)),
				(DefaultTaskTargetMode = new IntegerParameter(ControllerContext.Task, contextKey, 267, "DefaultTaskTargetMode", null, 0, 1, 0, getParameter, setParameter)),
				(DefaultTaskTimeUnits = new IntegerParameter(ControllerContext.Task, contextKey, 349, "DefaultTaskTimeUnits", null, 0, 1, 0, getParameter, setParameter)),
				(DefaultTaskWaitMode = new IntegerParameter(ControllerContext.Task, contextKey, 73, "DefaultTaskWaitMode", null, 3, 3, 1, getParameter, setParameter)),
				(FeedholdInput = new IntegerParameter(ControllerContext.Task, contextKey, 228, "FeedholdInput", null, 0, null, 0, getParameter, setParameter)),
				(FeedholdSetup = new IntegerParameter(ControllerContext.Task, contextKey, 229, "FeedholdSetup", null, 0, null, null, getParameter, setParameter)),
				(MaxLookaheadMoves = new IntegerParameter(ControllerContext.Task, contextKey, 224, "MaxLookaheadMoves", null, 100, 1000000, 10, getParameter, setParameter)),
				(MaxRetraceMoves = new IntegerParameter(ControllerContext.Task, contextKey, 411, "MaxRetraceMoves", null, 0, 5000, 0, getParameter, setParameter)),
				(MfoAnalogInput = new IntegerParameter(ControllerContext.Task, contextKey, 230, "MfoAnalogInput", null, 0, null, 0, getParameter, setParameter)),
				(MfoAnalogMaxVoltage = new DoubleParameter(ControllerContext.Task, contextKey, 256, "MfoAnalogMaxVoltage", "volts", 10, 10, -10, getParameter, setParameter)),
				(MfoAnalogMinVoltage = new DoubleParameter(ControllerContext.Task, contextKey, 255, "MfoAnalogMinVoltage", "volts", -10, 10, -10, getParameter, setParameter)),
				(MfoAnalogStep = new DoubleParameter(ControllerContext.Task, contextKey, 262, "MfoAnalogStep", null, 5, null, 0, getParameter, setParameter)),
				(MfoMaximum = new DoubleParameter(ControllerContext.Task, contextKey, 257, "MfoMaximum", null, 200, null, 0, getParameter, setParameter)),
				(MfoMinimum = new DoubleParameter(ControllerContext.Task, contextKey, 261, "MfoMinimum", null, 0, null, null, getParameter, setParameter)),
				(MotionInterpolationMode = new IntegerParameter(ControllerContext.Task, contextKey, 332, "MotionInterpolationMode", null, 0, 1, 0, getParameter, setParameter)),
				(MotionUpdateRate = new DoubleParameter(ControllerContext.Task, contextKey, 245, "MotionUpdateRate", "khz", 1, 100, 0.02, getParameter, setParameter)),
				(RadiusCorrectionThreshold = new DoubleParameter(ControllerContext.Task, contextKey, 225, "RadiusCorrectionThreshold", null, 0.05, 360, 0, getParameter, setParameter)),
				(RadiusErrorThreshold = new DoubleParameter(ControllerContext.Task, contextKey, 226, "RadiusErrorThreshold", null, 5, null, -1, getParameter, setParameter)),
				(SpindleAxis = new IntegerParameter(ControllerContext.Task, contextKey, 235, "SpindleAxis", null, -1, 31, -1, getParameter, setParameter)),
				(SpindleMsoInput = new IntegerParameter(ControllerContext.Task, contextKey, 231, "SpindleMsoInput", null, 0, null, 0, getParameter, setParameter))
			};

			// AllParameters is fixed once construction ends. Any parameter added above must also
			// be added to this list, or it will not appear when the group is enumerated.
			AllParameters = parameters.AsReadOnly();
		}
		// ========================== Internal block ends here =====================================

		/// <summary>
		/// Gets the name of the motion task parameter group.
		/// </summary>
		public override string GroupName
		{
			// This literal is the group name callers see.
			get { return "Motion"; }
		}

		/// <summary>
		/// An read-only list of all of the parameters in the motion task parameter group.
		/// </summary>
		public override IReadOnlyList<Parameter> AllParameters { get; }

		/// <summary>
		/// <para>
		/// CoordinatedAccelLimitSetup is a switch that controls how and when the acceleration
		/// limit is applied.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// If set to zero when the acceleration limit is applied, moves issued after the
		/// acceleration limit change will be at the limit specified by that command.  If
		/// the acceleration limit is changed while any moves are active, these moves in
		/// the planner will keep the acceleration limit they were planned with; in other
		/// words, only moves issued after the limit was changed will have the new
		/// acceleration  limit.
		/// If set to one when the acceleration limit is applied, moves issued after the
		/// acceleration limit change will be at the coordinated acceleration limit
		/// specified by CoordinatedAccelLimit.  Any moves currently queued or in process
		/// will be adjusted so that the acceleration limit specified by CoordinatedAccelLimit
		/// takes affect immediately.
		/// </para>
		/// </remarks>
		public IntegerParameter CoordinatedAccelLimitSetup { get; }

		/// <summary>
		/// <para>
		/// CoordinatedMoveDurationMinimum is used to eliminate small, incremental moves.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// If the move generated by the move command is smaller than the minimum number
		/// of milliseconds of travel the move will not be made.  It will complete immediately.
		///
		/// Ranges/Defaults:
		/// This variable should only be set to non-zero values when the user has a good
		/// understanding of the effect of small moves and how the motion profiles will be changed.
		/// </para>
		/// </remarks>
		public IntegerParameter CoordinatedMoveDurationMinimum { get; }

		/// <summary>
		/// <para>
		/// CutterTolerance is the maximum deviation from the theoretical path for a compressor
		/// to start a new move.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// This is the fastest that a tangential axis (C axis) is allowed to rotate during
		/// a move.  Higher values will result in higher tangential axis velocity,
		/// and higher deviation from the programmed path.  Lower values will result
		/// in a smaller deviation, but lower velocities.
		/// </para>
		/// </remarks>
		public DoubleParameter CutterTolerance { get; }

		/// <summary>
		/// <para>
		/// DefaultCoordinatedAccelLimit is the default dominant acceleration
		/// limit that is used in coordinated moves.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// This variable is ignored if the user has used the ACCEL command and
		/// CoordinatedAccelLimitSetup is equal to 1.  Additionally, this variable is ignored
		/// if the user has changed the coordinated acceleration rate with
		/// <see cref="AxesOperationsTaskType.SetCoordinatedAcceleration(IAxisCollection,double,bool)"/> and
		/// CoordinatedAccelLimitSetup is equal to 1.
		/// A tool path not longer than 3000 mm could be computed with an acceleration
		/// limit as low as 0.002.
		/// </para>
		/// </remarks>
		public DoubleParameter DefaultCoordinatedAccelLimit { get; }

		/// <summary>
		/// <para>
		/// DefaultCoordinatedCircularAccelLimit is a buffered acceleration limit
		/// for cutter compensation/follow moves.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// Any time a move is less than 35 milliseconds in duration, the acceleration
		/// rate limit must be 3141.6*( 1000/Move.Time)^2*Move.Radius.
		///
		/// Ranges/Defaults:
		/// If you attempt to set the acceleration rate lower than this value,
		/// the acceleration rate lower than this value.
		///
		/// Warnings:
		/// This difference between the programmed and the actual positions is greater for larger
		/// accelerations and for larger velocities.
		/// </para>
		/// </remarks>
		public DoubleParameter DefaultCoordinatedCircularAccelLimit { get; }

		/// <summary>
		/// <para>
		/// DefaultCoordinatedRampMode is the default ramp mode for coordinated moves.
		/// </para>
		/// </summary>
		public IntegerParameter DefaultCoordinatedRampMode { get; }

		/// <summary>
		/// <para>
		/// DefaultCoordinatedRampRate is the default dominant acceleration
		/// limit that is used in coordinated moves.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// The acceleration ramp rate is also restricted by DefaultCoordinatedAccelLimit.
		/// </para>
		/// </remarks>
		public DoubleParameter DefaultCoordinatedRampRate { get; }

		/// <summary>
		/// <para>
		/// DefaultCoordinatedRampTime is the default time for the ramp portion of the trapezoid/rounded
		/// trapezoid coordinated motion profile.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// If ramp time is too large for the move duration, the ramp time will effectively
		/// be reduced.
		/// </para>
		/// </remarks>
		public DoubleParameter DefaultCoordinatedRampTime { get; }

		/// <summary>
		/// <para>
		/// DefaultCoordinatedRampType is the switch that controls whether the coordinated motion
		/// profile is a trapezoid or a rounded trapezoid.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// Rounded trapezoid has been discovered to be highly effective in robotic
		/// applications.
		/// </para>
		/// </remarks>
		public IntegerParameter DefaultCoordinatedRampType { get; }

		/// <summary>
		/// <para>
		/// DefaultCoordinatedSCurvePercentage is the default amount of the ramp interval that will be
		/// smoothed.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// If us set up as 50 twenty-five percent will be smoothed at the beginning and
		/// twenty-five percent will be smoothed at the end of the ramp.
		/// </para>
		/// </remarks>
		public DoubleParameter DefaultCoordinatedSCurvePercentage { get; }

		/// <summary>
		/// <para>
		/// DefaultCoordinatedSpeed is the default dominant velocity that is used in coordinated moves.
		/// </para>
		/// </summary>
		public DoubleParameter DefaultCoordinatedSpeed { get; }

		/// <summary>
		/// <para>
		/// DefaultDependentCoordinatedAccelLimit is the default dependent acceleration
		/// limit that is used in coordinated moves.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// This variable is ignored if the user has set the coordinated acceleration
		/// with <see cref="AxesOperationsTaskType.SetCoordinatedAcceleration(IAxisCollection,double,bool)"/>.  This
		/// variable is ignored if there is a user programmed 'cutter move'.
		/// </para>
		/// </remarks>
		public DoubleParameter DefaultDependentCoordinatedAccelLimit { get; }

		/// <summary>
		/// <para>
		/// DefaultDependentCoordinatedRampRate is the default dependent acceleration
		/// rate limit that is used in coordinated moves.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// The acceleration ramp rate is also restricted by DefaultCoordinatedAccelLimit.
		/// </para>
		/// </remarks>
		public DoubleParameter DefaultDependentCoordinatedRampRate { get; }

		/// <summary>
		/// <para>
		/// DefaultDependentCoordinatedSpeed is the default dependent velocity that is used in coordinated moves.
		/// </para>
		/// </summary>
		public DoubleParameter DefaultDependentCoordinatedSpeed { get; }

		/// <summary>
		/// <para>
		/// DefaultSpindleSpeed is the default dependent velocity that is used in coordinated moves.
		/// </para>
		/// </summary>
		public DoubleParameter DefaultSpindleSpeed { get; }

		/// <summary>
		/// <para>
		/// DefaultTaskMotionMode is the default task motion mode.
		/// </para>
		/// </summary>
		public IntegerParameter DefaultTaskMotionMode { get; }

		/// <summary>
		/// <para>
		/// DefaultTaskTargetMode is the switch that controls whether the motion instructions take
		/// absolute target positions or relative distances.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// If set to zero (absolute target) all motion moves will take the direction specified as a
		/// position relative to zero.  If set to one (relative target), all motion
		/// will be relative to the current position.
		/// </para>
		/// </remarks>
		public IntegerParameter DefaultTaskTargetMode { get; }

		/// <summary>
		/// <para>
		/// DefaultTaskTimeUnits defines the default task time units that will be used for profile planning.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// If this variable is set to zero, task profile time will be specified in seconds. If this variable is set to one, task time units will be specified in milliseconds.
		/// </para>
		/// </remarks>
		public IntegerParameter DefaultTaskTimeUnits { get; }

		/// <summary>
		/// <para>
		/// DefaultTaskWaitMode is the mode of instruction completion which will be required
		/// prior to task end.  This mainly applies to motion and dwell instructions.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// At profile start, the planner evaluates the segment and decides how long it will
		/// take the segment to move until 'in position' (if configured) or 'finished' (if
		/// in position is not configured.) It will then determine how long a dwell is
		/// required to move for DefaultTaskWaitMode time once that interval is achieved,
		/// subtract the move time, and insert a dwell for the remainder.
		/// </para>
		/// </remarks>
		public IntegerParameter DefaultTaskWaitMode { get; }

		/// <summary>
		/// <para>
		/// FeedholdInput is an interrupt input on the analog axis being used.  When the input goes low,
		/// all moves in the task being executed are decelerated to zero.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// Currently task feedhold only operates during <see cref="AxesOperationsTaskType.FreeRun(IAxisCollection,VelocityProfileOptions,double)"/>
		/// style moves, mainly joystick moves.  The controller remembers the state that
		/// the task was in upon feedhold, and when the input goes high, the axes are
		/// returned to the previous state(s).
		///
		/// Ranges/Defaults:
		/// Only 'first' axes in MU 0 and 1 can have the feedhold.
		/// </para>
		/// </remarks>
		public IntegerParameter FeedholdInput { get; }

		/// <summary>
		/// <para>
		/// FeedholdSetup controls deceleration mode (latched vs. non-latched) and whether moves are restored or aborted
		/// after the feedhold has been deasserted.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// If the deceleration mode bit is set to zero, all moves that are initiated after
		/// feedhold has been asserted will see the feedhold.  Once the deceleration is
		/// over, if the restore mode bit is set to zero, the moves that were decelerated
		/// will be resumed (at the corresponding velocities) as soon as the state has
		/// changed from asserted to de-asserted.  If the restore mode bit is set to one,
		/// the moves that were automatically decelerated due to the feedhold will not
		/// restore their previous state, but rather abort after the deceleration is over
		/// (and thus trigger both the next move if auto-next is on and the end of task if
		/// it is the last move in the task,) if the feedhold on that axis has been cleared
		/// by then.  If not, the move will resume at its previous state. (Note that this bit is
		/// checked at the end of the move, thus the moderation from auto-next mode will still be
		/// active in this instance.
		///
		/// If the deceleration mode bit is set to one (latched mode,) upon the assertion of the feedhold,
		/// all moves that are currently executing AND have not been issued to the controller
		/// via <see cref="AxesOperationsTaskType.CommitMotion()"/> will see the feedhold (so in other
		/// words the current move though, if able to see the feedhold, and moves issued
		/// after the feedhold has been cleared will not see the feedhold.
		/// </para>
		/// </remarks>
		public IntegerParameter FeedholdSetup { get; }

		/// <summary>
		/// <para>
		/// MaxLookaheadMoves sets the size of the motion profile segment queue.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// Increasing the number of lookahead moves
		/// increases the time for the motion task to plan profiles.  Profile planning time
		/// increases by the dividing motion profiles by smaller segments and corresponding
		/// moves being delayed (or asynchronous events being recorded) as a result.  Profile
		/// planning time increases by ~1ms per 100 lookahead moves on a busy E3200 system.
		/// </para>
		/// </remarks>
		public IntegerParameter MaxLookaheadMoves { get; }

		/// <summary>
		/// <para>
		/// MaxRetraceMoves is the maximum number of 'in position' history moves to save.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// The retrace instruction can only be executed for 'in position' moves that are still
		/// in the 'in position' history queue.  Increasing or reducing this variable will
		/// affect the number of inposition moves in the history queue.  Setting this variable
		/// to zero will disable the saving of inposition moves and the retrace instruction.
		/// </para>
		/// </remarks>
		public IntegerParameter MaxRetraceMoves { get; }

		/// <summary>
		/// <para>
		/// MfoAnalogInput is the 'user' variable that is used as the analog feedrate input.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// This variable is ignored if not equal to one of the 'user' variables.
		/// </para>
		/// </remarks>
		public IntegerParameter MfoAnalogInput { get; }

		/// <summary>
		/// <para>
		/// MfoAnalogMaxVoltage is one of the two input voltages for MFO calculations.  In this case,
		/// when the analog input is at MfoAnalogMaxVoltage, the move feedrate override will be MfoMaximum.
		/// </para>
		/// </summary>
		public DoubleParameter MfoAnalogMaxVoltage { get; }

		/// <summary>
		/// <para>
		/// MfoAnalogMinVoltage is one of the two input voltages for MFO calculations.  In this case,
		/// when the analog input is at MfoAnalogMinVoltage, the move feedrate override will be MfoMinimum.
		/// </para>
		/// </summary>
		public DoubleParameter MfoAnalogMinVoltage { get; }

		/// <summary>
		/// <para>
		/// MfoAnalogStep is the analog input step value used in the calculation of next/previous commands.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// This variable is used when commanding the next/previous MFO values to move the
		/// output to the next discrete step.  For example, if this variable is set to 10.0,
		/// the output would move to the next case (right now, the next point on the ramp)
		/// 10.0 volts (or whatever units the analog input is in) different than the current value.
		/// </para>
		/// </remarks>
		public DoubleParameter MfoAnalogStep { get; }

		/// <summary>
		/// <para>
		/// MfoMaximum is the maximum value in which the MFO feature will allow the override to be
		/// set.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// This variable is considered if the the analog feedrate input has clipped
		/// value to the maximum value.
		///
		/// Warnings:
		/// This value should be set by hand to 200% by default.
		/// </para>
		/// </remarks>
		public DoubleParameter MfoMaximum { get; }

		/// <summary>
		/// <para>
		/// MfoMinimum is the minimum value in which the MFO feature will allow the override to be
		/// set.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// This variable is considered if the analog feedrate input has clipped
		/// value to the minimum value.
		///
		/// Ranges/Defaults:
		/// This value should be set by hand to '0'.
		/// </para>
		/// </remarks>
		public DoubleParameter MfoMinimum { get; }

		/// <summary>
		/// <para>
		/// MotionInterpolationMode is the switch that controls whether the motion instruction's
		/// segments have smoothing applied.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// Rounded trapezoid motion profiles based on cubic splines or quintic splines
		/// is useful for 2D, 3D, and 5D motion in case when there is sudden changes of
		/// velocity around corners.
		///
		/// Ranges/Defaults:
		/// If set to zero (off), lead-lag motion profiling will be disabled. The value
		/// is set to one (on), the lead-lag motion profiling will be enabled.
		/// </para>
		/// </remarks>
		public IntegerParameter MotionInterpolationMode { get; }

		/// <summary>
		/// <para>
		/// MotionUpdateRate reprograms the motion update interval used in the task.  This will change
		/// the controller loop rate that motion is updated. If command motion sample rate and loop rate is modified than
		/// phase lag will be introduced in the following modes: E1, E3200.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ranges/Defaults:
		/// This must be set to a natural number of the controller's update rate.  For example, a 20kHz update rate can be set to 20kHz, 10kHz, 5kHz, etc.
		/// </para>
		/// <para>
		/// The range of update rate is between 20 Hz and controller update rate.
		/// </para>
		/// </remarks>
		public DoubleParameter MotionUpdateRate { get; }

		/// <summary>
		/// <para>
		/// RadiusCorrectionThreshold is the maximum known variation of path around the arc,
		/// when used with cutter compensation.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Warnings:
		/// This variable assumes that all cutter compensation moves are using a linear
		/// transition input command.
		/// </para>
		/// </remarks>
		public DoubleParameter RadiusCorrectionThreshold { get; }

		/// <summary>
		/// <para>
		/// RadiusErrorThreshold is the maximum deviation off of the programmed radius at the end of
		/// an arc;  when cutter compensation is being used.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// If the arc is tangent to either motion axis at the beginning of the arc, the
		/// arc is said to be an inside arc.  If the arc is tangent to either motion axis
		/// at the end of the arc the arc is said to be an outside arc.  Inside arcs
		/// generally require higher accelerations to follow properly.  If an arc is an
		/// inside arc, the radius error threshold is set to a negative value.  This allows
		/// for a larger error at the end of the arc, instead of a larger error in the middle
		/// of the arc which would be caused by higher acceleration during the arc.  It also
		/// adjusts radius correction threshold.
		///
		/// Warnings:
		/// The higher the value of this variable, the higher the accelerations will be during
		/// a cutter compensated arc.  Higher accelerations will provide a more accurate
		/// following of the arc.
		/// </para>
		/// </remarks>
		public DoubleParameter RadiusErrorThreshold { get; }

		/// <summary>
		/// <para>
		/// SpindleAxis is the task's active spindle axis.
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// This is the axis that defines 'spindle speed' in <see cref="CoordinateSynchronizationTaskType.MoveCoordinated(IAxisCollection,double[],bool)"/>
		/// moves.
		///
		/// Ranges/Defaults:
		/// This axis will only have a velocity of SpindleSpeed if CoordinatedMotionDependentSpeed
		/// has been set.
		/// </para>
		/// </remarks>
		public IntegerParameter SpindleAxis { get; }

		/// <summary>
		/// <para>
		/// SpindleMsoInput
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// Applications:
		/// This variable is ignored if not set to one of the analog 8-11 or 'user' variables.
		/// </para>
		/// </remarks>
		public IntegerParameter SpindleMsoInput { get; }
	}
}
