/*
 * Builds text commands for analog tracking and analog control of one axis and hands each one to
 * the controller's command executor on the task number this category was created with.
 * AdvancedCommands owns a single AdvancedAnalogCommands instance and exposes it through Analog.
 * That instance is built in the constructor with the same controller, task number and axis
 * enumerator. Every analog operation comes in a pair of overloads. One takes the axis number
 * directly. The other takes an axis name, resolves it through Controller.Information.Axes to its
 * Number, and then builds the same string. Longer overloads add trailing clauses to the same
 * command rather than sending separate commands.
 */
namespace Garvaren.Ensemble.Commands
{
	using System;
	using System.Linq;
	using System.Text;

	using Garvaren.Common;
	using Garvaren.Ensemble.Information;

	public class AdvancedCommands : CommandCategory
	{
		/// <summary>
		/// Created once in the constructor and never reassigned, so Analog returns the same
		/// instance on every read, and that instance shares this category's task number.
		/// </summary>
		private AdvancedAnalogCommands Analog_;

        internal AdvancedCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
		{
			Analog_ = new AdvancedAnalogCommands(controller, taskNumber, axisEnumerator);
		}

		/// <summary>
		/// Read-only access point for the analog commands. Callers reach the AnalogTrack and
		/// AnalogControl methods through this property, since AdvancedAnalogCommands has only an
		/// internal constructor.
		/// </summary>
		public AdvancedAnalogCommands Analog
		{
			get
			{
				return Analog_;
			}
		}
		
	}

	public class AdvancedAnalogCommands : CommandCategory
	{
        internal AdvancedAnalogCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
		{
		}

