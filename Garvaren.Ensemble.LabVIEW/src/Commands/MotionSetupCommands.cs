using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Garvaren.Common.PropertyEditing;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.Information;
using Garvaren.Ensemble.Parameters;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble.LabVIEW.Commands
{
	using Resources = Garvaren.Ensemble.Properties.Resources;

	/// <summary>
	/// Represents motion configuration commands.
	/// </summary>
	public class MotionSetupCommands : CommandCategory
	{
		/// <summary>
		/// This constructor should not be called directly (this limitation
		/// will be removed in a future version).
		/// </summary>
		/// <param name="controller">The parent controller instance.</param>
		/// <param name="taskNumber">The zero-based task index.</param>
		/// <param name="axisEnumerator">The axis enumerator for this command category.</param>
		internal MotionSetupCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
			: base(controller, taskNumber, axisEnumerator)
		{
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command Plane.
		/// Selects the coordinate plane.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="PlaneNumber">Plane index.  Use "0" for first coordinate plane. Use "1" for second coordinate plane.</param>
		public void Plane(bool executeInBgThread, [Units(Units.Pure)] int PlaneNumber)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("PLANE ");
			commandText.Append(ToString(PlaneNumber));

			// The command text is built before the delegate is made and is read only when it runs;
			// in background mode, any exception from the send happens on the other thread, not in
			// this call.
			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			// In the foreground path the call blocks until the command completes and its
			// exceptions reach the caller directly.
			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command Scurve.
		/// Sets the ramping mode to s-curve.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Value">Velocity time-constant used for each move.</param>
		public void Scurve(bool executeInBgThread, [Units(Units.Time)] double Value)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("SCURVE ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command Absolute.
		/// Sets the positioning mode to absolute.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		public void Absolute(bool executeInBgThread)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("ABS");

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command Incremental.
		/// Sets the positioning mode to incremental (relative).
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		public void Incremental(bool executeInBgThread)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("INC");

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampMode.
		/// Sets the ramping mode to use with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Mode">The ramping mode.</param>
		public void RampMode(bool executeInBgThread, RampMode Mode)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP MODE ");
			commandText.Append(ToString(Mode));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampMode.
		/// Sets the ramping mode to use with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisIndexes">Array of axes (zero-based)</param>
		/// <param name="Mode">The ramping mode.</param>
		public void RampMode(bool executeInBgThread, [Length(1, Int32.MaxValue), Units(Units.AxisNumber)] int[] axisIndexes, RampMode Mode)
		{
			// Every axis in the selection gets its own "@n " prefix before the single mode value,
			// so two axes 0 and 2 give "RAMP MODE @0 @2 " followed by the mode text; the mode
			// applies to all listed axes at once.
			var axes = new AxisSelectionEnumerator(Controller, axisIndexes, "axisIndexes");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP MODE ");
			// The count is checked after the selection is built, so an empty axis list is rejected
			// here before any command text reaches the controller.
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
			}
			commandText.Append(ToString(Mode));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampMode.
		/// Sets the ramping mode to use with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisIndex">Specifies the axis (zero-based)</param>
		/// <param name="Mode">The ramping mode.</param>
		public void RampMode(bool executeInBgThread, [Units(Units.AxisNumber)] int axisIndex, RampMode Mode)
		{
			// A single index is wrapped in a one-element array so the same selection and
			// validation path is used as for the array overloads.
			var axes = new AxisSelectionEnumerator(Controller, new [] { axisIndex }, "axisIndex");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP MODE ");
			// Exactly one axis must come out of the selection; the exception names "AxisMask" as
			// the argument even though the caller passed an index.
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			commandText.Append("@");
			commandText.Append(axes[0]);
			commandText.Append(" ");
			commandText.Append(ToString(Mode));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampMode.
		/// Sets the ramping mode to use with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisNames">Array of axes (non-empty, unique)</param>
		/// <param name="Mode">The ramping mode.</param>
		public void RampMode(bool executeInBgThread, [ItemsSource(typeof(AxisItemsSource))] string[] axisNames, RampMode Mode)
		{
			// Names are resolved to axes by the selection enumerator, so an unknown name fails
			// during construction rather than when the command runs.
			var axes = new AxisSelectionEnumerator(Controller, axisNames, "axisNames");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP MODE ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
			}
			commandText.Append(ToString(Mode));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampMode.
		/// Sets the ramping mode to use with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisName">Specifies the axis (non-empty, unique)</param>
		/// <param name="Mode">The ramping mode.</param>
		public void RampMode(bool executeInBgThread, [ItemsSource(typeof(AxisItemsSource))] string axisName, RampMode Mode)
		{
			// The single name is wrapped in an array so it goes through the same name resolution
			// as the array overload.
			var axes = new AxisSelectionEnumerator(Controller, new [] { axisName }, "axisName");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP MODE ");
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			commandText.Append("@");
			commandText.Append(axes[0]);
			commandText.Append(" ");
			commandText.Append(ToString(Mode));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampMode.
		/// Sets the ramping mode to use with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisMask">A bitmask that represents the axes that should be selected for the current command.</param>
		/// <param name="Mode">The ramping mode.</param>
		public void RampMode(bool executeInBgThread, AxisMask axisMask, RampMode Mode)
		{
			// Each set bit of the mask becomes one selected axis; a mask with no bits set yields
			// zero axes and is rejected by the count check below.
			var axes = new AxisSelectionEnumerator(Controller, axisMask, "axisMask");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP MODE ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
			}
			commandText.Append(ToString(Mode));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampDist.
		/// Sets the ramping distance for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Value">Distance value.</param>
		public void RampDist(bool executeInBgThread, [Units(Units.Distance)] double Value)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP DIST ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampDist.
		/// Sets the ramping distance for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Value">Distance value.</param>
		[Category("Acceleration Units Commands")]
		public void RampDistAccel(bool executeInBgThread, [Units(Units.Distance)] double Value)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP DIST ");
			commandText.Append("ACCEL ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampDist.
		/// Sets the ramping distance for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Value">Distance value.</param>
		[Category("Deceleration Units Commands")]
		public void RampDistDecel(bool executeInBgThread, [Units(Units.Distance)] double Value)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP DIST ");
			commandText.Append("DECEL ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampDist.
		/// Sets the ramping distance for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisIndexes">Array of axes (zero-based)</param>
		/// <param name="Value">Array of values</param>
		public void RampDist(bool executeInBgThread, [Length(1, Int32.MaxValue), Units(Units.AxisNumber)] int[] axisIndexes, [Length(1, Int32.MaxValue), Units(Units.Distance)] double[] Value)
		{
			// The array overloads pair each axis with the value at the same position, so the order
			// of axisIndexes decides which distance each axis receives.
			var axes = new AxisSelectionEnumerator(Controller, axisIndexes, "axisIndexes");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP DIST ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// Values are matched to axes by position, so the lengths must be equal; for axes 1 and
			// 3 with values 5.0 and 2.5 the text becomes "RAMP DIST @1 5 @3 2.5 " apart from the
			// exact number format chosen by ToString.
			if (Value.Length != axes.Count)
				throw new ArgumentOutOfRangeException("Value", Resources.ArraySizeMustMatchNumberOfAxes);

			// Each pair ends with a trailing space, so the finished command always ends in a
			// space; the controller receives it unchanged.
			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Value[i]));
				commandText.Append(" ");
			}

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampDist.
		/// Sets the ramping distance for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisIndex">Axis number (zero-based index)</param>
		/// <param name="Value">Distance value.</param>
		public void RampDist(bool executeInBgThread, [Units(Units.AxisNumber)] int axisIndex, [Units(Units.Distance)] double Value)
		{
			// The one-axis overloads write the value right after the axis with no trailing space,
			// unlike the array form.
			var axes = new AxisSelectionEnumerator(Controller, new [] { axisIndex }, "axisIndex");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP DIST ");
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			commandText.Append("@");
			commandText.Append(axes[0]);
			commandText.Append(" ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampDist.
		/// Sets the ramping distance for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisNames">Array of axes (non-empty, unique)</param>
		/// <param name="Value">Array of values</param>
		public void RampDist(bool executeInBgThread, [Length(1, Int32.MaxValue), ItemsSource(typeof(AxisItemsSource))] string[] axisNames, [Length(1, Int32.MaxValue), Units(Units.Distance)] double[] Value)
		{
			// Duplicate or unknown names are handled by the selection enumerator; the checks here
			// only cover an empty result and a length mismatch.
			var axes = new AxisSelectionEnumerator(Controller, axisNames, "axisNames");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP DIST ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			// The count compared is the resolved axis count, so if the enumerator ever merged or
			// dropped names the values array must match that count and not the input length.
			if (Value.Length != axes.Count)
				throw new ArgumentOutOfRangeException("Value", Resources.ArraySizeMustMatchNumberOfAxes);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Value[i]));
				commandText.Append(" ");
			}

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampDist.
		/// Sets the ramping distance for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisName">Axis name</param>
		/// <param name="Value">Distance value.</param>
		public void RampDist(bool executeInBgThread, [ItemsSource(typeof(AxisItemsSource))] string axisName, [Units(Units.Distance)] double Value)
		{
			var axes = new AxisSelectionEnumerator(Controller, new [] { axisName }, "axisName");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP DIST ");
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			commandText.Append("@");
			commandText.Append(axes[0]);
			commandText.Append(" ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampDist.
		/// Sets the ramping distance for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisMask">A bitmask that represents the axes that should be selected for the current command.</param>
		/// <param name="Value">Array of values</param>
		public void RampDist(bool executeInBgThread, AxisMask axisMask, [Length(1, Int32.MaxValue), Units(Units.Distance)] double[] Value)
		{
			// With a mask the axis order comes from the enumerator, not from the caller, so the
			// values must be listed in that order.
			var axes = new AxisSelectionEnumerator(Controller, axisMask, "axisMask");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP DIST ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != axes.Count)
				throw new ArgumentOutOfRangeException("Value", Resources.ArraySizeMustMatchNumberOfAxes);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Value[i]));
				commandText.Append(" ");
			}

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampDist.
		/// Sets the ramping distance for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisMask">A bitmask that represents the axes that should be selected for the current command.</param>
		/// <param name="Value">Distance value.</param>
		public void RampDist(bool executeInBgThread, AxisMask axisMask, [Units(Units.Distance)] double Value)
		{
			// This overload takes a mask but a single value, so the mask must select exactly one
			// axis; a mask with several bits set is rejected.
			var axes = new AxisSelectionEnumerator(Controller, axisMask, "axisMask");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP DIST ");
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			commandText.Append("@");
			commandText.Append(axes[0]);
			commandText.Append(" ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampRate.
		/// Sets the ramping rate for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Value">Velocity value.</param>
		public void RampRate(bool executeInBgThread, [Units(Units.VelocityUnits)] double Value)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP RATE ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampRate.
		/// Sets the ramping rate for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Value">Velocity value.</param>
		[Category("Acceleration Units Commands")]
		public void RampRateAccel(bool executeInBgThread, [Units(Units.AccelerationUnits)] double Value)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP RATE ");
			commandText.Append("ACCEL ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampRate.
		/// Sets the ramping rate for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Value">Velocity value.</param>
		[Category("Deceleration Units Commands")]
		public void RampRateDecel(bool executeInBgThread, [Units(Units.AccelerationUnits)] double Value)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP RATE ");
			commandText.Append("DECEL ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampRate.
		/// Sets the ramping rate for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisIndexes">Array of axes (zero-based)</param>
		/// <param name="Value">Array of values</param>
		public void RampRate(bool executeInBgThread, [Length(1, Int32.MaxValue), Units(Units.AxisNumber)] int[] axisIndexes, [Length(1, Int32.MaxValue), Units(Units.VelocityUnits)] double[] Value)
		{
			// Same pairing rule as the distance form: one rate per selected axis, matched by
			// position.
			var axes = new AxisSelectionEnumerator(Controller, axisIndexes, "axisIndexes");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP RATE ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != axes.Count)
				throw new ArgumentOutOfRangeException("Value", Resources.ArraySizeMustMatchNumberOfAxes);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Value[i]));
				commandText.Append(" ");
			}

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampRate.
		/// Sets the ramping rate for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisIndex">Axis number (zero-based index)</param>
		/// <param name="Value">Velocity value.</param>
		public void RampRate(bool executeInBgThread, [Units(Units.AxisNumber)] int axisIndex, [Units(Units.VelocityUnits)] double Value)
		{
			var axes = new AxisSelectionEnumerator(Controller, new [] { axisIndex }, "axisIndex");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP RATE ");
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			commandText.Append("@");
			commandText.Append(axes[0]);
			commandText.Append(" ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampRate.
		/// Sets the ramping rate for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisNames">Array of axes (non-empty, unique)</param>
		/// <param name="Value">Array of values</param>
		public void RampRate(bool executeInBgThread, [Length(1, Int32.MaxValue), ItemsSource(typeof(AxisItemsSource))] string[] axisNames, [Length(1, Int32.MaxValue), Units(Units.VelocityUnits)] double[] Value)
		{
			var axes = new AxisSelectionEnumerator(Controller, axisNames, "axisNames");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP RATE ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != axes.Count)
				throw new ArgumentOutOfRangeException("Value", Resources.ArraySizeMustMatchNumberOfAxes);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Value[i]));
				commandText.Append(" ");
			}

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampRate.
		/// Sets the ramping rate for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisName">Axis name</param>
		/// <param name="Value">Velocity value.</param>
		public void RampRate(bool executeInBgThread, [ItemsSource(typeof(AxisItemsSource))] string axisName, [Units(Units.VelocityUnits)] double Value)
		{
			var axes = new AxisSelectionEnumerator(Controller, new [] { axisName }, "axisName");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP RATE ");
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			commandText.Append("@");
			commandText.Append(axes[0]);
			commandText.Append(" ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampRate.
		/// Sets the ramping rate for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisMask">A bitmask that represents the axes that should be selected for the current command.</param>
		/// <param name="Value">Array of values</param>
		public void RampRate(bool executeInBgThread, AxisMask axisMask, [Length(1, Int32.MaxValue), Units(Units.VelocityUnits)] double[] Value)
		{
			var axes = new AxisSelectionEnumerator(Controller, axisMask, "axisMask");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP RATE ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != axes.Count)
				throw new ArgumentOutOfRangeException("Value", Resources.ArraySizeMustMatchNumberOfAxes);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Value[i]));
				commandText.Append(" ");
			}

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampRate.
		/// Sets the ramping rate for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisMask">A bitmask that represents the axes that should be selected for the current command.</param>
		/// <param name="Value">Velocity value.</param>
		public void RampRate(bool executeInBgThread, AxisMask axisMask, [Units(Units.VelocityUnits)] double Value)
		{
			// Only a single-bit mask is accepted here; use the array overload to give several axes
			// the same or different rates.
			var axes = new AxisSelectionEnumerator(Controller, axisMask, "axisMask");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP RATE ");
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			commandText.Append("@");
			commandText.Append(axes[0]);
			commandText.Append(" ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampTime.
		/// Sets the ramping time for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Value">Time value.</param>
		public void RampTime(bool executeInBgThread, [Units(Units.Time)] double Value)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP TIME ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampTime.
		/// Sets the ramping time for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Value">Time value.</param>
		[Category("Acceleration Units Commands")]
		public void RampTimeAccel(bool executeInBgThread, [Units(Units.Time)] double Value)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP TIME ");
			commandText.Append("ACCEL ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampTime.
		/// Sets the ramping time for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Value">Time value.</param>
		[Category("Deceleration Units Commands")]
		public void RampTimeDecel(bool executeInBgThread, [Units(Units.Time)] double Value)
		{
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP TIME ");
			commandText.Append("DECEL ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampTime.
		/// Sets the ramping time for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisIndexes">Array of axes (zero-based)</param>
		/// <param name="Value">Array of values</param>
		public void RampTime(bool executeInBgThread, [Length(1, Int32.MaxValue), Units(Units.AxisNumber)] int[] axisIndexes, [Length(1, Int32.MaxValue), Units(Units.Time)] double[] Value)
		{
			// Same pairing rule as the distance form: one time per selected axis, matched by
			// position.
			var axes = new AxisSelectionEnumerator(Controller, axisIndexes, "axisIndexes");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP TIME ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != axes.Count)
				throw new ArgumentOutOfRangeException("Value", Resources.ArraySizeMustMatchNumberOfAxes);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Value[i]));
				commandText.Append(" ");
			}

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampTime.
		/// Sets the ramping time for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisIndex">Axis number (zero-based index)</param>
		/// <param name="Value">Time value.</param>
		public void RampTime(bool executeInBgThread, [Units(Units.AxisNumber)] int axisIndex, [Units(Units.Time)] double Value)
		{
			var axes = new AxisSelectionEnumerator(Controller, new [] { axisIndex }, "axisIndex");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP TIME ");
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			commandText.Append("@");
			commandText.Append(axes[0]);
			commandText.Append(" ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampTime.
		/// Sets the ramping time for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisNames">Array of axes (non-empty, unique)</param>
		/// <param name="Value">Array of values</param>
		public void RampTime(bool executeInBgThread, [Length(1, Int32.MaxValue), ItemsSource(typeof(AxisItemsSource))] string[] axisNames, [Length(1, Int32.MaxValue), Units(Units.Time)] double[] Value)
		{
			var axes = new AxisSelectionEnumerator(Controller, axisNames, "axisNames");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP TIME ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != axes.Count)
				throw new ArgumentOutOfRangeException("Value", Resources.ArraySizeMustMatchNumberOfAxes);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Value[i]));
				commandText.Append(" ");
			}

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampTime.
		/// Sets the ramping time for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisName">Axis name</param>
		/// <param name="Value">Time value.</param>
		public void RampTime(bool executeInBgThread, [ItemsSource(typeof(AxisItemsSource))] string axisName, [Units(Units.Time)] double Value)
		{
			var axes = new AxisSelectionEnumerator(Controller, new [] { axisName }, "axisName");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP TIME ");
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			commandText.Append("@");
			commandText.Append(axes[0]);
			commandText.Append(" ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampTime.
		/// Sets the ramping time for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisMask">A bitmask that represents the axes that should be selected for the current command.</param>
		/// <param name="Value">Array of values</param>
		public void RampTime(bool executeInBgThread, AxisMask axisMask, [Length(1, Int32.MaxValue), Units(Units.Time)] double[] Value)
		{
			var axes = new AxisSelectionEnumerator(Controller, axisMask, "axisMask");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP TIME ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
			if (Value.Length != axes.Count)
				throw new ArgumentOutOfRangeException("Value", Resources.ArraySizeMustMatchNumberOfAxes);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
				commandText.Append(ToString(Value[i]));
				commandText.Append(" ");
			}

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command RampTime.
		/// Sets the ramping time for the axes to be used with commands like MOVEINC, MOVEABS, and MOVESIN.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisMask">A bitmask that represents the axes that should be selected for the current command.</param>
		/// <param name="Value">Time value.</param>
		public void RampTime(bool executeInBgThread, AxisMask axisMask, [Units(Units.Time)] double Value)
		{
			// Only a single-bit mask is accepted here; several axes need the array overload.
			var axes = new AxisSelectionEnumerator(Controller, axisMask, "axisMask");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RAMP TIME ");
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			commandText.Append("@");
			commandText.Append(axes[0]);
			commandText.Append(" ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command SetExtPos.
		/// Sets an external position value for axes with encoder modes that support it.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Axis">Axis number (zero-based index)</param>
		/// <param name="Value">Position value</param>
		public void SetExtPos(bool executeInBgThread, [Units(Units.AxisNumber)] int Axis, [Units(Units.Distance)] double Value)
		{
			// The axis number is written straight into the command without going through the
			// selection enumerator, so no range or count check is made here before the text is
			// sent.
			var axes = Axis;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("SETEXTPOS ");
			commandText.Append("@");
			commandText.Append(ToString(axes));
			// The axis and the value are separated by a comma in this command, unlike the
			// space-separated ramp commands.
			commandText.Append(", ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command SetExtPos.
		/// Sets an external position value for axes with encoder modes that support it.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Axis">Axis name</param>
		/// <param name="Value">Position value</param>
		public void SetExtPos(bool executeInBgThread, [ItemsSource(typeof(AxisItemsSource))] string Axis, [Units(Units.Distance)] double Value)
		{
			// The name is looked up in the controller's axis table and only its number is used;
			// how an unknown name is handled is up to that indexer.
			var axes = Controller.Information.Axes[Axis].Number;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("SETEXTPOS ");
			commandText.Append("@");
			commandText.Append(ToString(axes));
			commandText.Append(", ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command PosOffsetSet.
		/// Modifies the commanded position and encoder feedback position.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Axis">Axis number (zero-based index)</param>
		/// <param name="Value">Distance value</param>
		[Category("Setting Values")]
		public void PosOffsetSet(bool executeInBgThread, [Units(Units.AxisNumber)] int Axis, [Units(Units.Distance)] double Value)
		{
			// As with SetExtPos, the axis number is passed through unchecked and separated from
			// the value by a comma.
			var axes = Axis;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("POSOFFSET ");
			commandText.Append("SET ");
			commandText.Append("@");
			commandText.Append(ToString(axes));
			commandText.Append(", ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command PosOffsetSet.
		/// Modifies the commanded position and encoder feedback position.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Axis">Axis name</param>
		/// <param name="Value">Distance value</param>
		[Category("Setting Values")]
		public void PosOffsetSet(bool executeInBgThread, [ItemsSource(typeof(AxisItemsSource))] string Axis, [Units(Units.Distance)] double Value)
		{
			// The name is turned into its axis number here, so the command text is the same as for
			// the numeric overload.
			var axes = Controller.Information.Axes[Axis].Number;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("POSOFFSET ");
			commandText.Append("SET ");
			commandText.Append("@");
			commandText.Append(ToString(axes));
			commandText.Append(", ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command PosOffsetClear.
		/// Clears a previously applied position offset.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Axis">Axis (zero-based) or, if the value is negative, all axes</param>
		[Category("Setting Values")]
		public void PosOffsetClear(bool executeInBgThread, [Units(Units.AxisNumber), DefaultValue(ParameterManager.AllAxes)] int Axis)
		{
			// The default is ParameterManager.AllAxes; the documented rule is that a negative
			// number clears the offset on all axes, and that number is written as is after "@".
			var axes = Axis;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("POSOFFSET ");
			commandText.Append("CLEAR ");
			commandText.Append("@");
			commandText.Append(ToString(axes));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command PosOffsetClear.
		/// Clears a previously applied position offset.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Axis">Axis name</param>
		[Category("Setting Values")]
		public void PosOffsetClear(bool executeInBgThread, [ItemsSource(typeof(AxisItemsSourceWithAllAxes)), DefaultValue("")] string Axis)
		{
			// The default is an empty name, which the all-axes item source offers; the axis table
			// maps the name to the number that is sent.
			var axes = Controller.Information.Axes[Axis].Number;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("POSOFFSET ");
			commandText.Append("CLEAR ");
			commandText.Append("@");
			commandText.Append(ToString(axes));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command ScaleFactorSet.
		/// Modifies the axis position based on the specified values.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Axis">Axis number (zero-based index)</param>
		/// <param name="Value">Distance value</param>
		[Category("Setting Values")]
		public void ScaleFactorSet(bool executeInBgThread, [Units(Units.AxisNumber)] int Axis, [Value(1.0)] double Value)
		{
			// The value defaults to 1.0 in the editor through the Value attribute; it is still
			// sent as given, with no range check here.
			var axes = Axis;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("SCALEFACTOR ");
			commandText.Append("SET ");
			commandText.Append("@");
			commandText.Append(ToString(axes));
			commandText.Append(", ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command ScaleFactorSet.
		/// Modifies the axis position based on the specified values.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Axis">Axis name</param>
		/// <param name="Value">Distance value</param>
		[Category("Setting Values")]
		public void ScaleFactorSet(bool executeInBgThread, [ItemsSource(typeof(AxisItemsSource))] string Axis, [Value(1.0)] double Value)
		{
			var axes = Controller.Information.Axes[Axis].Number;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("SCALEFACTOR ");
			commandText.Append("SET ");
			commandText.Append("@");
			commandText.Append(ToString(axes));
			commandText.Append(", ");
			commandText.Append(ToString(Value));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command ScaleFactorClear.
		/// Clears a previously applied scale factor.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Axis">Axis (zero-based) or, if the value is negative, all axes</param>
		[Category("Setting Values")]
		public void ScaleFactorClear(bool executeInBgThread, [Units(Units.AxisNumber), DefaultValue(ParameterManager.AllAxes)] int Axis)
		{
			// Same all-axes default and negative-number rule as PosOffsetClear.
			var axes = Axis;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("SCALEFACTOR ");
			commandText.Append("CLEAR ");
			commandText.Append("@");
			commandText.Append(ToString(axes));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command ScaleFactorClear.
		/// Clears a previously applied scale factor.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Axis">Axis name</param>
		[Category("Setting Values")]
		public void ScaleFactorClear(bool executeInBgThread, [ItemsSource(typeof(AxisItemsSourceWithAllAxes)), DefaultValue("")] string Axis)
		{
			// Same empty-name default as the string PosOffsetClear; the number comes from the axis
			// table.
			var axes = Controller.Information.Axes[Axis].Number;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("SCALEFACTOR ");
			commandText.Append("CLEAR ");
			commandText.Append("@");
			commandText.Append(ToString(axes));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command Reconcile.
		/// Modifies the axis feedback position to match the commanded position.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisIndexes">Array of axes (zero-based)</param>
		public void Reconcile(bool executeInBgThread, [Length(1, Int32.MaxValue), Units(Units.AxisNumber)] int[] axisIndexes)
		{
			// Reconcile takes no value, so each selected axis only adds its "@n " prefix.
			var axes = new AxisSelectionEnumerator(Controller, axisIndexes, "axisIndexes");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RECONCILE ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
			}

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command Reconcile.
		/// Modifies the axis feedback position to match the commanded position.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisIndex">Axis number (zero-based index)</param>
		public void Reconcile(bool executeInBgThread, [Units(Units.AxisNumber)] int axisIndex)
		{
			var axes = new AxisSelectionEnumerator(Controller, new [] { axisIndex }, "axisIndex");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RECONCILE ");
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			// The single-axis form adds no trailing space after the axis, unlike the multi-axis
			// loop.
			commandText.Append("@");
			commandText.Append(axes[0]);

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command Reconcile.
		/// Modifies the axis feedback position to match the commanded position.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisNames">Array of axes (non-empty, unique)</param>
		public void Reconcile(bool executeInBgThread, [Length(1, Int32.MaxValue), ItemsSource(typeof(AxisItemsSource))] string[] axisNames)
		{
			var axes = new AxisSelectionEnumerator(Controller, axisNames, "axisNames");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RECONCILE ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
			}

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command Reconcile.
		/// Modifies the axis feedback position to match the commanded position.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisName">Axis name</param>
		public void Reconcile(bool executeInBgThread, [ItemsSource(typeof(AxisItemsSource))] string axisName)
		{
			var axes = new AxisSelectionEnumerator(Controller, new [] { axisName }, "axisName");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RECONCILE ");
			if (axes.Count != 1)
				throw new ArgumentOutOfRangeException("AxisMask", Resources.ExactlyOneAxisMustBeSelected);

			commandText.Append("@");
			commandText.Append(axes[0]);

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command Reconcile.
		/// Modifies the axis feedback position to match the commanded position.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="axisMask">A bitmask that represents the axes that should be selected for the current command.</param>
		public void Reconcile(bool executeInBgThread, AxisMask axisMask)
		{
			var axes = new AxisSelectionEnumerator(Controller, axisMask, "axisMask");
			var commandText = new System.Text.StringBuilder();
			commandText.Append("RECONCILE ");
			if (axes.Count <= 0)
				throw new ArgumentOutOfRangeException(axes.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);

			for (int i = 0; i < axes.Count; i++)
			{
				commandText.Append("@");
				commandText.Append(axes[i]);
				commandText.Append(" ");
			}

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command TimeScale.
		/// Scales the include feedrate using a percentage.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Percentage">Multiplication factor to apply as a percentage [0.1 - 32767] (...</param>
		[Value(100.0)]
		public void TimeScale(bool executeInBgThread, [Units(Units.Percent)] double Percentage)
		{
			// TimeScale takes no axis; the documented range is 0.1 to 32767 percent and the editor
			// default is 100, but the value is not checked here.
			var axes = AxisEnumerator;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("TIMESCALE ");
			commandText.Append(ToString(Percentage));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command Servo.
		/// Engages the servo loop.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Axis">Axis number (zero-based index)</param>
		/// <param name="OnOff">On or Off</param>
		[Category("Motor Control Functions")]
		public void Servo(bool executeInBgThread, [Units(Units.AxisNumber)] int Axis, OnOff OnOff)
		{
			// The axis number is sent unchecked; the on/off state follows after a space.
			var axes = Axis;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("SERVO ");
			commandText.Append("@");
			commandText.Append(ToString(axes));
			commandText.Append(" ");
			commandText.Append(ToString(OnOff));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
		/// <summary>
        /// LabVIEW wrapper for calling the command Servo.
		/// Engages the servo loop.
		/// </summary>
		/// <param name="executeInBgThread">Should the command be executed in a background thread?</param>
		/// <param name="Axis">Axis name</param>
		/// <param name="OnOff">On or Off</param>
		[Category("Motor Control Functions")]
		public void Servo(bool executeInBgThread, [ItemsSource(typeof(AxisItemsSource))] string Axis, OnOff OnOff)
		{
			// The name is resolved to its number before building the command, so both overloads
			// produce the same text.
			var axes = Controller.Information.Axes[Axis].Number;
			var commandText = new System.Text.StringBuilder();
			commandText.Append("SERVO ");
			commandText.Append("@");
			commandText.Append(ToString(axes));
			commandText.Append(" ");
			commandText.Append(ToString(OnOff));

			ThreadStart callback = delegate
				{
					Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				};

			if (!executeInBgThread)
			{
				callback();
				return;
			}

			InternalUtilities.ExecuteAsynch(callback);
		}
	}
}
