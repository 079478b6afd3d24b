/*
 * Builds LOOPTRANS, MC, MSET, OSCILLATE and SET ... GAIN command strings from typed arguments and
 * executes them on the controller task fixed at construction. Each command has an overload that
 * takes an axis index and one that takes the axis name directly. The index form resolves the name
 * through Controller.Information.Axes; otherwise both forms produce the same text. Arguments are
 * formatted with the base class's ToString and EnumToBase helpers, in the order the command text
 * lists them. The executeInBgThread flag decides whether the finished text runs on the calling
 * thread or is passed to InternalUtilities.ExecuteAsynch.
 */
using System;
using System.Linq;
using System.Text;

namespace Garvaren.A3200.LabVIEW.Commands
{
	/// <summary>
	/// Provides access to A3200 commands in the Tuning category via LabVIEW.
	/// </summary>
	public class TuningCommands : CommandCategory
	{
		internal TuningCommands(Controller controller, int taskNumber, Garvaren.A3200.Commands.AxisSelectionEnumerator axisEnumerator)
			: base(controller, taskNumber, axisEnumerator)
		{
		}

		/// <summary>
		/// Resolves the axis index to its name, then builds LOOPTRANS &lt;axis&gt;, &lt;mode&gt;,
		/// &lt;amplitude&gt;, &lt;frequency&gt;, with Mode converted through EnumToBase.
		/// </summary>
		public void LoopTrans(bool executeInBgThread, Int32 Axis, Garvaren.A3200.Commands.LoopTransmissionMode Mode, Double Amplitude, Double Frequency)
		{
			// The lookup runs on the calling thread before the executeInBgThread branch, so the
			// axis name is fixed before the command is dispatched in either mode, and any error
			// from the lookup is raised then.
			String axisName = Controller.Information.Axes[Axis].Name;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("LOOPTRANS ");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(Mode)));
			commandText.Append(", ");
			commandText.Append(ToString(Amplitude));
			commandText.Append(", ");
			commandText.Append(ToString(Frequency));
			// False executes the text synchronously, so exceptions from ExecuteInternal reach the
			// caller; true passes a closure over the finished commandText to
			// InternalUtilities.ExecuteAsynch.
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			// The closure captures the builder rather than a string, so ToString is called again
			// inside the lambda, on whatever thread ExecuteAsynch runs it.
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Takes the axis name exactly as given, with no lookup in Controller.Information.Axes.
		/// </summary>
		public void LoopTrans(bool executeInBgThread, String Axis, Garvaren.A3200.Commands.LoopTransmissionMode Mode, Double Amplitude, Double Frequency)
		{
			String axisName = Axis;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("LOOPTRANS ");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(Mode)));
			commandText.Append(", ");
			commandText.Append(ToString(Amplitude));
			commandText.Append(", ");
			commandText.Append(ToString(Frequency));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Adds a fifth argument, Type, to the four-argument LOOPTRANS; it is converted through
		/// EnumToBase and appended last after a comma.
		/// </summary>
		public void LoopTrans(bool executeInBgThread, Int32 Axis, Garvaren.A3200.Commands.LoopTransmissionMode Mode, Double Amplitude, Double Frequency, Garvaren.A3200.Commands.LoopTransmissionType Type)
		{
			String axisName = Controller.Information.Axes[Axis].Name;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("LOOPTRANS ");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(Mode)));
			commandText.Append(", ");
			commandText.Append(ToString(Amplitude));
			commandText.Append(", ");
			commandText.Append(ToString(Frequency));
			commandText.Append(", ");
			// Because Type goes last, the four-argument text is a prefix of this one for the same
			// axis, mode, amplitude and frequency.
			commandText.Append(ToString(EnumToBase(Type)));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Name-based form of the five-argument LoopTrans; its text matches the index-based one
		/// whenever Axis equals the name that index resolves to.
		/// </summary>
		public void LoopTrans(bool executeInBgThread, String Axis, Garvaren.A3200.Commands.LoopTransmissionMode Mode, Double Amplitude, Double Frequency, Garvaren.A3200.Commands.LoopTransmissionType Type)
		{
			String axisName = Axis;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("LOOPTRANS ");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(Mode)));
			commandText.Append(", ");
			commandText.Append(ToString(Amplitude));
			commandText.Append(", ");
			commandText.Append(ToString(Frequency));
			commandText.Append(", ");
			commandText.Append(ToString(EnumToBase(Type)));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Resolves the axis index to a name and sends the MC command with Current, using the same
		/// synchronous or background dispatch as the other methods.
		/// </summary>
		public void MComm(bool executeInBgThread, Int32 Axis, Double Current)
		{
			String axisName = Controller.Information.Axes[Axis].Name;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("MC ");
			commandText.Append(ToString(axisName));
			// A single space, not a comma, separates the axis from Current here, giving MC <axis>
			// <current>, unlike the comma-separated LOOPTRANS and OSCILLATE.
			commandText.Append(" ");
			commandText.Append(ToString(Current));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Builds the same MC text as the index overload, but inserts the caller's axis name
		/// unchanged.
		/// </summary>
		public void MComm(bool executeInBgThread, String Axis, Double Current)
		{
			String axisName = Axis;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("MC ");
			commandText.Append(ToString(axisName));
			commandText.Append(" ");
			commandText.Append(ToString(Current));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Builds MSET &lt;axis&gt; &lt;current&gt; &lt;angle&gt;, with all three separated by
		/// single spaces and the axis name taken from the index lookup.
		/// </summary>
		public void MSet(bool executeInBgThread, Int32 Axis, Double Current, Int32 Angle)
		{
			String axisName = Controller.Information.Axes[Axis].Name;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("MSET ");
			commandText.Append(ToString(axisName));
			commandText.Append(" ");
			commandText.Append(ToString(Current));
			commandText.Append(" ");
			commandText.Append(ToString(Angle));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Name-based MSET; Current comes before Angle, as in the index overload.
		/// </summary>
		public void MSet(bool executeInBgThread, String Axis, Double Current, Int32 Angle)
		{
			String axisName = Axis;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("MSET ");
			commandText.Append(ToString(axisName));
			commandText.Append(" ");
			commandText.Append(ToString(Current));
			commandText.Append(" ");
			commandText.Append(ToString(Angle));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Sends OSCILLATE &lt;axis&gt;, &lt;distance&gt;, &lt;frequency&gt;, &lt;cycles&gt; with
		/// comma separators; Cycles is an Int32, while Distance and Frequency are doubles.
		/// </summary>
		public void Oscillate(bool executeInBgThread, Int32 Axis, Double Distance, Double Frequency, Int32 Cycles)
		{
			String axisName = Controller.Information.Axes[Axis].Name;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("OSCILLATE ");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(Distance));
			commandText.Append(", ");
			commandText.Append(ToString(Frequency));
			commandText.Append(", ");
			commandText.Append(ToString(Cycles));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Builds the same OSCILLATE text from a caller-supplied axis name instead of an index.
		/// </summary>
		public void Oscillate(bool executeInBgThread, String Axis, Double Distance, Double Frequency, Int32 Cycles)
		{
			String axisName = Axis;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("OSCILLATE ");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(Distance));
			commandText.Append(", ");
			commandText.Append(ToString(Frequency));
			commandText.Append(", ");
			commandText.Append(ToString(Cycles));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Adds NumIterations as a fifth comma-separated argument after Cycles; everything before
		/// it matches the four-argument form.
		/// </summary>
		public void Oscillate(bool executeInBgThread, Int32 Axis, Double Distance, Double Frequency, Int32 Cycles, Int32 NumIterations)
		{
			String axisName = Controller.Information.Axes[Axis].Name;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("OSCILLATE ");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(Distance));
			commandText.Append(", ");
			commandText.Append(ToString(Frequency));
			commandText.Append(", ");
			commandText.Append(ToString(Cycles));
			commandText.Append(", ");
			commandText.Append(ToString(NumIterations));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Name-based five-argument OSCILLATE, producing the same text as the index version for the
		/// matching axis name.
		/// </summary>
		public void Oscillate(bool executeInBgThread, String Axis, Double Distance, Double Frequency, Int32 Cycles, Int32 NumIterations)
		{
			String axisName = Axis;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("OSCILLATE ");
			commandText.Append(ToString(axisName));
			commandText.Append(", ");
			commandText.Append(ToString(Distance));
			commandText.Append(", ");
			commandText.Append(ToString(Frequency));
			commandText.Append(", ");
			commandText.Append(ToString(Cycles));
			commandText.Append(", ");
			commandText.Append(ToString(NumIterations));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Builds SET &lt;axis&gt; GAIN &lt;Kpos&gt;, &lt;Ki&gt;, &lt;Kp&gt;, &lt;Aff&gt;. The axis
		/// sits between SET and the GAIN keyword, and gains of 1, 2, 3 and 4 appear as formatted
		/// values in that same order.
		/// </summary>
		public void SetGain(bool executeInBgThread, Int32 Axis, Double GainKpos, Double GainKi, Double GainKp, Double GainAff)
		{
			String axisName = Controller.Information.Axes[Axis].Name;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("SET ");
			commandText.Append(ToString(axisName));
			// The spaces on both sides of GAIN keep the keyword apart from the axis name and from
			// the first gain value.
			commandText.Append(" GAIN ");
			commandText.Append(ToString(GainKpos));
			commandText.Append(", ");
			commandText.Append(ToString(GainKi));
			commandText.Append(", ");
			commandText.Append(ToString(GainKp));
			commandText.Append(", ");
			commandText.Append(ToString(GainAff));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Builds the same four-gain SET text, using the axis name as passed.
		/// </summary>
		public void SetGain(bool executeInBgThread, String Axis, Double GainKpos, Double GainKi, Double GainKp, Double GainAff)
		{
			String axisName = Axis;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("SET ");
			commandText.Append(ToString(axisName));
			commandText.Append(" GAIN ");
			commandText.Append(ToString(GainKpos));
			commandText.Append(", ");
			commandText.Append(ToString(GainKi));
			commandText.Append(", ");
			commandText.Append(ToString(GainKp));
			commandText.Append(", ");
			commandText.Append(ToString(GainAff));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Ten-gain form. After the four gains of the short form, it appends Kd1, Kpi, Kp1, Vff,
		/// Pff and Dff, each preceded by a comma, so the first four positions match the short form.
		/// </summary>
		public void SetGain(bool executeInBgThread, Int32 Axis, Double GainKpos, Double GainKi, Double GainKp, Double GainAff, Double GainKd1, Double GainKpi, Double GainKp1, Double GainVff, Double GainPff, Double GainDff)
		{
			String axisName = Controller.Information.Axes[Axis].Name;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("SET ");
			commandText.Append(ToString(axisName));
			commandText.Append(" GAIN ");
			commandText.Append(ToString(GainKpos));
			commandText.Append(", ");
			commandText.Append(ToString(GainKi));
			commandText.Append(", ");
			commandText.Append(ToString(GainKp));
			commandText.Append(", ");
			commandText.Append(ToString(GainAff));
			// The extra gains start here; these appends fix their order, so reordering either the
			// parameters or the appends changes which value lands in which position.
			commandText.Append(", ");
			commandText.Append(ToString(GainKd1));
			commandText.Append(", ");
			commandText.Append(ToString(GainKpi));
			commandText.Append(", ");
			commandText.Append(ToString(GainKp1));
			commandText.Append(", ");
			commandText.Append(ToString(GainVff));
			commandText.Append(", ");
			commandText.Append(ToString(GainPff));
			commandText.Append(", ");
			commandText.Append(ToString(GainDff));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

		/// <summary>
		/// Name-based ten-gain SET; it differs from the index overload only in skipping the Axes
		/// lookup.
		/// </summary>
		public void SetGain(bool executeInBgThread, String Axis, Double GainKpos, Double GainKi, Double GainKp, Double GainAff, Double GainKd1, Double GainKpi, Double GainKp1, Double GainVff, Double GainPff, Double GainDff)
		{
			String axisName = Axis;
			StringBuilder commandText = new StringBuilder();
			commandText.Append("SET ");
			commandText.Append(ToString(axisName));
			commandText.Append(" GAIN ");
			commandText.Append(ToString(GainKpos));
			commandText.Append(", ");
			commandText.Append(ToString(GainKi));
			commandText.Append(", ");
			commandText.Append(ToString(GainKp));
			commandText.Append(", ");
			commandText.Append(ToString(GainAff));
			commandText.Append(", ");
			commandText.Append(ToString(GainKd1));
			commandText.Append(", ");
			commandText.Append(ToString(GainKpi));
			commandText.Append(", ");
			commandText.Append(ToString(GainKp1));
			commandText.Append(", ");
			commandText.Append(ToString(GainVff));
			commandText.Append(", ");
			commandText.Append(ToString(GainPff));
			commandText.Append(", ");
			commandText.Append(ToString(GainDff));
			if (!executeInBgThread)
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}
			// The background path reuses the completed commandText, so the text sent is the same
			// as on the synchronous path.
			InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => 
			{
				Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
				return;
			}));
		}

	}
}
