using System;
using System.Text;
using Garvaren.A3200.Properties;

namespace Garvaren.A3200.Commands
{
	/// <summary>
	/// A class containing Motion setup commands. These commands are for configuring motion parameters and options.
	/// </summary>
	public class MotionSetupCommands : CommandCategory
	{
		/// <summary>
		/// Every public method below formats one command line and submits it with ExecuteInternal
		/// on the task number fixed here, so an instance only ever drives that one task. The
		/// constructor is internal, so instances are created inside this assembly. Numeric limits
		/// given in the XML docs are not checked in this class; the only checks made are on the
		/// axis selection and on array length.
		/// </summary>
		internal MotionSetupCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) { }
		
		/// <summary>
		/// Set the rampMode for when using type SCURVE for the Ramp Type.
		/// </summary>
		/// <param name="Value">S-curve shape, defined as a percentage <c>[0..100]</c>, where <c>0</c> gives a linear trapezoid. Any value greater than <c>0</c> will result in the corresponding percentage of the ramp having an S-shape. It is strongly encouraged to start with a small percentage of the range and continue up as needed so that velocity ripples from the S-curve do not excite resonance mechanical vibrations. The percentage starts from the top at <c>100%</c> and comes down towards <c>0%</c>. </param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void Scurve(            double Value)
		{
			// This overload has no axis list. The controller receives only the keyword and the
			// percentage.
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			// The trailing space separates the keyword from the number. The [0..100] range in the
			// summary is not enforced here, so any double reaches ToString and is sent.
			sb.Append("SCURVE ");
			sb.Append(ToString(Value));

			// Each public call ends with this single call, so it produces exactly one command line
			// on TaskNumber and returns nothing to the caller.
			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the motion mode to absolute or incremental.
		/// </summary>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Absolute</b></para>
		///<br/>
		/// When this command is active, specified targets will be assumed absolute targets. Therefore, only one move needs to be commanded to reach a target. This is how the system is configured at startup.
		///<br/>
		/// <para><b>Incremental</b></para>
		///<br/>
		/// When this command is active, specified targets will be relative to the target location and may require several moves to arrive at the target location. The units of distance are user defined. Once switched, this command will not be cleared by <see cref="A3200Commands.Controller.Stop()"/>. The active mode needs to be changed with code by rerunning the command.
		///<br/>
		/// </remarks>
		public void Absolute()
		{
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			// The whole command is this keyword with no arguments, so no trailing space is added.
			sb.Append("ABSOLUTE");

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Absolute</b></para>
		///<br/>
		/// When this command is active, specified targets will be assumed absolute targets. Therefore, only one move needs to be commanded to reach a target. This is how the system is configured at startup.
		///<br/>
		/// <para><b>Incremental</b></para>
		///<br/>
		/// When this command is active, specified targets will be relative to the target location and may require several moves to arrive at the target location. The units of distance are user defined. Once switched, this command will not be cleared by <see cref="A3200Commands.Controller.Stop()"/>. The active mode needs to be changed with code by rerunning the command.
		///<br/>
		/// </remarks>
		public void Incremental()
		{
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			// This is a bare keyword like Absolute. The two commands differ only in this text.
			sb.Append("INCREMENTAL");

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Selects the shape and characteristics of motion segments.
		/// </summary>
		/// <param name="Type">One of: <c> LINEAR, SCURVE  </c>. Ramptype defaults to <c> LINEAR </c> when parameter is missing or invalid.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Linear</b></para>
		///<br/>
		/// Trapezoidal ramping.
		///<br/>
		/// <para><b>S-curve</b></para>
		///<br/>
		/// S-curve ramping (also known as jerk-limited ramping). Set the S-curve percentage using <see cref="Scurve(Double)"/>.
		///<br/>
		/// </remarks>
		public void RampType(RampType Type)
		{
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			// In the task-wide form the type is the last token, so no space follows it.
			sb.Append("RAMP TYPE ");
			sb.Append(ToString(Type));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Selects the shape and characteristics of motion segments.
		/// </summary>
		/// <param name="Type">One of: <c> LINEAR, SCURVE  </c>. Ramptype defaults to <c> LINEAR </c> when parameter is missing or invalid.</param>
		/// <param name="axisIndexes">A collection of axis indexes.  Duplicate indexes are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Linear</b></para>
		///<br/>
		/// Trapezoidal ramping.
		///<br/>
		/// <para><b>S-curve</b></para>
		///<br/>
		/// S-curve ramping (also known as jerk-limited ramping). Set the S-curve percentage using <see cref="Scurve(Double)"/>.
		///<br/>
		/// </remarks>
		public void RampType(            int[] axisIndexes,             RampType Type)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisIndexes, nameof(axisIndexes));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TYPE ");
			// The space after the type separates it from the first axis name appended below.
			sb.Append(ToString(Type) + " ");
			// The check runs before ExecuteInternal, so an empty selection throws and nothing is
			// sent. Text already in the builder is discarded with it.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// Each name is followed by one space, so the command ends in a trailing space. Two
				// axes give RAMP TYPE, the type, then both names.
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Selects the shape and characteristics of motion segments.
		/// </summary>
		/// <param name="Type">One of: <c> LINEAR, SCURVE  </c>. Ramptype defaults to <c> LINEAR </c> when parameter is missing or invalid.</param>
		/// <param name="axisIndex">The index of the axis.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Linear</b></para>
		///<br/>
		/// Trapezoidal ramping.
		///<br/>
		/// <para><b>S-curve</b></para>
		///<br/>
		/// S-curve ramping (also known as jerk-limited ramping). Set the S-curve percentage using <see cref="Scurve(Double)"/>.
		///<br/>
		/// </remarks>
		public void RampType(            int axisIndex,             RampType Type)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisIndex }, nameof(axisIndex));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TYPE ");
			sb.Append(ToString(Type) + " ");
			// The one-element array still goes through AxisSelectionEnumerator, and the count must
			// be exactly one, not at least one. In every single-axis overload the exception names
			// "AxisMask" as the parameter, whichever argument was passed, so code that reads
			// ParamName sees that string.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			// The name is the last token and gets no trailing space, unlike the multi-axis loops.
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name);

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Selects the shape and characteristics of motion segments.
		/// </summary>
		/// <param name="Type">One of: <c> LINEAR, SCURVE  </c>. Ramptype defaults to <c> LINEAR </c> when parameter is missing or invalid.</param>
		/// <param name="axisNames">A collection of axis names. Duplicate axis names are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Linear</b></para>
		///<br/>
		/// Trapezoidal ramping.
		///<br/>
		/// <para><b>S-curve</b></para>
		///<br/>
		/// S-curve ramping (also known as jerk-limited ramping). Set the S-curve percentage using <see cref="Scurve(Double)"/>.
		///<br/>
		/// </remarks>
		public void RampType(            string[] axisNames,             RampType Type)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisNames, nameof(axisNames));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TYPE ");
			// This space separates the type from the axis names that follow.
			sb.Append(ToString(Type) + " ");
			// An empty or fully unresolved name list throws here, and ArgumentName carries the
			// name of the argument the enumerator was built with.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// Names are sent in the order the enumerator yields them, which is not necessarily
				// the order the caller passed them in.
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Selects the shape and characteristics of motion segments.
		/// </summary>
		/// <param name="Type">One of: <c> LINEAR, SCURVE  </c>. Ramptype defaults to <c> LINEAR </c> when parameter is missing or invalid.</param>
		/// <param name="axisName">The axis name.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Linear</b></para>
		///<br/>
		/// Trapezoidal ramping.
		///<br/>
		/// <para><b>S-curve</b></para>
		///<br/>
		/// S-curve ramping (also known as jerk-limited ramping). Set the S-curve percentage using <see cref="Scurve(Double)"/>.
		///<br/>
		/// </remarks>
		public void RampType(            string axisName,             RampType Type)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisName }, nameof(axisName));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TYPE ");
			// The type is followed by a space because a single axis name comes next.
			sb.Append(ToString(Type) + " ");
			// A name that does not resolve to exactly one axis throws, and the exception reports
			// "AxisMask" as the parameter.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			// The name is taken from Controller.Information.Axes and not from the caller's string,
			// so the controller receives the axis's own name.
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name);

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Selects the shape and characteristics of motion segments.
		/// </summary>
		/// <param name="Type">One of: <c> LINEAR, SCURVE  </c>. Ramptype defaults to <c> LINEAR </c> when parameter is missing or invalid.</param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Linear</b></para>
		///<br/>
		/// Trapezoidal ramping.
		///<br/>
		/// <para><b>S-curve</b></para>
		///<br/>
		/// S-curve ramping (also known as jerk-limited ramping). Set the S-curve percentage using <see cref="Scurve(Double)"/>.
		///<br/>
		/// </remarks>
		public void RampType(            AxisMask axisMask,             RampType Type)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TYPE ");
			// As in the other selection forms, the type comes before the axis names.
			sb.Append(ToString(Type) + " ");
			// A mask that selects no axes throws before anything is sent.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// Every axis the mask resolves to is listed in enumerator order.
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Selects how motion parameters in <see cref="RampRate(Int32,Double)"/>, <see cref="RampTime(Int32,Double)"/> and Accel/Decel are treated.
		/// </summary>
		/// <param name="Mode">One of: <c> AUTOMATIC, MANUAL  </c>. Axes are initialized with automatic mode set. Rampmode cannot be changed during segment motion (a task error will result).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Automatic</b></para>
		///<br/>
		/// Controller uses a combination of ramp time and ramp rate.  It will attempt to use the specified ramp time and automatically increase the ramp rate if necessary.
		///<br/>
		/// <para><b>Manual</b></para>
		///<br/>
		/// Controller uses only ramp rate to perform motion segments.
		///<br/>
		/// </remarks>
		public void RampMode(RampMode Mode)
		{
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP MODE ");
			// Task-wide form. Per the param docs, changing the mode during segment motion gives a
			// task error on the controller, and nothing here prevents sending it then.
			sb.Append(ToString(Mode));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Selects how motion parameters in <see cref="RampRate(Int32,Double)"/>, <see cref="RampTime(Int32,Double)"/> and Accel/Decel are treated.
		/// </summary>
		/// <param name="Mode">One of: <c> AUTOMATIC, MANUAL  </c>. Axes are initialized with automatic mode set. Rampmode cannot be changed during segment motion (a task error will result).</param>
		/// <param name="axisIndexes">A collection of axis indexes.  Duplicate indexes are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Automatic</b></para>
		///<br/>
		/// Controller uses a combination of ramp time and ramp rate.  It will attempt to use the specified ramp time and automatically increase the ramp rate if necessary.
		///<br/>
		/// <para><b>Manual</b></para>
		///<br/>
		/// Controller uses only ramp rate to perform motion segments.
		///<br/>
		/// </remarks>
		public void RampMode(            int[] axisIndexes,             RampMode Mode)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisIndexes, nameof(axisIndexes));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP MODE ");
			// The mode must come before the axis list, and the space separates them.
			sb.Append(ToString(Mode) + " ");
			// This check runs before ExecuteInternal, so no RAMP MODE line is sent for an empty
			// selection.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// Each axis name is followed by a space, which leaves a trailing space at the end
				// of the command.
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Selects how motion parameters in <see cref="RampRate(Int32,Double)"/>, <see cref="RampTime(Int32,Double)"/> and Accel/Decel are treated.
		/// </summary>
		/// <param name="Mode">One of: <c> AUTOMATIC, MANUAL  </c>. Axes are initialized with automatic mode set. Rampmode cannot be changed during segment motion (a task error will result).</param>
		/// <param name="axisIndex">The index of the axis.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Automatic</b></para>
		///<br/>
		/// Controller uses a combination of ramp time and ramp rate.  It will attempt to use the specified ramp time and automatically increase the ramp rate if necessary.
		///<br/>
		/// <para><b>Manual</b></para>
		///<br/>
		/// Controller uses only ramp rate to perform motion segments.
		///<br/>
		/// </remarks>
		public void RampMode(            int axisIndex,             RampMode Mode)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisIndex }, nameof(axisIndex));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP MODE ");
			// This space separates the mode from the single axis name appended after the check.
			sb.Append(ToString(Mode) + " ");
			// Exactly one axis is required. The reported parameter name is "AxisMask" even though
			// the argument is an index.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			// No space follows the last token.
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name);

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Selects how motion parameters in <see cref="RampRate(Int32,Double)"/>, <see cref="RampTime(Int32,Double)"/> and Accel/Decel are treated.
		/// </summary>
		/// <param name="Mode">One of: <c> AUTOMATIC, MANUAL  </c>. Axes are initialized with automatic mode set. Rampmode cannot be changed during segment motion (a task error will result).</param>
		/// <param name="axisNames">A collection of axis names. Duplicate axis names are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Automatic</b></para>
		///<br/>
		/// Controller uses a combination of ramp time and ramp rate.  It will attempt to use the specified ramp time and automatically increase the ramp rate if necessary.
		///<br/>
		/// <para><b>Manual</b></para>
		///<br/>
		/// Controller uses only ramp rate to perform motion segments.
		///<br/>
		/// </remarks>
		public void RampMode(            string[] axisNames,             RampMode Mode)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisNames, nameof(axisNames));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP MODE ");
			// Mode first, then names. The trailing space after the mode is needed even when only
			// one name follows.
			sb.Append(ToString(Mode) + " ");
			// The enumerator may drop names, for example duplicates per the docs. What must be
			// non-zero is the resolved count, not the array length.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// The axis's Name from Controller.Information.Axes is sent, not the string the
				// caller passed.
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Selects how motion parameters in <see cref="RampRate(Int32,Double)"/>, <see cref="RampTime(Int32,Double)"/> and Accel/Decel are treated.
		/// </summary>
		/// <param name="Mode">One of: <c> AUTOMATIC, MANUAL  </c>. Axes are initialized with automatic mode set. Rampmode cannot be changed during segment motion (a task error will result).</param>
		/// <param name="axisName">The axis name.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Automatic</b></para>
		///<br/>
		/// Controller uses a combination of ramp time and ramp rate.  It will attempt to use the specified ramp time and automatically increase the ramp rate if necessary.
		///<br/>
		/// <para><b>Manual</b></para>
		///<br/>
		/// Controller uses only ramp rate to perform motion segments.
		///<br/>
		/// </remarks>
		public void RampMode(            string axisName,             RampMode Mode)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisName }, nameof(axisName));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP MODE ");
			sb.Append(ToString(Mode) + " ");
			// A name that resolves to no axis throws here, before ExecuteInternal.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name);

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Selects how motion parameters in <see cref="RampRate(Int32,Double)"/>, <see cref="RampTime(Int32,Double)"/> and Accel/Decel are treated.
		/// </summary>
		/// <param name="Mode">One of: <c> AUTOMATIC, MANUAL  </c>. Axes are initialized with automatic mode set. Rampmode cannot be changed during segment motion (a task error will result).</param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <para><b>Automatic</b></para>
		///<br/>
		/// Controller uses a combination of ramp time and ramp rate.  It will attempt to use the specified ramp time and automatically increase the ramp rate if necessary.
		///<br/>
		/// <para><b>Manual</b></para>
		///<br/>
		/// Controller uses only ramp rate to perform motion segments.
		///<br/>
		/// </remarks>
		public void RampMode(            AxisMask axisMask,             RampMode Mode)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP MODE ");
			// The mask form builds the same text as the index and name forms once it is resolved.
			sb.Append(ToString(Mode) + " ");
			// A zero-axis mask is rejected here, before any text is sent.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRate(            double Value)
		{
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			// Task-wide rate with no axis names. The Automatic-mode cap described in the remarks
			// is applied by the controller, not in this class.
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateAccel(            double Value)
		{
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			// ACCEL must come after RAMP RATE and before the value. Keeping the two Append calls
			// in this order gives RAMP RATE ACCEL followed by the value.
			sb.Append("ACCEL ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateDecel(            double Value)
		{
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			// DECEL takes the place of ACCEL. Otherwise the text matches RampRateAccel(double).
			sb.Append("DECEL ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisIndexes">A collection of axis indexes.  Duplicate indexes are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRate(            int[] axisIndexes,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisIndexes, nameof(axisIndexes));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			// This runs before the length check, so an empty selection is reported as an axis
			// error even when Value is also wrong.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// The length is compared with axis_enum.Count, which is the resolved selection, and
			// not with axisIndexes.Length, so Value must be sized to what the enumerator yields. A
			// null Value throws NullReferenceException at this line, and only after the
			// empty-selection check has passed.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// Name and value are appended as a pair in enumerator order, so Value[i] is sent
				// for axis_enum[i]. With two axes the text is RAMP RATE, then first name, first
				// value, second name, second value, each followed by one space, which leaves a
				// trailing space.
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisIndex">The index of the axis.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRate(            int axisIndex,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisIndex }, nameof(axisIndex));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			// A single-axis overload that reports "AxisMask" as ParamName, as all the others do.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			// Name and value are separated by one space, and the value is the last token with no
			// trailing space.
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			// The value is rendered by the base ToString overload for double, which is the same
			// one the multi-axis forms use.
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisNames">A collection of axis names. Duplicate axis names are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRate(            string[] axisNames,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisNames, nameof(axisNames));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			// The empty check comes first, and then Value must match the resolved count.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// If duplicate names collapse in the enumerator, Value must be shortened to match, or
			// this throws.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// Value[i] pairs with the i-th resolved axis, not with axisNames[i].
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisName">The axis name.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRate(            string axisName,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisName }, nameof(axisName));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			// An unresolved name throws here, and ParamName is "AxisMask".
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			// The resolved axis name is sent, not the caller's string.
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRate(            AxisMask axisMask,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			// An empty mask throws before the Value array is looked at.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// For a mask, the order of axis_enum is set by AxisSelectionEnumerator, not by the
			// caller, so Value must follow the order the enumerator yields axes.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRate(            AxisMask axisMask,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			// A mask can name several axes, but this overload accepts only a mask that resolves to
			// exactly one axis. A mask that selects none or several throws, so multi-axis masks
			// must use the double[] overload.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			// Exactly one name-value pair with no trailing space, so the text matches the single
			// index and single name forms.
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisIndexes">A collection of axis indexes.  Duplicate indexes are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateAccel(            int[] axisIndexes,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisIndexes, nameof(axisIndexes));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			sb.Append("ACCEL ");
			// The ACCEL keyword is already in the builder, but nothing is sent if this throws.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// The length is measured against resolved axes, as in RampRate.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// Pairs follow the ACCEL keyword, so the text reads RAMP RATE ACCEL, then name,
				// value, name, value, each followed by a space.
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisIndex">The index of the axis.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateAccel(            int axisIndex,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisIndex }, nameof(axisIndex));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			sb.Append("ACCEL ");
			// The index must resolve to exactly one axis.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			// Name, space, value: the same shape as RampRate with ACCEL inserted in front.
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisNames">A collection of axis names. Duplicate axis names are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateAccel(            string[] axisNames,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisNames, nameof(axisNames));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			sb.Append("ACCEL ");
			// An empty name list throws with the enumerator's ArgumentName.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// A null Value throws NullReferenceException here.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// Value[i] goes with the i-th resolved name.
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisName">The axis name.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateAccel(            string axisName,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisName }, nameof(axisName));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			sb.Append("ACCEL ");
			// Exactly one resolved axis, reported as "AxisMask" when it fails.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateAccel(            AxisMask axisMask,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			sb.Append("ACCEL ");
			// An empty mask is rejected before the length check.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Value must follow the enumerator's axis order for this mask.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateAccel(            AxisMask axisMask,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			sb.Append("ACCEL ");
			// Only single-axis masks are accepted here.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisIndexes">A collection of axis indexes.  Duplicate indexes are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateDecel(            int[] axisIndexes,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisIndexes, nameof(axisIndexes));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			sb.Append("DECEL ");
			// DECEL is already appended, and nothing is sent on failure.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// The resolved count governs the required length of Value.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// Pairs are emitted in enumerator order after DECEL.
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisIndex">The index of the axis.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateDecel(            int axisIndex,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisIndex }, nameof(axisIndex));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			sb.Append("DECEL ");
			// The index form requires exactly one resolved axis.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisNames">A collection of axis names. Duplicate axis names are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateDecel(            string[] axisNames,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisNames, nameof(axisNames));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			sb.Append("DECEL ");
			// Names that resolve to no axes throw before any text is sent.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Value.Length must equal the resolved count.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisName">The axis name.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateDecel(            string axisName,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisName }, nameof(axisName));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			sb.Append("DECEL ");
			// The single name must resolve to exactly one axis.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateDecel(            AxisMask axisMask,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			sb.Append("DECEL ");
			// An empty mask throws here.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Values are matched to the mask's resolved axes in enumerator order.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp rate. This is the rate at which the velocity will change during segmented motion acceleration and deceleration. The rate may be changed during segment motion execution, and the new rate will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp rate. The units are user distance units per second squared. Check the axis user unit definition for the distance unit. Default: <c>1e9</c>. Minimum: <c>1e-9</c>. Maximum: <c>Range determined by Ramp Mode.  See remarks.</c> </param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// If <see cref="RampMode(A3200Commands.RampMode)"/> is <see cref="A3200Commands.RampMode.Automatic"/>, the value will be constrained to <c>100*Velocity/RampTime</c>.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateDecel(            AxisMask axisMask,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			sb.Append("DECEL ");
			// A mask with more than one axis throws, even though DECEL has already been appended.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// This configures the velocity dependent ramp rate.
		/// </summary>
		/// <param name="Value">Default: <c>1</c>. Minimum: <c>0</c>. Units: None</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateDependentAccel(            double Value)
		{
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			// DEPENDENT is part of the fixed prefix. ACCEL or DECEL comes next, then the value,
			// and no axis list follows in either method.
			sb.Append("RAMP RATE DEPENDENT ");
			sb.Append("ACCEL ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// This configures the velocity dependent ramp rate.
		/// </summary>
		/// <param name="Value">Default: <c>1</c>. Minimum: <c>0</c>. Units: None</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampRateDependentDecel(            double Value)
		{
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP RATE DEPENDENT ");
			// This differs from RampRateDependentAccel only in this keyword.
			sb.Append("DECEL ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTime(            double Value)
		{
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			// Task-wide time in seconds. The minimum in the param docs is not enforced here.
			sb.Append("RAMP TIME ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeAccel(            double Value)
		{
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			// ACCEL sits between RAMP TIME and the value, in the same order as RampRateAccel.
			sb.Append("ACCEL ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeDecel(            double Value)
		{
			AxisSelectionEnumerator axis_enum = AxisEnumerator;
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			// DECEL variant of the task-wide ramp time.
			sb.Append("DECEL ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisIndexes">A collection of axis indexes.  Duplicate indexes are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTime(            int[] axisIndexes,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisIndexes, nameof(axisIndexes));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			// Empty selections throw before Value is read.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Value is sized to the resolved axes, not to the axisIndexes array.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// Each name is followed by its own time value, in enumerator order.
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisIndex">The index of the axis.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTime(            int axisIndex,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisIndex }, nameof(axisIndex));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			// Exactly one axis is required, reported as "AxisMask".
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisNames">A collection of axis names. Duplicate axis names are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTime(            string[] axisNames,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisNames, nameof(axisNames));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			// An empty name selection throws here.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Duplicates that collapse in the enumerator shrink the required length of Value.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisName">The axis name.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTime(            string axisName,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisName }, nameof(axisName));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			// An unresolved name throws before sending.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTime(            AxisMask axisMask,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			// A zero-axis mask throws here.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Values follow the enumerator's order for the mask.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTime(            AxisMask axisMask,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			// Only a mask resolving to exactly one axis is accepted.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisIndexes">A collection of axis indexes.  Duplicate indexes are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeAccel(            int[] axisIndexes,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisIndexes, nameof(axisIndexes));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			sb.Append("ACCEL ");
			// ACCEL is in the builder already, but nothing is sent on this throw.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// The length is checked against resolved axes.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisIndex">The index of the axis.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeAccel(            int axisIndex,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisIndex }, nameof(axisIndex));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			sb.Append("ACCEL ");
			// The single index must resolve to exactly one axis.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisNames">A collection of axis names. Duplicate axis names are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeAccel(            string[] axisNames,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisNames, nameof(axisNames));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			sb.Append("ACCEL ");
			// Empty name lists are rejected.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Value.Length must match the resolved count.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisName">The axis name.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeAccel(            string axisName,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisName }, nameof(axisName));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			sb.Append("ACCEL ");
			// One name, one axis.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeAccel(            AxisMask axisMask,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			sb.Append("ACCEL ");
			// An empty mask is rejected before the lengths are compared.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Value entries follow the enumerator order of the mask's axes.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeAccel(            AxisMask axisMask,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			sb.Append("ACCEL ");
			// Several axes in the mask throw here.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisIndexes">A collection of axis indexes.  Duplicate indexes are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeDecel(            int[] axisIndexes,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisIndexes, nameof(axisIndexes));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			sb.Append("DECEL ");
			// An empty selection throws before any DECEL line is sent.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Value must match the resolved count.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisIndex">The index of the axis.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeDecel(            int axisIndex,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisIndex }, nameof(axisIndex));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			sb.Append("DECEL ");
			// Exactly one axis is required.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisNames">A collection of axis names. Duplicate axis names are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeDecel(            string[] axisNames,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisNames, nameof(axisNames));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			sb.Append("DECEL ");
			// An empty name list throws.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// The length is compared with resolved names.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisName">The axis name.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeDecel(            string axisName,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisName }, nameof(axisName));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			sb.Append("DECEL ");
			// A name that does not resolve throws.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeDecel(            AxisMask axisMask,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			sb.Append("DECEL ");
			// A zero-axis mask throws here.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Value follows the mask's resolved order.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Set the axis ramp time. This is the total time to accelerate and decelerate for segmented motion. The time may be changed during segment motion execution, and the new time will take effect immediately.
		/// </summary>
		/// <param name="Value">Ramp time. The units are seconds. Default: <c>1</c>. Minimum: <c>0.010701871109008789</c> <br/><br/>Maximum: Determined dynamically by controller. </param>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a axis specific function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// Controller will increase ramp time if specified ramp rate would result in acceleration above the maximum.
		///<br/>
		/// <br/>
		/// </remarks>
		public void RampTimeDecel(            AxisMask axisMask,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			sb.Append("DECEL ");
			// The mask must resolve to exactly one axis.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void SetExtPos(            int Axis,             double Value)
		{
			// The index goes straight to Controller.Information.Axes instead of through
			// AxisSelectionEnumerator. The exactly-one-axis check used by the other overloads
			// therefore does not run here, and whatever that indexer does with a bad index happens
			// before any text is built.
			String arg1 = Controller.Information.Axes[Axis].Name;
			StringBuilder sb = new StringBuilder();
			sb.Append("SETEXTPOS ");
			// A comma and a space separate the axis from the value here, while Servo and the
			// selection overloads use spaces only. Changing the separator changes the text the
			// controller receives. The name passes through ToString like the value does, whereas
			// the selection overloads append Axes[...].Name directly.
			sb.Append(ToString(arg1) + ", ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void SetExtPos(string Axis,             double Value)
		{
			// The caller's string is used as it stands, with no lookup in
			// Controller.Information.Axes, so an unknown axis name is not caught on this side.
			String arg1 = Axis;
			StringBuilder sb = new StringBuilder();
			sb.Append("SETEXTPOS ");
			sb.Append(ToString(arg1) + ", ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Sets the offset position at the time of execution. This value is used to offset the programmed position without stopping the motion.
		/// </summary>
		/// <param name="axisIndexes">A collection of axis indexes.  Duplicate indexes are ignored.</param>
		/// <param name="Value">Position offset value. <c> Default: <c>0</c> </c></param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void PosOffsetSet(            int[] axisIndexes,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisIndexes, nameof(axisIndexes));
			StringBuilder sb = new StringBuilder();
			// POSOFFSET is shared with the Clear methods, and SET or CLEAR picks the action.
			sb.Append("POSOFFSET ");
			sb.Append("SET ");
			// An empty selection throws before any offset text is sent.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Offsets are paired with resolved axes, so Value.Length must equal axis_enum.Count.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// Each axis name is followed by its offset, in enumerator order, with a trailing
				// space at the end.
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Sets the offset position at the time of execution. This value is used to offset the programmed position without stopping the motion.
		/// </summary>
		/// <param name="axisIndex">The index of the axis.</param>
		/// <param name="Value">Position offset value. <c> Default: <c>0</c> </c></param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void PosOffsetSet(            int axisIndex,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisIndex }, nameof(axisIndex));
			StringBuilder sb = new StringBuilder();
			sb.Append("POSOFFSET ");
			sb.Append("SET ");
			// Exactly one axis is required, reported as "AxisMask".
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Sets the offset position at the time of execution. This value is used to offset the programmed position without stopping the motion.
		/// </summary>
		/// <param name="axisNames">A collection of axis names. Duplicate axis names are ignored.</param>
		/// <param name="Value">Position offset value. <c> Default: <c>0</c> </c></param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void PosOffsetSet(            string[] axisNames,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisNames, nameof(axisNames));
			StringBuilder sb = new StringBuilder();
			sb.Append("POSOFFSET ");
			sb.Append("SET ");
			// Names that resolve to no axes throw here.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// A null Value throws NullReferenceException at this line.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Sets the offset position at the time of execution. This value is used to offset the programmed position without stopping the motion.
		/// </summary>
		/// <param name="axisName">The axis name.</param>
		/// <param name="Value">Position offset value. <c> Default: <c>0</c> </c></param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void PosOffsetSet(            string axisName,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisName }, nameof(axisName));
			StringBuilder sb = new StringBuilder();
			sb.Append("POSOFFSET ");
			sb.Append("SET ");
			// An unresolved name throws before sending.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Sets the offset position at the time of execution. This value is used to offset the programmed position without stopping the motion.
		/// </summary>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <param name="Value">Position offset value. <c> Default: <c>0</c> </c></param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void PosOffsetSet(            AxisMask axisMask,             double[] Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("POSOFFSET ");
			sb.Append("SET ");
			// A zero-axis mask throws.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Offsets must be listed in the enumerator's order for the mask.
			if (Value.Length != axis_enum.Count) throw new ArgumentOutOfRangeException(nameof(Value), Resources.ArraySizeMustMatchNumberOfAxes);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
				sb.Append(ToString(Value[i]) + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Sets the offset position at the time of execution. This value is used to offset the programmed position without stopping the motion.
		/// </summary>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <param name="Value">Position offset value. <c> Default: <c>0</c> </c></param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void PosOffsetSet(            AxisMask axisMask,             double Value)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("POSOFFSET ");
			sb.Append("SET ");
			// Only a single-axis mask is accepted.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name + " ");
			sb.Append(ToString(Value));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Clears any offset position set by the <see cref="PosOffsetSet(Int32[],Double[])"/> command. This value is used to offset the programmed position without stopping the motion.
		/// </summary>
		/// <param name="axisIndexes">A collection of axis indexes.  Duplicate indexes are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void PosOffsetClear(            int[] axisIndexes)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisIndexes, nameof(axisIndexes));
			StringBuilder sb = new StringBuilder();
			sb.Append("POSOFFSET ");
			// CLEAR takes axis names only and no values, so these methods have no Value parameter.
			sb.Append("CLEAR ");
			// An empty selection throws, so there is no CLEAR with an empty axis list.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				// Each name is followed by one space, which leaves a trailing space.
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Clears any offset position set by the <see cref="PosOffsetSet(Int32[],Double[])"/> command. This value is used to offset the programmed position without stopping the motion.
		/// </summary>
		/// <param name="axisIndex">The index of the axis.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void PosOffsetClear(            int axisIndex)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisIndex }, nameof(axisIndex));
			StringBuilder sb = new StringBuilder();
			sb.Append("POSOFFSET ");
			sb.Append("CLEAR ");
			// Exactly one resolved axis is required.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			// The single name is the last token, with no trailing space.
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name);

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Clears any offset position set by the <see cref="PosOffsetSet(Int32[],Double[])"/> command. This value is used to offset the programmed position without stopping the motion.
		/// </summary>
		/// <param name="axisNames">A collection of axis names. Duplicate axis names are ignored.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void PosOffsetClear(            string[] axisNames)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisNames, nameof(axisNames));
			StringBuilder sb = new StringBuilder();
			sb.Append("POSOFFSET ");
			sb.Append("CLEAR ");
			// Names resolving to no axes throw before sending.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Clears any offset position set by the <see cref="PosOffsetSet(Int32[],Double[])"/> command. This value is used to offset the programmed position without stopping the motion.
		/// </summary>
		/// <param name="axisName">The axis name.</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void PosOffsetClear(            string axisName)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, new[] { axisName }, nameof(axisName));
			StringBuilder sb = new StringBuilder();
			sb.Append("POSOFFSET ");
			sb.Append("CLEAR ");
			// The single name must resolve to exactly one axis.
			if (axis_enum.Count != 1) throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);
			sb.Append(Controller.Information.Axes[axis_enum[0]].Name);

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Clears any offset position set by the <see cref="PosOffsetSet(Int32[],Double[])"/> command. This value is used to offset the programmed position without stopping the motion.
		/// </summary>
		/// <param name="axisMask">One or more axes. This value is a bit mask! To specify more than one axis, this value must be created by OR'ing the following constants together (e.g. (uint)A3200MotionAxisMask.X | (uint)A3200MotionAxisMask.Y to specify X and Y axes).</param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// <br/>
		/// </remarks>
		public void PosOffsetClear(            AxisMask axisMask)
		{
			AxisSelectionEnumerator axis_enum = new AxisSelectionEnumerator(Controller, axisMask, nameof(axisMask));
			StringBuilder sb = new StringBuilder();
			sb.Append("POSOFFSET ");
			sb.Append("CLEAR ");
			// A mask selecting no axes throws here.
			if (axis_enum.Count <= 0) throw new ArgumentOutOfRangeException(axis_enum.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			for (int i = 0; i < axis_enum.Count; i++)
			{
				sb.Append(Controller.Information.Axes[axis_enum[i]].Name + " ");
			}

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// This command enables and disables the servo loop operation but will keep the control loop executing so that the commanded may still be tracked internally.
		/// </summary>
		/// <param name="Axis">Specifies the axis(es) to affected by this operation.</param>
		/// <param name="OnOff">One of the following: <c>ENABLE, DISABLE </c></param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// This is different from <see cref="A3200Commands.Controller.AxisEnable(Int32)"/> which disables all control of the motors.
		///<br/>
		/// </remarks>
		public void Servo(            int Axis,             OnOff OnOff)
		{
			// As in SetExtPos, the index is looked up directly and skips AxisSelectionEnumerator,
			// so no count check applies. The lookup runs before the builder is created.
			String arg1 = Controller.Information.Axes[Axis].Name;
			StringBuilder sb = new StringBuilder();
			sb.Append("SERVO ");
			// Axis and state are separated by a space here, whereas SetExtPos uses a comma.
			sb.Append(ToString(arg1) + " ");
			// OnOff is rendered by the base ToString overload for that enum, and it is the last
			// token.
			sb.Append(ToString(OnOff));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}

		/// <summary>
		/// This command enables and disables the servo loop operation but will keep the control loop executing so that the commanded may still be tracked internally.
		/// </summary>
		/// <param name="Axis">Specifies the axis(es) to affected by this operation.</param>
		/// <param name="OnOff">One of the following: <c>ENABLE, DISABLE </c></param>
		/// <remarks>
		/// <b>Command Type</b>
		///<br/>
		/// This command makes a function call to the A3200 Controller using C-Style syntax.
		///<br/>
		/// This is different from <see cref="A3200Commands.Controller.AxisEnable(Int32)"/> which disables all control of the motors.
		///<br/>
		/// </remarks>
		public void Servo(            string Axis,             OnOff OnOff)
		{
			// The caller's string is not checked against the controller's axes before it is sent.
			String arg1 = Axis;
			StringBuilder sb = new StringBuilder();
			sb.Append("SERVO ");
			sb.Append(ToString(arg1) + " ");
			sb.Append(ToString(OnOff));

			Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
		}
	}
}
