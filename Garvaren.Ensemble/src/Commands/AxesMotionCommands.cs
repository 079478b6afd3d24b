using System;
using System.Globalization;
using System.Text;
using System.Threading;
using Garvaren.Common.Collections;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.DataCollection;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Information;
using Garvaren.Ensemble.Properties;
using Garvaren.Ensemble.Status;

namespace Garvaren.Ensemble.Commands
{
	/// <summary>
	/// Exposes commands relating to motion that apply to any <see cref="AxisMask">Axis</see> selected.
	/// </summary>
	public class AxesMotionCommands : CommandCategory
	{
		/// <summary>
		/// Default increment time used between checks on a wait-method.
		/// </summary>
		private const int WaitIncrement = 10;

		/// <summary>
		/// Holds the <see cref="AxesMotionSetupCommands"/>.
		/// </summary>
		private AxesMotionSetupCommands Setup_;

		/// <summary>
		/// Initializes a new instance of the <see cref="AxesMotionCommands"/> class.
		/// </summary>
		/// <param name="controller">The target controller.</param>
		/// <param name="taskNumber">The target task number.</param>
		/// <param name="axisEnumerator">The target axis.</param>
		internal AxesMotionCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
			: base(controller, taskNumber, axisEnumerator)
		{
			// The setup commands share this instance's controller, task and axis selection, so
			// both categories always address the same axes.
			Setup_ = new AxesMotionSetupCommands(controller, taskNumber, axisEnumerator);
		}

		/// <summary>
		/// Gets the setup commands.
		/// </summary>
		public AxesMotionSetupCommands Setup
		{
			get { return Setup_; }
		}

