using System;
using System.Threading;
using CmdInternal = Garvaren.Ensemble.Commands;
using EnCommands = Garvaren.Ensemble.Commands;
using LVSubVI = Garvaren.Ensemble.LabVIEW;
using Garvaren.Ensemble.Commands;

namespace Garvaren.Ensemble.LabVIEW.Commands
{
	/// <summary>
	/// Commands for the motion subcategory of the axes root commands category.
	/// </summary>
	public class AxesMotionCommands : CommandCategory
	{
		#region Constructor

		/// <summary>
		/// Launches the motion subcategory.
		/// </summary>
		/// <param name="controller">Controller to launch the commands on.</param>
		/// <param name="taskNumber">Task number to launch the commands on.</param>
		/// <param name="axisEnumerator">Axes to launch the commands on.</param>
		internal AxesMotionCommands(Controller controller, int taskNumber,
			AxisSelectionEnumerator axisEnumerator)
			: base(controller, taskNumber, axisEnumerator)
		{
			// Setup shares this category's controller, task number and axis enumerator, so setup
			// and motion commands act on the same axes.
			Setup_ = new AxesMotionSetupCommands(controller,taskNumber,axisEnumerator);
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets the Setup commands subcategory.
		/// </summary>
		public AxesMotionSetupCommands Setup
		{
			get
			{
				return Setup_;
			}
		}

		#endregion

		#region Commands
		/// <summary>
		/// Clear the latched shutdown condition. If the ENABLED LED indicator is on, this command causes the drive to 
		/// remove Ready, disable the drive amplifiers, and bypass the ENABLE input line on the controller. The ENABLED 
		/// LED indicator flashes. The relay on the front panel does not deactivate.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <remarks>DISABLE@2
		/// DISABLE@Zero 
		/// DISABLE@XYZ</remarks>
		public void Disable(bool executeInBgThread)
		{
			// Builds "DISABLE " followed by "@" and the enumerator entry for each selected axis,
			// each with a trailing space. With two selected axes whose entries format as A and B,
			// the text is "DISABLE @A @B ".
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("DISABLE ");

			// Checked before anything is appended or sent, so an empty selection throws with the
			// enumerator's ArgumentName instead of sending a command with no axes. A negative
			// Count is treated the same as zero.
			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
			}

			// With executeInBgThread false, the command runs on the caller's thread and exceptions
			// from ExecuteInternal reach the caller. With true, the same text is wrapped in a
			// delegate for ExecuteAsynch, and exceptions arise inside that delegate, not at this
			// call site. Every command method below follows this pattern.
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				// The builder is captured, and ToString runs only when the delegate is invoked.
				// Nothing appends to commandText after this point, so the text matches what was built.
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);
		}

