namespace Garvaren.A3200.LabVIEW.Commands
{
	using System;
	using System.Text;
	using System.Runtime.CompilerServices;
	using Garvaren;
	using Garvaren.Common;
	using Garvaren.Common.Collections;
	using Garvaren.A3200.Commands;
	using Garvaren.A3200.LabVIEW;
	using Garvaren.A3200.LabVIEW.Commands;
	using Garvaren.A3200.Information;

	/// <summary>
	///Parent class which contains all Motion Setup commands.
	///</summary>
	public class MotionSetupCommands : CommandCategory
	{
		/// <summary>
		/// The constructor is internal, so only this assembly creates command categories. Every
		/// command built by this class runs on taskNumber through
		/// Controller.Commands.ExecuteInternal.
		/// </summary>
		internal MotionSetupCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) {}

		/// <summary>
		///[SCURVE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Value">The scurve percentage value.</param>
		/// <returns>None</returns>
		public void Scurve (bool executeInBgThread, System.Double Value)
		{
			// The text carries no axis names, only the keyword and the value, e.g. "SCURVE 50"
			// when Value renders as 50.
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("SCURVE ");

			sb.Append(this.ToString(Value));

			// The command text is complete before this branch. The direct and background paths
			// differ only in which thread calls ExecuteInternal, never in what is sent.
			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			// The lambda captures sb itself, not a finished string, so ToString runs on the
			// background thread. Both paths send the same text only because nothing appends to sb
			// after this point. Keep every Append above the executeInBgThread branch.
			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[ABSOLUTE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <returns>None</returns>
		public void Absolute (bool executeInBgThread)
		{
			// There are no arguments to validate, so the only choice this method makes is which
			// thread runs the command.
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("ABSOLUTE");

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[INCREMENTAL]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <returns>None</returns>
		public void Incremental (bool executeInBgThread)
		{
			// The shape matches Absolute: a fixed keyword with no arguments, sent on this task
			// either directly or from the background.
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("INCREMENTAL");

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TYPE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Type">The 'this type'.</param>
		/// <returns>None</returns>
		public void RampType (bool executeInBgThread, Garvaren.A3200.Commands.RampType Type)
		{
			// This form writes the ramp type with no axis list, so the text ends right after the
			// type, with no trailing space.
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TYPE ");

			sb.Append(this.ToString(Type));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP TYPE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndexes">Optional list of axis indexes to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Type">The ramp mask.</param>
		/// <returns>None</returns>
		public void RampType (bool executeInBgThread, System.Int32[] axisIndexes, Garvaren.A3200.Commands.RampType Type)
		{
			// The enumerator is built from the caller's array, not from this.AxisEnumerator, so
			// the category's own selection plays no part. The argument name passed in is the one
			// any count exception reports.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TYPE ");

			sb.Append(this.ToString(Type));
			// This separator goes in before the count check. If the check throws, the partly built
			// text is simply dropped and nothing reaches the controller.
			sb.Append(" ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// Names, not indexes, go into the text. Indexes that resolve to axes named X and Z
			// give "RAMP TYPE " + type + " X Z ", with a trailing space.
			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TYPE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndex">The optional axis to use.</param>
		/// <param name="Type">The ramp mask.</param>
		/// <returns>None</returns>
		public void RampType (bool executeInBgThread, System.Int32 axisIndex, Garvaren.A3200.Commands.RampType Type)
		{
			// The single index is wrapped in an array so it goes through the same enumerator as
			// the list overloads.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[]{axisIndex}, "axisIndex");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TYPE ");

			sb.Append(this.ToString(Type));
			sb.Append(" ");

			// A one-element array can still resolve to a count other than one, so the count is
			// checked, not assumed. The single name is appended with no trailing space, giving
			// "RAMP TYPE " + type + " X" for an axis named X.
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP TYPE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisNames">Optional list of axis names to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Type">The ramp mask.</param>
		/// <returns>None</returns>
		public void RampType (bool executeInBgThread, System.String[] axisNames, Garvaren.A3200.Commands.RampType Type)
		{
			// This is the same as the index-list overload, except the selection is built from
			// names. The output still uses the names as stored in Controller.Information.Axes.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TYPE ");

			sb.Append(this.ToString(Type));
			sb.Append(" ");

			// An empty selection throws before anything is sent. A command with a type but no axis
			// names is never issued from this overload.
			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TYPE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisName">The optional axis to use.</param>
		/// <param name="Type">The ramp mask.</param>
		/// <returns>None</returns>
		public void RampType (bool executeInBgThread, System.String axisName, Garvaren.A3200.Commands.RampType Type)
		{
			// The single name is wrapped in an array and resolved through the enumerator. The
			// appended name is the one stored in Controller.Information.Axes, not the caller's
			// string.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[]{axisName}, "axisName");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TYPE ");

			sb.Append(this.ToString(Type));
			sb.Append(" ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP TYPE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Type">The ramp mask.</param>
		/// <returns>None</returns>
		public void RampType (bool executeInBgThread, AxisMask axisMask, Garvaren.A3200.Commands.RampType Type)
		{
			// The selection comes from the mask. Every axis the mask resolves to is listed in the
			// order the enumerator yields them.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TYPE ");

			sb.Append(this.ToString(Type));
			sb.Append(" ");

			// At least one axis is required. A mask that resolves to no axes throws, and the
			// exception reports axisEnumerator.ArgumentName.
			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP MODE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Mode">The ramp mask.</param>
		/// <returns>None</returns>
		public void RampMode (bool executeInBgThread, Garvaren.A3200.Commands.RampMode Mode)
		{
			// The mode is written with no axis list, e.g. "RAMP MODE " followed by the mode as
			// this.ToString renders it.
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP MODE ");

			sb.Append(this.ToString(Mode));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP MODE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndexes">Optional list of axis indexes to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Mode">The ramp mask.</param>
		/// <returns>None</returns>
		public void RampMode (bool executeInBgThread, System.Int32[] axisIndexes, Garvaren.A3200.Commands.RampMode Mode)
		{
			// This has the same layout as the RAMP TYPE list overload: keyword, mode, a space,
			// then each axis name followed by a space.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP MODE ");

			sb.Append(this.ToString(Mode));
			sb.Append(" ");

			// An empty selection throws here, before the executeInBgThread branch, so it surfaces
			// on the caller's thread.
			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP MODE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndex">The optional axis to use.</param>
		/// <param name="Mode">The ramp mask.</param>
		/// <returns>None</returns>
		public void RampMode (bool executeInBgThread, System.Int32 axisIndex, Garvaren.A3200.Commands.RampMode Mode)
		{
			// The count must be exactly one. The name follows the mode directly after a single
			// space, with no trailing space.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[]{axisIndex}, "axisIndex");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP MODE ");

			sb.Append(this.ToString(Mode));
			sb.Append(" ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP MODE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisNames">Optional list of axis names to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Mode">The ramp mask.</param>
		/// <returns>None</returns>
		public void RampMode (bool executeInBgThread, System.String[] axisNames, Garvaren.A3200.Commands.RampMode Mode)
		{
			// Axis names are re-read from Controller.Information.Axes, so the text uses the
			// controller's stored names in enumerator order.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP MODE ");

			sb.Append(this.ToString(Mode));
			sb.Append(" ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP MODE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisName">The optional axis to use.</param>
		/// <param name="Mode">The ramp mask.</param>
		/// <returns>None</returns>
		public void RampMode (bool executeInBgThread, System.String axisName, Garvaren.A3200.Commands.RampMode Mode)
		{
			// The caller's name is only used to select the axis. What gets appended is the stored
			// name for that selection.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[]{axisName}, "axisName");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP MODE ");

			sb.Append(this.ToString(Mode));
			sb.Append(" ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP MODE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Mode">The ramp mask.</param>
		/// <returns>None</returns>
		public void RampMode (bool executeInBgThread, AxisMask axisMask, Garvaren.A3200.Commands.RampMode Mode)
		{
			// Every axis in the mask is listed. Two selected axes X and Y give "RAMP MODE " + mode
			// + " X Y ".
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP MODE ");

			sb.Append(this.ToString(Mode));
			sb.Append(" ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Value">The ramp rate.</param>
		/// <returns>None</returns>
		public void RampRate (bool executeInBgThread, System.Double Value)
		{
			// The value applies without an axis list: "RAMP RATE 100" when Value renders as 100.
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Value">The acceleration ramp rate.</param>
		/// <returns>None</returns>
		public void RampRateAccel (bool executeInBgThread, System.Double Value)
		{
			// "ACCEL " goes between the keyword and the value, giving "RAMP RATE ACCEL 100" for a
			// value rendered as 100.
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("ACCEL ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Value">The deceleration ramp rate.</param>
		/// <returns>None</returns>
		public void RampRateDecel (bool executeInBgThread, System.Double Value)
		{
			// This mirrors RampRateAccel with "DECEL " in place of "ACCEL ".
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("DECEL ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndexes">Optional list of axis indexes to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRate (bool executeInBgThread, System.Int32[] axisIndexes, System.Double[] Value)
		{
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");


			// Both checks run before the executeInBgThread branch. Invalid arguments therefore
			// throw on the caller's thread in either mode, and nothing is sent.
			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// Value is matched to axes by position: Value[i] goes with the i-th axis the
			// enumerator yields. The count check comes first, so an empty selection is reported
			// against the axis argument, not against Value. A null Value array fails here on
			// Length.
			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			// Each axis is written as name, space, value, space. For two axes named X and Y, with
			// values rendered as 10 and 20, the text is "RAMP RATE X 10 Y 20 ", trailing space
			// included.
			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndex">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRate (bool executeInBgThread, System.Int32 axisIndex, System.Double Value)
		{
			// One index, one value, so the count must be exactly one. The output is "RAMP RATE X
			// 10" with no trailing space for an axis named X.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[]{axisIndex}, "axisIndex");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisNames">Optional list of axis names to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRate (bool executeInBgThread, System.String[] axisNames, System.Double[] Value)
		{
			// As with the index form, Value pairs with the resolved axes by position, and its
			// length must equal the number of axes selected.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");


			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// This check runs after the empty-selection check. One axis with a two-element Value
			// throws here, naming "Value".
			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisName">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRate (bool executeInBgThread, System.String axisName, System.Double Value)
		{
			// The single name resolves through the enumerator, and the stored name is written,
			// followed by a space and the value.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[]{axisName}, "axisName");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRate (bool executeInBgThread, AxisMask axisMask, System.Double[] Value)
		{
			// Each axis in the mask consumes one entry of Value in enumerator order. A three-axis
			// mask needs exactly three values.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");


			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRate (bool executeInBgThread, AxisMask axisMask, System.Double Value)
		{
			// The single-value mask form requires the mask to resolve to one axis. Use the array
			// overload to set several axes at once.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			// This overload takes a mask but a single Value, so the mask must select exactly one
			// axis. A mask that selects two axes throws; the value is not applied to both.
			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndexes">Optional list of axis indexes to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRateAccel (bool executeInBgThread, System.Int32[] axisIndexes, System.Double[] Value)
		{
			// "ACCEL " comes before the axis list, so two axes give "RAMP RATE ACCEL X 10 Y 20 ".
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("ACCEL ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// The lengths must match exactly. Extra values are not ignored, and missing ones are
			// not padded.
			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndex">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRateAccel (bool executeInBgThread, System.Int32 axisIndex, System.Double Value)
		{
			// The count must be exactly one. The text is "RAMP RATE ACCEL X 10", with no trailing
			// space.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[]{axisIndex}, "axisIndex");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("ACCEL ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisNames">Optional list of axis names to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRateAccel (bool executeInBgThread, System.String[] axisNames, System.Double[] Value)
		{
			// The name list form shares the pairing rule: Value[i] belongs to the i-th resolved
			// axis.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("ACCEL ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisName">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRateAccel (bool executeInBgThread, System.String axisName, System.Double Value)
		{
			// The single name is resolved, then written after "ACCEL " with its value.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[]{axisName}, "axisName");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("ACCEL ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRateAccel (bool executeInBgThread, AxisMask axisMask, System.Double[] Value)
		{
			// The mask can select several axes here because Value is an array sized to match.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("ACCEL ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRateAccel (bool executeInBgThread, AxisMask axisMask, System.Double Value)
		{
			// A single Value means the mask must resolve to exactly one axis, or this throws.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("ACCEL ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndexes">Optional list of axis indexes to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRateDecel (bool executeInBgThread, System.Int32[] axisIndexes, System.Double[] Value)
		{
			// "DECEL " comes before the axis list. Two axes give "RAMP RATE DECEL X 10 Y 20 ".
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("DECEL ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// Both the count check and the length check come before any send, so a mismatch leaves
			// the controller untouched.
			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndex">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRateDecel (bool executeInBgThread, System.Int32 axisIndex, System.Double Value)
		{
			// The count must be exactly one, giving "RAMP RATE DECEL X 10".
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[]{axisIndex}, "axisIndex");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("DECEL ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisNames">Optional list of axis names to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRateDecel (bool executeInBgThread, System.String[] axisNames, System.Double[] Value)
		{
			// Value pairs with the resolved axes by position, the same rule as the index form.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("DECEL ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisName">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRateDecel (bool executeInBgThread, System.String axisName, System.Double Value)
		{
			// The single name is resolved and written after "DECEL " with its value.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[]{axisName}, "axisName");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("DECEL ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRateDecel (bool executeInBgThread, AxisMask axisMask, System.Double[] Value)
		{
			// The mask selects the axes, and Value must hold one entry per selected axis.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("DECEL ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampRateDecel (bool executeInBgThread, AxisMask axisMask, System.Double Value)
		{
			// The mask must resolve to exactly one axis, because only one value is given.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE ");

			sb.Append("DECEL ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE DEPENDENT ACCEL]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Value">The ramp percentage.</param>
		/// <returns>None</returns>
		public void RampRateDependentAccel (bool executeInBgThread, System.Double Value)
		{
			// "DEPENDENT " and "ACCEL " follow the keyword, giving "RAMP RATE DEPENDENT ACCEL 50"
			// for a value rendered as 50. No axes are written.
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE DEPENDENT ");

			sb.Append("ACCEL ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP RATE DEPENDENT DECEL]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Value">The ramp percentage.</param>
		/// <returns>None</returns>
		public void RampRateDependentDecel (bool executeInBgThread, System.Double Value)
		{
			// This mirrors RampRateDependentAccel with "DECEL ": "RAMP RATE DEPENDENT DECEL 50".
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP RATE DEPENDENT ");

			sb.Append("DECEL ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Value">The ramp time.</param>
		/// <returns>None</returns>
		public void RampTime (bool executeInBgThread, System.Double Value)
		{
			// The ramp time goes in with no axis list, e.g. "RAMP TIME 0.5" when Value renders as
			// 0.5.
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Value">The acceleration ramp time.</param>
		/// <returns>None</returns>
		public void RampTimeAccel (bool executeInBgThread, System.Double Value)
		{
			// "ACCEL " goes between keyword and value: "RAMP TIME ACCEL 0.5".
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("ACCEL ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Value">The deceleration ramp time.</param>
		/// <returns>None</returns>
		public void RampTimeDecel (bool executeInBgThread, System.Double Value)
		{
			// This mirrors RampTimeAccel with "DECEL " in place of "ACCEL ".
			AxisSelectionEnumerator axisEnumerator = this.AxisEnumerator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("DECEL ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndexes">Optional list of axis indexes to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTime (bool executeInBgThread, System.Int32[] axisIndexes, System.Double[] Value)
		{
			// The layout is the same as the RAMP RATE list form. Two axes give "RAMP TIME X 0.5 Y
			// 0.25 ", trailing space included.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");


			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// Value must have one entry per selected axis. Positions, not axis numbers, decide
			// which value goes with which axis.
			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndex">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTime (bool executeInBgThread, System.Int32 axisIndex, System.Double Value)
		{
			// The count must be exactly one. The name and value follow "RAMP TIME " with no
			// trailing space.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[]{axisIndex}, "axisIndex");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisNames">Optional list of axis names to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTime (bool executeInBgThread, System.String[] axisNames, System.Double[] Value)
		{
			// Names select the axes, and the text carries the names stored in
			// Controller.Information.Axes, in enumerator order.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");


			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisName">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTime (bool executeInBgThread, System.String axisName, System.Double Value)
		{
			// The single name is resolved through the enumerator before the stored name is
			// written.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[]{axisName}, "axisName");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTime (bool executeInBgThread, AxisMask axisMask, System.Double[] Value)
		{
			// Each axis the mask selects takes the matching entry of Value.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");


			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTime (bool executeInBgThread, AxisMask axisMask, System.Double Value)
		{
			// One value means the mask must resolve to exactly one axis. A wider mask throws, and
			// the value is not applied to all of them.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndexes">Optional list of axis indexes to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTimeAccel (bool executeInBgThread, System.Int32[] axisIndexes, System.Double[] Value)
		{
			// "ACCEL " precedes the axis list: "RAMP TIME ACCEL X 0.5 Y 0.25 ".
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("ACCEL ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// After the selection is known to be non-empty, Value must match its size exactly.
			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndex">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTimeAccel (bool executeInBgThread, System.Int32 axisIndex, System.Double Value)
		{
			// The count must be exactly one, giving "RAMP TIME ACCEL X 0.5".
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[]{axisIndex}, "axisIndex");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("ACCEL ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisNames">Optional list of axis names to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTimeAccel (bool executeInBgThread, System.String[] axisNames, System.Double[] Value)
		{
			// Value pairs with the resolved names by position.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("ACCEL ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisName">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTimeAccel (bool executeInBgThread, System.String axisName, System.Double Value)
		{
			// The single name is resolved, then written after "ACCEL " with its value.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[]{axisName}, "axisName");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("ACCEL ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTimeAccel (bool executeInBgThread, AxisMask axisMask, System.Double[] Value)
		{
			// The mask may select several axes because Value is sized to match.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("ACCEL ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTimeAccel (bool executeInBgThread, AxisMask axisMask, System.Double Value)
		{
			// The mask must resolve to exactly one axis, because a single value is given.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("ACCEL ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndexes">Optional list of axis indexes to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTimeDecel (bool executeInBgThread, System.Int32[] axisIndexes, System.Double[] Value)
		{
			// "DECEL " precedes the axis list: "RAMP TIME DECEL X 0.5 Y 0.25 ".
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("DECEL ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// The length check follows the count check, so this only runs with at least one axis
			// selected.
			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndex">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTimeDecel (bool executeInBgThread, System.Int32 axisIndex, System.Double Value)
		{
			// The count must be exactly one, giving "RAMP TIME DECEL X 0.5".
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[]{axisIndex}, "axisIndex");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("DECEL ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisNames">Optional list of axis names to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTimeDecel (bool executeInBgThread, System.String[] axisNames, System.Double[] Value)
		{
			// Value pairs with the resolved names by position.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("DECEL ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisName">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTimeDecel (bool executeInBgThread, System.String axisName, System.Double Value)
		{
			// The single name is resolved, then written after "DECEL " with its value.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[]{axisName}, "axisName");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("DECEL ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTimeDecel (bool executeInBgThread, AxisMask axisMask, System.Double[] Value)
		{
			// Each selected axis in the mask takes one entry of Value, in enumerator order.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("DECEL ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[RAMP TIME]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void RampTimeDecel (bool executeInBgThread, AxisMask axisMask, System.Double Value)
		{
			// The mask must resolve to exactly one axis, because a single value is given.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("RAMP TIME ");

			sb.Append("DECEL ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[SETEXTPOS]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Axis">The axis from which to set the external position.</param>
		/// <param name="Value">The arbitrary value to set the external position counter to.</param>
		/// <returns>None</returns>
		public void SetExtPos (bool executeInBgThread, System.Int32 Axis, System.Double Value)
		{
			 // The index is converted to the axis name here because the command text carries
			 // names. This overload builds no axis enumerator, so no count check applies and the
			 // command names exactly one axis.
			 System.String axis = this.Controller.Information.Axes[Axis].Name;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("SETEXTPOS ");

			sb.Append(this.ToString(axis));
			// SETEXTPOS separates the axis and the value with a comma and a space, e.g. "SETEXTPOS
			// X, 5" when Value renders as 5. This differs from the space-only separators of the
			// RAMP and POSOFFSET forms.
			sb.Append(", ");

			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[SETEXTPOS]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Axis">The axis from which to set the external position.</param>
		/// <param name="Value">The arbitrary value to set the external position counter to.</param>
		/// <returns>None</returns>
		public void SetExtPos (bool executeInBgThread, System.String Axis, System.Double Value)
		{
			// The name goes into the text as given. This method does not look it up against the
			// controller's axes.
			System.String axis = Axis;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("SETEXTPOS ");

			sb.Append(this.ToString(axis));
			sb.Append(", ");

			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[POSOFFSET ... SET]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndexes">Optional list of axis indexes to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void PosOffsetSet (bool executeInBgThread, System.Int32[] axisIndexes, System.Double[] Value)
		{
			// "SET " follows the keyword, then name-value pairs. Axes X and Y with values rendered
			// as 1.5 and -2 give "POSOFFSET SET X 1.5 Y -2 ".
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("POSOFFSET ");

			sb.Append("SET ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			// Each selected axis needs its own offset. A length mismatch throws before anything is
			// sent.
			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[POSOFFSET ... SET]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndex">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void PosOffsetSet (bool executeInBgThread, System.Int32 axisIndex, System.Double Value)
		{
			// The count must be exactly one, giving "POSOFFSET SET X 1.5" with no trailing space.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[]{axisIndex}, "axisIndex");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("POSOFFSET ");

			sb.Append("SET ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[POSOFFSET ... SET]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisNames">Optional list of axis names to use. Pass in empty array to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void PosOffsetSet (bool executeInBgThread, System.String[] axisNames, System.Double[] Value)
		{
			// The offsets pair with the resolved names by position.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("POSOFFSET ");

			sb.Append("SET ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[POSOFFSET ... SET]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisName">The optional axis to use.</param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void PosOffsetSet (bool executeInBgThread, System.String axisName, System.Double Value)
		{
			// The single name is resolved, and the stored name is written with its offset.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[]{axisName}, "axisName");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("POSOFFSET ");

			sb.Append("SET ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[POSOFFSET ... SET]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void PosOffsetSet (bool executeInBgThread, AxisMask axisMask, System.Double[] Value)
		{
			// The mask selects the axes, and Value supplies one offset for each.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("POSOFFSET ");

			sb.Append("SET ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			if (Value.Length != axisEnumerator.Count)
			{
				throw new System.ArgumentOutOfRangeException("Value", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
				sb.Append(this.ToString(Value[index]));
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[POSOFFSET ... SET]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <param name="Value">Array of values, one per axis to set.</param>
		/// <returns>None</returns>
		public void PosOffsetSet (bool executeInBgThread, AxisMask axisMask, System.Double Value)
		{
			// The mask must resolve to exactly one axis, because only one offset is given.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("POSOFFSET ");

			sb.Append("SET ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);
			sb.Append(" ");
			sb.Append(this.ToString(Value));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[POSOFFSET ... CLEAR]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndexes">Optional list of axis indexes to use. Pass in empty array to use the global axis mask. </param>
		/// <returns>None</returns>
		public void PosOffsetClear (bool executeInBgThread, System.Int32[] axisIndexes)
		{
			// CLEAR takes names only, no values. Axes X and Y give "POSOFFSET CLEAR X Y ".
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("POSOFFSET ");

			sb.Append("CLEAR ");

			// At least one axis is required. An empty selection throws, and the command is not
			// sent with no axes.
			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[POSOFFSET ... CLEAR]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisIndex">The optional axis to use.</param>
		/// <returns>None</returns>
		public void PosOffsetClear (bool executeInBgThread, System.Int32 axisIndex)
		{
			// The count must be exactly one, giving "POSOFFSET CLEAR X" with no trailing space.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[]{axisIndex}, "axisIndex");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("POSOFFSET ");

			sb.Append("CLEAR ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[POSOFFSET ... CLEAR]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisNames">Optional list of axis names to use. Pass in empty array to use the global axis mask. </param>
		/// <returns>None</returns>
		public void PosOffsetClear (bool executeInBgThread, System.String[] axisNames)
		{
			// Names select the axes to clear, and the stored names are written in enumerator
			// order.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("POSOFFSET ");

			sb.Append("CLEAR ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[POSOFFSET ... CLEAR]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisName">The optional axis to use.</param>
		/// <returns>None</returns>
		public void PosOffsetClear (bool executeInBgThread, System.String axisName)
		{
			// The single name is resolved through the enumerator before the stored name is
			// written.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[]{axisName}, "axisName");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("POSOFFSET ");

			sb.Append("CLEAR ");

			if (axisEnumerator.Count != 1)
			{
				throw new System.ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
			}

			sb.Append(this.Controller.Information.Axes[axisEnumerator[0]].Name);

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
		/// <summary>
		///[POSOFFSET ... CLEAR]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="axisMask">Axis mask to use as an optional argument. Pass in AxisMask.NoAxis to use the global axis mask. </param>
		/// <returns>None</returns>
		public void PosOffsetClear (bool executeInBgThread, AxisMask axisMask)
		{
			// Every axis the mask resolves to is cleared in one command. A mask that resolves to
			// none throws.
			AxisSelectionEnumerator axisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("POSOFFSET ");

			sb.Append("CLEAR ");

			if (axisEnumerator.Count == 0)
			{
				throw new System.ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
			}

			for (int index = 0; index < axisEnumerator.Count; index++)
			{
				sb.Append(this.Controller.Information.Axes[axisEnumerator[index]].Name);
				sb.Append(" ");
			}

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[SERVO]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Axis">The timing and synchronization axis to set.</param>
		/// <param name="OnOff">The 'this on off'.</param>
		/// <returns>None</returns>
		public void Servo (bool executeInBgThread, System.Int32 Axis, Garvaren.A3200.Commands.OnOff OnOff)
		{
			 // The index is resolved to a name before building the text. As in SetExtPos, no
			 // enumerator or count check is involved, so exactly one axis is named.
			 System.String axis = this.Controller.Information.Axes[Axis].Name;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("SERVO ");

			sb.Append(this.ToString(axis));
			// The axis and the state are separated by a single space: "SERVO X " followed by the
			// OnOff value as this.ToString renders it.
			sb.Append(" ");

			sb.Append(this.ToString(OnOff));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}

		/// <summary>
		///[SERVO]
		///</summary>
		/// <param name="executeInBgThread">Create a background thread to execute the command. The command passed in will execute when the A3200.IsNextCommand event fires</param>
		/// <param name="Axis">The timing and synchronization axis to set.</param>
		/// <param name="OnOff">The 'this on off'.</param>
		/// <returns>None</returns>
		public void Servo (bool executeInBgThread, System.String Axis, Garvaren.A3200.Commands.OnOff OnOff)
		{
			// The caller's name is used as it stands. Only the axis string and the OnOff value
			// shape the command text.
			System.String axis = Axis;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("SERVO ");

			sb.Append(this.ToString(axis));
			sb.Append(" ");

			sb.Append(this.ToString(OnOff));

			if (!executeInBgThread)
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
				return;
			}

			InternalUtilities.ExecuteAsynch(() =>
			{
				this.Controller.Commands.ExecuteInternal(this.TaskNumber, sb.ToString());
			});
		}
	}
}
