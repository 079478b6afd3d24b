/*
 * Assembles tuning and motor-setup commands for one axis as comma-separated text and sends each
 * through Controller.Commands.ExecuteInternal on the task number given at construction. Each
 * command has two overloads: one takes the axis number, the other takes an axis name that is
 * resolved through Controller.Information.Axes to its Number before any text is built. The axis
 * always comes first as @<axis>, followed by the arguments in parameter order. The parameter order
 * of each method therefore defines the positional layout the controller receives. Enum arguments
 * pass through the inherited EnumToBase helper before being formatted like the numeric ones.
 */
namespace Garvaren.Ensemble.Commands
{
	using System;
	using System.Linq;
	using System.Text;

	using Garvaren.Common;
	using Garvaren.Ensemble.Information;

	public class TuningCommands : CommandCategory
	{
		internal TuningCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
		{
		}

		/// <summary>
		/// Produces LOOPTRANS @&lt;axis&gt;, &lt;mode&gt;, &lt;amplitude&gt;, &lt;frequency&gt;,
		/// &lt;type&gt;. Mode and type are each converted by EnumToBase before the inherited
		/// ToString formats them.
		/// </summary>
		public void LoopTrans(Int32 Axis, LoopTransmissionMode Mode, Double Amplitude, Double Frequency, LoopTransmissionType Type)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("LOOPTRANS ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(EnumToBase(Mode)));
			cmd.Append(", ");
			cmd.Append(ToString(Amplitude));
			cmd.Append(", ");
			cmd.Append(ToString(Frequency));
			cmd.Append(", ");
			cmd.Append(ToString(EnumToBase(Type)));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void LoopTrans(String Axis, LoopTransmissionMode Mode, Double Amplitude, Double Frequency, LoopTransmissionType Type)
		{
			// Only the axis lookup differs from the numeric overload; the rest of the string is
			// built identically.
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("LOOPTRANS ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(EnumToBase(Mode)));
			cmd.Append(", ");
			cmd.Append(ToString(Amplitude));
			cmd.Append(", ");
			cmd.Append(ToString(Frequency));
			cmd.Append(", ");
			cmd.Append(ToString(EnumToBase(Type)));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sends MCOMM @&lt;axis&gt;, &lt;current&gt;, with the current value used as given. No
		/// sign or range check is made here.
		/// </summary>
		public void MComm(Int32 Axis, Double Current)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("MCOMM ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Current));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void MComm(String Axis, Double Current)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("MCOMM ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Current));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sends MSET @&lt;axis&gt;, &lt;current&gt;, &lt;angle&gt;. The angle parameter is an
		/// Int32, so a fractional angle cannot be passed through this method.
		/// </summary>
		public void MSet(Int32 Axis, Double Current, Int32 Angle)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("MSET ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Current));
			cmd.Append(", ");
			cmd.Append(ToString(Angle));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void MSet(String Axis, Double Current, Int32 Angle)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("MSET ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Current));
			cmd.Append(", ");
			cmd.Append(ToString(Angle));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sends OSCILLATE @&lt;axis&gt;, &lt;distance&gt;, &lt;frequency&gt;, &lt;cycles&gt;.
		/// Distance and frequency are doubles, while cycles is an integer count.
		/// </summary>
		public void Oscillate(Int32 Axis, Double Distance, Double Frequency, Int32 Cycles)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("OSCILLATE ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Distance));
			cmd.Append(", ");
			cmd.Append(ToString(Frequency));
			cmd.Append(", ");
			cmd.Append(ToString(Cycles));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void Oscillate(String Axis, Double Distance, Double Frequency, Int32 Cycles)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("OSCILLATE ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Distance));
			cmd.Append(", ");
			cmd.Append(ToString(Frequency));
			cmd.Append(", ");
			cmd.Append(ToString(Cycles));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Appends the frequency count as a fifth value. Its separator is written as " , " with a
		/// space before the comma, unlike the other separators in these commands.
		/// </summary>
		public void Oscillate(Int32 Axis, Double Distance, Double Frequency, Int32 Cycles, Int32 NumFreqs)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("OSCILLATE ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Distance));
			cmd.Append(", ");
			cmd.Append(ToString(Frequency));
			cmd.Append(", ");
			cmd.Append(ToString(Cycles));
			cmd.Append(" , ");
			cmd.Append(ToString(NumFreqs));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sends the same five-value command as the numeric overload, including the spaced
		/// separator before the frequency count.
		/// </summary>
		public void Oscillate(String Axis, Double Distance, Double Frequency, Int32 Cycles, Int32 NumFreqs)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("OSCILLATE ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Distance));
			cmd.Append(", ");
			cmd.Append(ToString(Frequency));
			cmd.Append(", ");
			cmd.Append(ToString(Cycles));
			cmd.Append(" , ");
			cmd.Append(ToString(NumFreqs));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sends SETGAIN @&lt;axis&gt; followed by four gains in the order Kp, Ki, Kpos, Aff. The
		/// values are positional, so passing them in a different order places them in different
		/// positions of the command.
		/// </summary>
		public void SetGain(Int32 Axis, Double GainKp, Double GainKi, Double GainKpos, Double GainAff)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("SETGAIN ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(GainKp));
			cmd.Append(", ");
			cmd.Append(ToString(GainKi));
			cmd.Append(", ");
			cmd.Append(ToString(GainKpos));
			cmd.Append(", ");
			cmd.Append(ToString(GainAff));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// The name is resolved before any text is built, so if the lookup throws, no SETGAIN
		/// command is sent.
		/// </summary>
		public void SetGain(String Axis, Double GainKp, Double GainKi, Double GainKpos, Double GainAff)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("SETGAIN ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(GainKp));
			cmd.Append(", ");
			cmd.Append(ToString(GainKi));
			cmd.Append(", ");
			cmd.Append(ToString(GainKpos));
			cmd.Append(", ");
			cmd.Append(ToString(GainAff));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Extends the four-gain form by appending Kd1, Kpi, Kp1, Vff and Pff in that order, giving
		/// nine comma-separated gains after the axis. The first four gains keep the same positions
		/// as in the shorter overload.
		/// </summary>
		public void SetGain(Int32 Axis, Double GainKp, Double GainKi, Double GainKpos, Double GainAff, Double GainKd1, Double GainKpi, Double GainKp1, Double GainVff, Double GainPff)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("SETGAIN ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(GainKp));
			cmd.Append(", ");
			cmd.Append(ToString(GainKi));
			cmd.Append(", ");
			cmd.Append(ToString(GainKpos));
			cmd.Append(", ");
			cmd.Append(ToString(GainAff));
			cmd.Append(", ");
			cmd.Append(ToString(GainKd1));
			cmd.Append(", ");
			cmd.Append(ToString(GainKpi));
			cmd.Append(", ");
			cmd.Append(ToString(GainKp1));
			cmd.Append(", ");
			cmd.Append(ToString(GainVff));
			cmd.Append(", ");
			cmd.Append(ToString(GainPff));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void SetGain(String Axis, Double GainKp, Double GainKi, Double GainKpos, Double GainAff, Double GainKd1, Double GainKpi, Double GainKp1, Double GainVff, Double GainPff)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("SETGAIN ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(GainKp));
			cmd.Append(", ");
			cmd.Append(ToString(GainKi));
			cmd.Append(", ");
			cmd.Append(ToString(GainKpos));
			cmd.Append(", ");
			cmd.Append(ToString(GainAff));
			cmd.Append(", ");
			cmd.Append(ToString(GainKd1));
			cmd.Append(", ");
			cmd.Append(ToString(GainKpi));
			cmd.Append(", ");
			cmd.Append(ToString(GainKp1));
			cmd.Append(", ");
			cmd.Append(ToString(GainVff));
			cmd.Append(", ");
			cmd.Append(ToString(GainPff));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

	}
}