		/// <summary>
		/// Disables the <see cref="CommandCategory.AxisEnumerator">selected axis</see>.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// </list></exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void Disable()
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("DISABLE ");
			// The count is checked after the keyword is appended but before anything is sent, so
			// an empty selection never reaches the controller.
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			// Each selected axis is written as "@" plus its value and a trailing space; for two
			// axes the text reads "DISABLE @a @b ".
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
			}
			// The command runs on this instance's task; a rejection or a missing response surfaces
			// as a ControllerException.
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Enables the <see cref="CommandCategory.AxisEnumerator">selected axis</see>.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void Enable()
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("ENABLE ");
			// An empty selection throws here, before any text is sent.
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Performs a fault acknowledge on the <see cref="CommandCategory.AxisEnumerator">selected axis</see>.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void FaultAck()
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("FAULTACK ");
			// An empty selection throws before the command is sent.
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Causes the <see cref="CommandCategory.AxisEnumerator">selected axes</see> to free run at the <paramref name="Speed"/> specified. The units of the speed are in user units per second.
		/// </summary>
		/// <param name="Speed">0&lt;<paramref name="Speed"/></param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// <item>
		/// <term> <paramref name="Speed"/> .Length</term>
		/// <description>Must be equal to the number of selected axes</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void FreeRun(double[] Speed)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("FREERUN ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			// Speeds pair with axes by index, so Speed[i] goes with the i-th selected axis and the
			// lengths must match.
			if (Speed.Length != axis.Count)
			{
				throw new ArgumentOutOfRangeException("Speed", Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
				// Each value follows its own axis, giving "FREERUN @a s0 @b s1 ".
				sb.Append(ToString(Speed[i]));
				sb.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Causes the <see cref="CommandCategory.AxisEnumerator">selected axes</see> to stop free running
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void FreeRunStop()
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("FREERUN ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
				// Every axis gets its own STOP token, as in "FREERUN @a STOP @b STOP ".
				sb.Append("STOP");
				sb.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Performs a homing operation on the <see cref="CommandCategory.AxisEnumerator">selected axes</see>.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void Home()
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("HOME ");
			// Home and HomeConditional send the same text up to the axis list; only the
			// CONDITIONAL suffix differs.
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Performs a conditional homing operation on the <see cref="CommandCategory.AxisEnumerator">selected axes</see>.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void HomeConditional()
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("HOME ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
			}
			// The suffix begins with a space, so after the trailing space of the last axis the
			// text holds two spaces before CONDITIONAL.
			sb.Append(" CONDITIONAL");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Performs a linear move on the <see cref="CommandCategory.AxisEnumerator">selected axes</see> a distance specified by <paramref name="Distance"/> at the currently-set speed. If a speed is not set, use <see cref="LinearCommands.SetSpeed">SetSpeed</see> to set the speed for the axes.
		/// </summary>
		/// <param name="Distance"> <paramref name="Distance"/>&lt;&gt;0</param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// <item>
		/// <term> <paramref name="Distance"/> .Length</term>
		/// <description>Must be equal to the number of selected axes</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void Linear(double[] Distance)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("LINEAR ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			// Distance pairs with the selected axes by index; a length mismatch throws before any
			// text is sent.
			if (Distance.Length != axis.Count)
			{
				throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
				sb.Append(ToString(Distance[i]));
				sb.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Performs a linear move on the <see cref="CommandCategory.AxisEnumerator">selected axes</see> a distance specified by <paramref name="Distance"/> at <paramref name="CoordinatedSpeed"/>. Axis are coordinated to travel the same distance in the same amount of time. 
		/// </summary>
		/// <param name="Distance"> <paramref name="Distance"/>&lt;&gt;0</param>
		/// <param name="CoordinatedSpeed"> <paramref name="CoordinatedSpeed"/>&gt;0</param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// <item>
		/// <term> <paramref name="Distance"/> .Length</term>
		/// <description>Must be equal to the number of selected axes</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void Linear(double[] Distance, double CoordinatedSpeed)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("LINEAR ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axis.Count)
			{
				throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
				sb.Append(ToString(Distance[i]));
				sb.Append(" ");
			}
			// A single coordinated speed follows all axis distances, as in "LINEAR @a d0 @b d1  F
			// v".
			sb.Append(" F ");
			sb.Append(ToString(CoordinatedSpeed));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Causes the <see cref="CommandCategory.AxisEnumerator">selected axes</see> to move by a distance specified by <paramref name="Distance"/> at the currently-programmed speed specified by [<see cref="AxesMotionSetupCommands"/>].
		/// </summary>
		/// <param name="Distance"> <paramref name="Distance"/>&lt;&gt;0</param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// <item>
		/// <term> <paramref name="Distance"/> .Length</term>
		/// <description>Must be equal to the number of selected axes</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void MoveInc(double[] Distance)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("MOVEINC ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axis.Count)
			{
				throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
				sb.Append(ToString(Distance[i]));
				sb.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Causes the <see cref="CommandCategory.AxisEnumerator">selected axes</see> to move by distance <paramref name="Distance"/> at the speed <paramref name="Speed"/>.
		/// </summary>
		/// <param name="Distance"> <paramref name="Distance"/>&lt;&gt;0</param>
		/// <param name="Speed"> <paramref name="Speed"/>&gt;0</param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// <item>
		/// <term> <paramref name="Distance"/> .Length</term>
		/// <description>Must be equal to the number of selected axes</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void MoveInc(double[] Distance, double[] Speed)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("MOVEINC ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			// Only Distance is checked before its loop; a wrong Speed length is found after the
			// distance part is built, but still before anything is sent.
			if (Distance.Length != axis.Count)
			{
				throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
				sb.Append(ToString(Distance[i]));
				sb.Append(" ");
			}
			// The speed part is appended after the distances, so the text reads "MOVEINC @a d0 @b
			// d1  @a Fs0 @b Fs1 ".
			sb.Append(" ");
            if (axis.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            // Speed must also match the axis count, since Speed[i] is written for the i-th axis.
            if (Speed.Length != axis.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int i = 0; i < axis.Count; i++)
            {
                sb.Append("@");
                sb.Append(axis[i]);
                // No space separates "F" from the value, so each axis speed appears as "Fs".
                sb.Append(" F");
                sb.Append(ToString(Speed[i]));
                sb.Append(" ");
            }
            this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Causes the <see cref="CommandCategory.AxisEnumerator">selected axes</see> to move to an <see cref="PositioningMode.Absolute">absolute position</see> specified by <paramref name="Distance"/> at the currently-programmed speed specified by [<see cref="AxesMotionSetupCommands"/>].
		/// </summary>
		/// <param name="Distance"> <paramref name="Distance"/>&lt;&gt;0</param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// <item>
		/// <term> <paramref name="Distance"/> .Length</term>
		/// <description>Must be equal to the number of selected axes</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void MoveAbs(double[] Distance)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("MOVEABS ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axis.Count)
			{
				throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
				sb.Append(ToString(Distance[i]));
				sb.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Causes the <see cref="CommandCategory.AxisEnumerator">selected axes</see> to move to an <see cref="PositioningMode.Absolute">absolute position</see> specified by <paramref name="Distance"/> at the speed <paramref name="Speed"/>.
		/// </summary>
		/// <param name="Distance"> <paramref name="Distance"/>&lt;&gt;0</param>
		/// <param name="Speed"> <paramref name="Speed"/>&gt;0</param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// <item>
		/// <term> <paramref name="Distance"/> .Length</term>
		/// <description>Must be equal to the number of selected axes</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void MoveAbs(double[] Distance, double[] Speed)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("MOVEABS ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			if (Distance.Length != axis.Count)
			{
				throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
				sb.Append(ToString(Distance[i]));
				sb.Append(" ");
			}
			// As in MoveInc, the speeds follow the distances, with each axis repeated in front of
			// its own "F" value.
			sb.Append(" ");
            if (axis.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
            }
            // Speed must have one entry for each selected axis.
            if (Speed.Length != axis.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int i = 0; i < axis.Count; i++)
            {
                sb.Append("@");
                sb.Append(axis[i]);
                sb.Append(" F");
                sb.Append(ToString(Speed[i]));
                sb.Append(" ");
            }
            this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Sets blockmotion on or  off, causing any other application module to wait for motion to  complete if it attempts to send more motion commands.
		/// </summary>
		/// <param name="OnOff"> <paramref name="OnOff"/> must be one of the values in OnOff.</param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void BlockMotion(OnOff OnOff)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("BLOCKMOTION ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
			}
			// The on/off value is sent once, after the whole axis list, and applies to every
			// selected axis.
			sb.Append(" ");
			sb.Append(ToString(OnOff));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Causes the <see cref="CommandCategory.AxisEnumerator">selected axes</see> to run a <see href="V1FocusReference.htm">read autofocus</see> algorithm that reads the auto-focus sensor data and moves to the calculated focus position.
		/// </summary>
		/// <param name="OnOff"> <paramref name="OnOff"/> must be one of the values in OnOff.</param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void AutoFocus(OnOff OnOff)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("AUTOFOCUS ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
			}
			// A single on/off value follows the axis list.
			sb.Append(" ");
			sb.Append(ToString(OnOff));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Throws a <see cref="ControllerException"/> stating that the axis is disabled.
		/// </summary>
		/// <param name="controller">The target controller.</param>
		/// <param name="axisNumber">The target axis.</param>
		private static void throwControllerException(Controller controller, int axisNumber)
		{
			// The error code is NoError because the fault is found on the client side from the
			// polled status, not reported by the controller.
			throw new ControllerException(
				controller,
				Core.ErrorCode.NoError,
				null,
				string.Format(CultureInfo.CurrentCulture, Resources.ErrorAxisDisabled, axisNumber));
		}

		/// <summary>
		/// Waits for motion to complete.
		/// </summary>
		/// <param name="waitOption">The wait option to use.</param>
		/// <param name="timeout">The amount of time to wait.</param>
		/// <returns>True if motion completed in the timeout, false otherwise.</returns>
		public bool WaitForMotionDone(WaitOption waitOption, int timeout)
		{
			// The predicate fixes which status flag counts as done: InPosition, or MoveActive
			// having cleared.
			Predicate<AxisStatus> predicate;
			switch (waitOption)
			{
				case WaitOption.InPosition:
					predicate = status => status.InPosition;
					break;
				case WaitOption.MoveDone:
					predicate = status => !status.MoveActive;
					break;
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.UnknownValueOfEnumeration, typeof(WaitOption).Name, waitOption));
			}

			// Elapsed time is measured as the difference of TickCount values, which gives the
			// right result even when the counter wraps.
			var tickCount = Environment.TickCount;
			var diagPacket = new DiagPacket();

			while (true)
			{
				// Every selected axis is polled on each pass, even after one has failed the
				// predicate, so a disabled axis is always detected.
				var allInPosition = true;
				for (var i = 0; i < this.AxisEnumerator.Count; i++)
				{
					Wrapper.dllDriveDiagPacket(this.Controller, this.AxisEnumerator[i], ref diagPacket);
					var status = new AxisStatus(diagPacket.AxisStatus);

					// A disabled axis throws at once, whatever the timeout, so the wait never
					// hangs on an axis that cannot move.
					if (!status.Enabled)
					{
						throwControllerException(this.Controller, this.AxisEnumerator[i]);
					}

					allInPosition = allInPosition && predicate(status);
				}

				if (allInPosition)
				{
					return true;
				}

				// A negative timeout means no limit. A timeout of zero gives a single check that
				// returns false if any axis is still moving.
				if (!allInPosition && timeout >= 0 && Environment.TickCount - tickCount >= timeout)
				{
					return false;
				}

				// The wait polls about every 10 ms. An interrupt only ends the current sleep
				// early; polling then continues.
				try
				{
					Thread.Sleep(WaitIncrement);
				}
				catch (ThreadInterruptedException) { }
			}
		}

		/// <summary>
		/// Waits for motion to complete.
		/// </summary>
		/// <param name="waitOption">The wait option to use.</param>
		public void WaitForMotionDone(WaitOption waitOption)
		{
			// -1 waits with no time limit; this overload returns only when motion is done or an
			// axis is found disabled.
			WaitForMotionDone(waitOption, -1);
		}

		/// <summary>
		/// Aborts motion for all selected axes.
		/// </summary>
		public void Abort()
		{
			// The abort is sent as the selection's bit mask rather than as a command string, so it
			// does not go through the task.
			Wrapper.dllAbortAllAxisMotion(this.Controller, (int) this.AxisEnumerator.Mask);
		}
	}
}