		/// <summary>
		/// Produces text of the shape ANALOG TRACK @&lt;axis&gt;, &lt;output&gt;, &lt;servo&gt;
		/// SCALE &lt;scale&gt;, with each value rendered by the inherited ToString helper, and
		/// sends it with ExecuteInternal on this category's task. The axis number is used as given,
		/// with no range check here.
		/// </summary>
		public void AnalogTrack(Int32 Axis, Int32 AnalogOutput, Int32 ServoValue, Double ScaleFactor)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("ANALOG TRACK ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(AnalogOutput));
			cmd.Append(", ");
			cmd.Append(ToString(ServoValue));
			cmd.Append(" SCALE ");
			cmd.Append(ToString(ScaleFactor));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void AnalogTrack(String Axis, Int32 AnalogOutput, Int32 ServoValue, Double ScaleFactor)
		{
			// The name is resolved to a number before the builder is created, so if the lookup
			// throws, nothing is sent to the controller.
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("ANALOG TRACK ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(AnalogOutput));
			cmd.Append(", ");
			cmd.Append(ToString(ServoValue));
			cmd.Append(" SCALE ");
			cmd.Append(ToString(ScaleFactor));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Same command as the four-argument form with an OFFSET clause appended after SCALE. The
		/// append sequence fixes the clause order as SCALE, then OFFSET.
		/// </summary>
		public void AnalogTrack(Int32 Axis, Int32 AnalogOutput, Int32 ServoValue, Double ScaleFactor, Double OffsetValue)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("ANALOG TRACK ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(AnalogOutput));
			cmd.Append(", ");
			cmd.Append(ToString(ServoValue));
			cmd.Append(" SCALE ");
			cmd.Append(ToString(ScaleFactor));
			cmd.Append(" OFFSET ");
			cmd.Append(ToString(OffsetValue));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void AnalogTrack(String Axis, Int32 AnalogOutput, Int32 ServoValue, Double ScaleFactor, Double OffsetValue)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("ANALOG TRACK ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(AnalogOutput));
			cmd.Append(", ");
			cmd.Append(ToString(ServoValue));
			cmd.Append(" SCALE ");
			cmd.Append(ToString(ScaleFactor));
			cmd.Append(" OFFSET ");
			cmd.Append(ToString(OffsetValue));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Adds a LIMIT clause after OFFSET that carries the minimum voltage and then the maximum
		/// voltage, comma separated. The two values are passed through in argument order, so
		/// swapping them at the call site swaps them in the command text.
		/// </summary>
		public void AnalogTrack(Int32 Axis, Int32 AnalogOutput, Int32 ServoValue, Double ScaleFactor, Double OffsetValue, Double MinVoltage, Double MaxVoltage)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("ANALOG TRACK ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(AnalogOutput));
			cmd.Append(", ");
			cmd.Append(ToString(ServoValue));
			cmd.Append(" SCALE ");
			cmd.Append(ToString(ScaleFactor));
			cmd.Append(" OFFSET ");
			cmd.Append(ToString(OffsetValue));
			cmd.Append(" LIMIT ");
			cmd.Append(ToString(MinVoltage));
			cmd.Append(", ");
			cmd.Append(ToString(MaxVoltage));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void AnalogTrack(String Axis, Int32 AnalogOutput, Int32 ServoValue, Double ScaleFactor, Double OffsetValue, Double MinVoltage, Double MaxVoltage)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("ANALOG TRACK ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(AnalogOutput));
			cmd.Append(", ");
			cmd.Append(ToString(ServoValue));
			cmd.Append(" SCALE ");
			cmd.Append(ToString(ScaleFactor));
			cmd.Append(" OFFSET ");
			cmd.Append(ToString(OffsetValue));
			cmd.Append(" LIMIT ");
			cmd.Append(ToString(MinVoltage));
			cmd.Append(", ");
			cmd.Append(ToString(MaxVoltage));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Builds ANALOG CONTROL @&lt;axis&gt; ON &lt;input&gt;, &lt;scale&gt;, &lt;offset&gt;.
		/// Unlike AnalogTrack, the scale and offset are plain comma-separated values after ON
		/// rather than keyword clauses.
		/// </summary>
		public void AnalogControlOn(Int32 Axis, Int32 AnalogInput, Double ScaleFactor, Double OffsetValue)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("ANALOG CONTROL ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("ON ");
			cmd.Append(ToString(AnalogInput));
			cmd.Append(", ");
			cmd.Append(ToString(ScaleFactor));
			cmd.Append(", ");
			cmd.Append(ToString(OffsetValue));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void AnalogControlOn(String Axis, Int32 AnalogInput, Double ScaleFactor, Double OffsetValue)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("ANALOG CONTROL ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("ON ");
			cmd.Append(ToString(AnalogInput));
			cmd.Append(", ");
			cmd.Append(ToString(ScaleFactor));
			cmd.Append(", ");
			cmd.Append(ToString(OffsetValue));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Appends the speed as a fourth comma-separated value after the offset, so its meaning
		/// depends only on its position in the list.
		/// </summary>
		public void AnalogControlOn(Int32 Axis, Int32 AnalogInput, Double ScaleFactor, Double OffsetValue, Double SpeedValue)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("ANALOG CONTROL ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("ON ");
			cmd.Append(ToString(AnalogInput));
			cmd.Append(", ");
			cmd.Append(ToString(ScaleFactor));
			cmd.Append(", ");
			cmd.Append(ToString(OffsetValue));
			cmd.Append(", ");
			cmd.Append(ToString(SpeedValue));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void AnalogControlOn(String Axis, Int32 AnalogInput, Double ScaleFactor, Double OffsetValue, Double SpeedValue)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("ANALOG CONTROL ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("ON ");
			cmd.Append(ToString(AnalogInput));
			cmd.Append(", ");
			cmd.Append(ToString(ScaleFactor));
			cmd.Append(", ");
			cmd.Append(ToString(OffsetValue));
			cmd.Append(", ");
			cmd.Append(ToString(SpeedValue));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sends ANALOG CONTROL @&lt;axis&gt; OFF with no further arguments. It is the counterpart
		/// to the AnalogControlOn overloads for the same axis and task.
		/// </summary>
		public void AnalogControlOff(Int32 Axis)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("ANALOG CONTROL ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("OFF");

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void AnalogControlOff(String Axis)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("ANALOG CONTROL ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("OFF");

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

	}
}
