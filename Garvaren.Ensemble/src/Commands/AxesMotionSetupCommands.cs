using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Garvaren.Common.Collections;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.DataCollection;
using Garvaren.Ensemble.Information;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble.Commands
{
	/// <summary>
	/// Exposes commands relating to motion settings.
	/// </summary>
	public class AxesMotionSetupCommands : CommandCategory
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AxesMotionSetupCommands"/> class.
		/// </summary>
		/// <param name="controller">The target controller.</param>
		/// <param name="taskNumber">The target task number.</param>
		/// <param name="axisEnumerator">The target axis.</param>
		internal AxesMotionSetupCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
			: base(controller, taskNumber, axisEnumerator)
		{
		}

		/// <summary>
		/// Selects a <paramref name="Mode">ramp mode</paramref> for <see cref="AxesMotionCommands.FreeRun">FREERUN</see>, to prevent possible shaking of the system when starting and stopping a free run.
		/// </summary>
		/// <param name="Mode">Controls if and how the ramping is done.
		/// <para>
		/// <see cref="RampMode.None"/>: NONE turns ramping off, and the speed jumps from rest to the commanded value.</para>
		/// <para>
		/// <see cref="RampMode.Rate"/>: RATE specifies ramping at a constant acceleration. The initial acceleration when moving from rest is set using the <see cref="RampRate"/> and <see cref="RampTime"/> commands. If the speed is changed while the axes are moving, the deceleration is limited to the most recently commanded acceleration until the desired speed is reached. The starting acceleration when moving away from rest or decelerating to a stop can be overridden using the <see cref="RampRate"/> and <see cref="RampTime"/> commands.</para>
		/// 	<para>
		/// 	<see cref="RampMode.Time"/>: TIME specifies ramping over an approximately constant period of time. The <see cref="RampTime"/> command sets the ramp time and affects the approximate number of samples used to ramp.
		/// 	</para></param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void RampMode(RampMode Mode)
		{
			// The ramp mode is sent once, after all the axes, and applies to each of them.
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("RAMP MODE ");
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
			// No extra space is added here, because the last axis already ends with one.
			sb.Append(ToString(Mode));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Specifies the <paramref name="Value">acceleration/deceleration ramp distance</paramref> for the next <see cref="AxesMotionCommands.FreeRun">FREERUN</see> command.  Effective only when <see cref="RampMode">RAMP MODE</see> is set to NONE.
		/// </summary>
		/// <param name="Value"> <paramref name="Value"/>&gt;0</param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// <item>
		/// <term> <paramref name="Value"/> .Length</term>
		/// <description>Must be equal to the number of selected axes</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void RampDist(double[] Value)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("RAMP DIST ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			// Values pair with the axes by index, so there must be one value for each selected
			// axis.
			if (Value.Length != axis.Count)
			{
				throw new ArgumentOutOfRangeException("Value", Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
				sb.Append(ToString(Value[i]));
				sb.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Sets an initial acceleration of <paramref name="Value"/> for the next <see cref="AxesMotionCommands.FreeRun">FREERUN</see> command.  Effective only when <see cref="RampMode">RAMP MODE</see> is set to TIME.<para/>
		///Setting a higher acceleration increases the noisiness of the start and stop of the motion, but reduces the time to reach the maximum commanded velocity.  @ant should equal 0 in almost all cases, which allows software to restrict the acceleration level while retaining the lower vibration.</summary>
		/// <param name="Value"> <paramref name="Value"/>&gt;0</param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// <item>
		/// <term> <paramref name="Value"/> .Length</term>
		/// <description>Must be equal to the number of selected axes</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void RampRate(double[] Value)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("RAMP RATE ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			// There must be one rate for each selected axis, in selection order.
			if (Value.Length != axis.Count)
			{
				throw new ArgumentOutOfRangeException("Value", Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
				sb.Append(ToString(Value[i]));
				sb.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Specifies the duration of <paramref name="Value">time duration of the profile</paramref> for the next <see cref="AxesMotionCommands.FreeRun">FREERUN</see> command.  Effective only when <see cref="RampMode">RAMP MODE</see> is set to TIME.
		/// </summary>
		/// <param name="Value"> <paramref name="Value"/>&gt;0</param>
		/// <exception cref="ArgumentOutOfRangeException">One of the following error conditions occurred:
		/// <list type="bullet">
		/// <item>
		/// <term><see cref="CommandCategory.AxisEnumerator"/>.Count</term>
		/// <description>Must be greater than or equal to one</description>
		/// </item>
		/// <item>
		/// <term> <paramref name="Value"/> .Length</term>
		/// <description>Must be equal to the number of selected axes</description>
		/// </item>
		/// </list>
		/// </exception>
		/// <exception cref="ControllerException">The command was rejected by the controller, or no response was returned from the controller.</exception>
		public void RampTime(double[] Value)
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("RAMP TIME ");
			if (axis.Count <= 0)
			{
				throw new ArgumentOutOfRangeException(axis.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			}
			// There must be one time for each selected axis, in selection order.
			if (Value.Length != axis.Count)
			{
				throw new ArgumentOutOfRangeException("Value", Resources.ArraySizeMustMatchNumberOfAxes);
			}
			for (var i = 0; i < axis.Count; i++)
			{
				sb.Append("@");
				sb.Append(axis[i]);
				sb.Append(" ");
				sb.Append(ToString(Value[i]));
				sb.Append(" ");
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
		}

		/// <summary>
		/// Forces the controller to a near-zero error condition by modifying the command signal to remove the remaining tracking error.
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
		public void Reconcile()
		{
			var axis = this.AxisEnumerator;
			var sb = new StringBuilder();
			sb.Append("RECONCILE ");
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
		/// Gets the pos cap data.
		/// </summary>
		/// <param name="reArm">True if the PosCap should be auto-rearmed, false otherwise.</param>
		/// <returns>The axes pos-cap data.</returns>
		internal KeyValuePair<double[], int[]> getPosCapData(bool reArm)
		{
			// The native call always returns ten entries, one for each axis slot from 0 to 9,
			// whatever the current selection.
			var posData = new double[10];
			var trapFlag = new int[10];

			IntPtr poscapAbsolutePositionPtr, trapFlagPtr;

			// When reArm is set, 1 is passed so that capture is re-armed after this read.
			Wrapper.dllGetPoscapAllAxis(this.Controller, reArm ? 1 : 0, out poscapAbsolutePositionPtr, out trapFlagPtr);

			IntPtr tmpPoscapPtr = poscapAbsolutePositionPtr;
			IntPtr tmpTrapPtr = trapFlagPtr;

			// Both native arrays are read element by element, each pointer stepped by the size of
			// its own element type.
			for (var i = 0; i < 10; i++)
			{
				posData[i] = (double) Marshal.PtrToStructure(tmpPoscapPtr, typeof (double));
				trapFlag[i] = (int) Marshal.PtrToStructure(tmpTrapPtr, typeof (int));

				tmpPoscapPtr = InternalUtilities.IncrementPointer(tmpPoscapPtr, typeof (double));
				tmpTrapPtr = InternalUtilities.IncrementPointer(tmpTrapPtr, typeof (int));
			}

			// The native buffers are freed only after all ten values have been copied into managed
			// arrays; if an earlier step throws, they are not freed.
			Wrapper.dllFreePoscapAllAxis(out poscapAbsolutePositionPtr, out trapFlagPtr);

			return new KeyValuePair<double[], int[]>(posData, trapFlag);
		}

		/// <summary>
		/// Gets the pos capture data for <see cref="CommandCategory.AxisEnumerator">selected axes</see>.
		/// </summary>
		/// <returns>The position capture values for <see cref="CommandCategory.AxisEnumerator">selected axes</see>.</returns>
		public INamedMaskedConstantCollection<double, string, AxisMask> PosCap()
		{
			return this.PosCap(false);
		}

		/// <summary>
		/// Gets the pos capture data for <see cref="CommandCategory.AxisEnumerator">selected axes</see>.
		/// </summary>
		/// <param name="reArm">True if the PosCap should be auto-rearmed, false otherwise.</param>
		/// <returns>The the position capture values for <see cref="CommandCategory.AxisEnumerator">selected axes</see>.</returns>
		public INamedMaskedConstantCollection<double, string, AxisMask> PosCap(bool reArm)
		{
			KeyValuePair<double[], int[]> poscapData = this.getPosCapData(reArm);
			var posData = poscapData.Key;
			var locked = new double[10];
			var names = new string[10];
			var mask = 0;

			// Bit i of the mask stands for axis slot i, so slot 3 is tested with mask1 = 8.
			for (int i = 0, mask1 = 1; i < 10; i++, mask1 <<= 1)
			{
				// Unselected slots keep 0 and a null name, and their bits stay clear in the
				// returned mask.
				if (((int) this.AxisEnumerator.Mask & mask1) == mask1)
				{
					locked[i] = posData[i];
					mask |= mask1;
					// The name is looked up by slot index in the controller's axis information.
					names[i] = ((INamedConstantCollection<AxisInfo, string>) this.Controller.Information.Axes)[i].Name;
				}
			}

			return new AxesDataContainer<double>(locked, names, 0, mask);
		}
	}
}