		/// <summary>
		/// Clear the latched shutdown condition. If the drive is safety, the ENABLED LED indicator is flashing, and the 
		/// relay on the front panel is not deactivate, this command puts the drive into a safe condition by: 
		/// 	deactivating the front panel relay, 
		/// 	applying ENABLE and destroying the shutdown reason, 
		/// 	removing READY and enabling the drive amplifiers.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <remarks>ENABLE@2
		/// ENABLE@Zero 
		/// ENABLE@XYZ</remarks>
		public void Enable(bool executeInBgThread)
		{
			// Same layout and checks as Disable; only the keyword differs, e.g. "ENABLE @A @B ".
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("ENABLE ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
			}

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);
		}

		/// <summary>
		/// Clears a drive fault, provided the drive can eliminate the fault condition. Clearing the upper limit fault 
		/// requires a move away from the limit using non-softlimited commands.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <remarks>FAULTACK@2
		/// FAULTACK@Zero 
		/// FAULTACK@XYZ</remarks>
		public void FaultAck(bool executeInBgThread)
		{
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("FAULTACK ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
			}

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);
		}

		/// <summary>
		/// Move axes indefinitely at a constant velocity or until stopped. This command is useful for jogging. Motion in 
		/// free run mode is subject to the normal motion limits. Free Run does not generate an error when reaching a 
		/// softlimit. The motion command buffer for free-run/jog commands is single-ended queued. Up to two motion 
		/// commands can be queued in command mode (one will be a jog command). A queued motion command will be blended. 
		/// A queued free-run command will not be blended, so, in essence, the queued command is held off until the 
		/// current command is complete.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <param name="Speed">Axes free run speeds (in user units)</param>
		/// <remarks>FREERUN@2 F5
		/// FREERUN@Ext1Ext2 F 5 
		/// FREERUN@XYZ F 5 
		/// FREERUN@Zero F 1 -1 -1 
		/// FREERUN@ X1X2 F 5</remarks>
		public void FreeRun(bool executeInBgThread, double[] Speed)
		{
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("FREERUN ");

			// The empty-selection check runs before the length check, so an empty selection is the
			// error reported even when Speed is also wrong.
			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// Speed must have exactly one entry per selected axis, in selection order. A mismatch
			// throws before anything is sent, and a null array throws NullReferenceException when
			// Length is read.
			if (Speed.Length != e.Count)
			{
				throw new ArgumentOutOfRangeException("Speed", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
				// Each speed follows its own axis. For axes A and B with Speed {5, 2.5}, the text
				// is "FREERUN @A 5 @B 2.5 ", with the numbers formatted in en-US.
				commandText.Append(ToString(Speed[i]));
				commandText.Append(" ");
			}

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);
		}

		/// <summary>
		/// Move axes indefinitely at a constant velocity or until stopped. This command is useful for positioning. Motion 
		/// in free run mode is subject to the normal motion limits. Free Run does not generate an error when reaching a 
		/// softlimit. The motion command buffer for free-run/positioning commands is single-ended queued. Up to two 
		/// motion commands can be queued in command mode (one will be a jog command). A queued motion command will be 
		/// blended. A queued free-run command will not be blended, so, in essence, the queued command is held off until 
		/// the current command is complete. The axes enters VELOCITY health status only when on axis 100 ms time point.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <remarks>FREERUN@2 STOP
		/// FREERUN@Ext1Ext2 STOP 
		/// FREERUN@XYZ STOP 
		/// FREERUN@Zero STOP 
		/// FREERUN@ X1X2 STOP</remarks>
		public void FreeRunStop(bool executeInBgThread)
		{
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			// Uses the FREERUN keyword. The stop is expressed by the STOP word after each axis,
			// and no speed array is taken.
			commandText.Append("FREERUN ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
				// STOP is repeated after every axis rather than written once at the end, e.g.
				// "FREERUN @A STOP @B STOP ".
				commandText.Append("STOP");
				commandText.Append(" ");
			}

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);
		}

		/// <summary>
		/// Position axes to their user defined zero position. The finder applies the HOMEOFFSET to the zero position.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <remarks>HOME@2 
		/// HOME@Zero 
		/// HOME@XYZ</remarks>
		public void Home(bool executeInBgThread)
		{
			// Unconditional form: no keyword follows the axis list, e.g. "HOME @A @B ".
			// HomeConditional adds CONDITIONAL after the same list.
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("HOME ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
			}

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);
		}

		/// <summary>
		/// Position axes to their user defined zero position if they are not already homed. The finder applies the HOMEOFFSET 
		/// to the zero position.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <remarks>HOME@2 CONDITIONAL
		/// HOME@Tand Conditional
		/// HOME@YZ CONDITIONAL
		/// HOME@XYZ CONDITIONAL</remarks>
		public void HomeConditional(bool executeInBgThread)
		{
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("HOME ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
			}

			// Appended once after the whole list. Because the loop leaves a trailing space, two
			// axes give "HOME @A @B  CONDITIONAL", with two spaces before the keyword.
			commandText.Append(" CONDITIONAL");

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);
		}

		/// <summary>
		/// Move axes to absolute position in a straight line using their current speed. If axes do not reach their target 
		/// position in the same amount of time, the preasigned speed of one or more axes might not be respected.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <param name="Distance">Axes distances (in user units)</param>
		/// <remarks>LINEAR@2 5
		/// LINEAR@XY 1 5 
		/// LINEAR@XYZ 5 4 2 
		/// LINEAR@Zero 0 0 0</remarks>
		public void Linear(bool executeInBgThread, double[] Distance)
		{
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("LINEAR ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// Distance holds one value per selected axis, matched by position to the selection
			// order.
			if (Distance.Length != e.Count)
			{
				throw new ArgumentOutOfRangeException("Distance", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Distance[i]));
				commandText.Append(" ");
			}

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);

		}

		/// <summary>
		/// Move axes to absolute position in a straight line with the time-based slowest axis. User-defined coordinated 
		/// speed is treated as limit when axes do not reach their target position in the same amount of time. If axes do 
		/// not reach their target position in the same amount of time, the coordinated speed of one or more axes might 
		/// not be respected.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <param name="Distance">axes distances in user units</param>
		/// <param name="CoordinatedSpeed">speed of the fastest vector</param>
		/// <remarks>LINEAR@2 5 F 10
		/// LINEAR@XY 1 5 F 5
		/// LINEAR@XYZ 5 4 2 F 30
		/// LINEAR@Zero 0 0 0 F 2</remarks>
		public void Linear(bool executeInBgThread, double[] Distance, double CoordinatedSpeed)
		{
			// Distance is checked against the selection as in the overload without a speed.
			// CoordinatedSpeed is a single value and needs no length check.
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("LINEAR ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Distance.Length != e.Count)
			{
				throw new ArgumentOutOfRangeException("Distance", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Distance[i]));
				commandText.Append(" ");
			}
			// The coordinated speed is appended once, after all distances, not per axis. Distance
			// {1, 5} with speed 10 on axes A and B gives "LINEAR @A 1 @B 5  F 10".
			commandText.Append(" F ");
			commandText.Append(ToString(CoordinatedSpeed));

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);
		}

		/// <summary>
		/// Positions the axes a given distance relative to their current commanded position, using their pre-assigned 
		/// speeds. This command is for coordinated uncommanded movements of the axes.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <param name="Distance">axes distances in user units</param>
		/// <remarks>MOVEINC@2 5
		/// MOVEINC@XY 1 5
		/// MOVEINC@XYZ 5 4 2
		/// MOVEINC@XYZ -5 -4 -2
		/// MOVEINC@Zero 1 -1 1</remarks>
		public void MoveInc(bool executeInBgThread, double[] Distance)
		{
			// One "@axis distance " pair per selected axis, e.g. "MOVEINC @A 1 @B -5 " for
			// Distance {1, -5}.
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("MOVEINC ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Distance.Length != e.Count)
			{
				throw new ArgumentOutOfRangeException("Distance", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Distance[i]));
				commandText.Append(" ");
			}

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);

		}

		/// <summary>
		/// Positions the axes a given distance relative to their current commanded position, using their user-defined 
		/// speeds. This command is for coordinated uncommanded movements of the axes.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <param name="Distance">axes distances in user units</param>
		/// <param name="Speed">axes user-defined speeds</param>
		/// <remarks>MOVEINC@2 5 F 10
		/// MOVEINC@XY 1 5 F 5 F 10
		/// MOVEINC@XYZ 5 4 2 F 10 F 27 F 300
		/// MOVEINC@XYZ -5 -4 -2 F 2 F 2 F 2
		/// MOVEINC@Zero 1 -1 1 F 1 F 5 F 2</remarks>
		public void MoveInc(bool executeInBgThread, double[] Distance, double[] Speed)
		{
			// Builds the distance list first, then makes a second pass over the same axes with
			// their speeds, so each axis appears twice. Distance {1, 5} and Speed {5, 10} on axes
			// A and B give "MOVEINC @A 1 @B 5  @A F5 @B F10 ".
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("MOVEINC ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Distance.Length != e.Count)
			{
				throw new ArgumentOutOfRangeException("Distance", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Distance[i]));
				commandText.Append(" ");
			}
			commandText.Append(" ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// Speed is validated only after the distance part is built. Nothing has been sent yet,
			// so a mismatch still sends no command.
			if (Speed.Length != e.Count)
			{
				throw new ArgumentOutOfRangeException("Speed", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				// "F" is written with no space before the speed value, unlike the single
				// coordinated speed in Linear, which is written as " F 10".
				commandText.Append(" F");
				commandText.Append(ToString(Speed[i]));
				commandText.Append(" ");
			}

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);

		}

		/// <summary>
		/// Moves the axes to their assigned absolute position using their pre-assigned speeds. This command is for 
		/// coordinated movements of the axes.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <param name="Distance">axes distances in user units</param>
		/// <remarks>MOVEABS@2 5
		/// MOVEABS@XY 1 5
		/// MOVEABS@XYZ 5 4 2
		/// MOVEABS@XYZ -5 -4 -2
		/// MOVEABS@Zero 1 -1 1</remarks>
		public void MoveAbs(bool executeInBgThread, double[] Distance)
		{
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("MOVEABS ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Distance.Length != e.Count)
			{
				throw new ArgumentOutOfRangeException("Distance", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Distance[i]));
				commandText.Append(" ");
			}

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);

		}

		/// <summary>
		/// Move the axes to their assigned position using an assigned speed. This command is for coordinated movements of 
		/// the axes.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <param name="Distance">axes distances in user units</param>
		/// <param name="Speed">user-defined speed for each axis</param>
		/// <remarks>MOVEABS@2 5 F 10
		/// MOVEABS@XY 1 5 F 5 F 10
		/// MOVEABS@XYZ 5 4 2 F 10 F 27 F 300
		/// MOVEABS@XYZ -5 -4 -2 F 2 F 2 F 2
		/// MOVEABS@Zero 1 -1 1 F 1 F 5 F 2</remarks>
		public void MoveAbs(bool executeInBgThread, double[] Distance, double[] Speed)
		{
			// Same two-pass layout as the MoveInc overload with speeds. Distance {1, 5} and Speed
			// {5, 10} on axes A and B give "MOVEABS @A 1 @B 5  @A F5 @B F10 ".
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("MOVEABS ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Distance.Length != e.Count)
			{
				throw new ArgumentOutOfRangeException("Distance", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Distance[i]));
				commandText.Append(" ");
			}
			commandText.Append(" ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// As in MoveInc, Speed is checked after the distance part is built and before anything
			// is sent.
			if (Speed.Length != e.Count)
			{
				throw new ArgumentOutOfRangeException("Speed", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" F");
				commandText.Append(ToString(Speed[i]));
				commandText.Append(" ");
			}

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);

		}

		/// <summary>
		/// Temporarily block further motion commands from being queued.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <param name="OnOff">motion blocking state (on or off) for specified axes</param>
		/// <remarks>BLOCKMOTION@2 ON
		/// BLOCKMOTION@XY OFF
		/// BLOCKMOTION@XYZ ON
		/// BLOCKMOTION@XYZ OFF
		/// BLOCKMOTION@Zero ON</remarks>
		public void BlockMotion(bool executeInBgThread, OnOff OnOff)
		{
			ThreadStart thread = null;
			AxisSelectionEnumerator e = AxisEnumerator;

			System.Text.StringBuilder commandText = new System.Text.StringBuilder();
			commandText.Append("BLOCKMOTION ");

			if (e.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int i = 0; i < e.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(e[i]);
				commandText.Append(" ");
			}
			commandText.Append(" ");
			// The OnOff value is formatted with the same en-US helper and appended once, after the
			// axis list and an extra space.
			commandText.Append(ToString(OnOff));

			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
			}
			else
			{
				if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
			}

			if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);
		}

		/// <summary>
		/// Select Z-axis for autofocus.
		/// </summary>
		/// <param name="executeInBgThread">Execute in background thread if true</param>
		/// <param name="OnOff">autofocus mode (on or off)</param>
        /// <remarks>AUTOFOCUS@Z</remarks>
        public void AutoFocus(bool executeInBgThread, OnOff OnOff)
        {
            ThreadStart thread = null;
            AxisSelectionEnumerator e = AxisEnumerator;

            System.Text.StringBuilder commandText = new System.Text.StringBuilder();
            commandText.Append("AUTOFOCUS ");

            // At least one axis must be selected, even though the command takes a single OnOff
            // value.
            if (e.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(e.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }

            for (int i = 0; i < e.Count; i++)
            {
                commandText.Append("@");
                commandText.Append(e[i]);
                commandText.Append(" ");
            }
            commandText.Append(" ");
            // Same layout as BlockMotion: the axis list, an extra space, then the OnOff value
            // once.
            commandText.Append(ToString(OnOff));

            if (!executeInBgThread)
            {
                Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            }
            else
            {
                if (thread == null) thread = new ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString()));
            }

            if (executeInBgThread) LVSubVI.InternalUtilities.ExecuteAsynch(thread);
        }

        #endregion
		#region Fields

		/// <summary>
		/// Created once in the constructor; Setup always returns this instance.
		/// </summary>
		private AxesMotionSetupCommands Setup_;

		#endregion
    }
}
