/*
 * Builds DATAACQ commands for one axis and sends each through the controller's ExecuteInternal on
 * this category's task number. Each operation has two overloads: one takes an axis number, the
 * other takes an axis name that is looked up in Controller.Information.Axes and replaced by its
 * Number. Every method sends one independent command. The code keeps no state between calls and
 * enforces no call order, so any ordering the controller requires is left to the caller.
 */
namespace Garvaren.Ensemble.Commands
{
	using System;
	using System.Linq;
	using System.Text;

	using Garvaren.Common;
	using Garvaren.Ensemble.Information;

	public class DataAcquisitionCommands : CommandCategory
	{
        internal DataAcquisitionCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
		{
		}

		/// <summary>
		/// Sends DATAACQ @&lt;axis&gt; ON &lt;count&gt;. The element count is passed through
		/// without validation, so zero or negative values reach the controller as written.
		/// </summary>
		public void ArraySetup(Int32 Axis, Int32 NumberOfElements)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("DATAACQ ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("ON ");
			cmd.Append(ToString(NumberOfElements));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void ArraySetup(String Axis, Int32 NumberOfElements)
		{
			// Name lookup happens before the builder is created, so a lookup that throws sends
			// nothing.
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("DATAACQ ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("ON ");
			cmd.Append(ToString(NumberOfElements));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sends DATAACQ @&lt;axis&gt; READ &lt;start&gt;, &lt;count&gt;, with the start variable
		/// index placed before the element count. Both values are passed unchanged.
		/// </summary>
		public void ArrayRead(Int32 Axis, Int32 VariableStart, Int32 NumberOfElements)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("DATAACQ ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("READ ");
			cmd.Append(ToString(VariableStart));
			cmd.Append(", ");
			cmd.Append(ToString(NumberOfElements));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void ArrayRead(String Axis, Int32 VariableStart, Int32 NumberOfElements)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("DATAACQ ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("READ ");
			cmd.Append(ToString(VariableStart));
			cmd.Append(", ");
			cmd.Append(ToString(NumberOfElements));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sends DATAACQ @&lt;axis&gt; INPUT &lt;signal&gt;, using the signal number exactly as
		/// given.
		/// </summary>
		public void Input(Int32 Axis, Int32 SourceSignal)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("DATAACQ ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("INPUT ");
			cmd.Append(ToString(SourceSignal));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void Input(String Axis, Int32 SourceSignal)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("DATAACQ ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("INPUT ");
			cmd.Append(ToString(SourceSignal));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sends DATAACQ @&lt;axis&gt; TRIGGER &lt;signal&gt;. It is built the same way as Input,
		/// and only the keyword differs.
		/// </summary>
		public void Trigger(Int32 Axis, Int32 TriggerSignal)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("DATAACQ ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("TRIGGER ");
			cmd.Append(ToString(TriggerSignal));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void Trigger(String Axis, Int32 TriggerSignal)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("DATAACQ ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("TRIGGER ");
			cmd.Append(ToString(TriggerSignal));

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		/// <summary>
		/// Sends DATAACQ @&lt;axis&gt; OFF, which is the only DATAACQ form here that carries no
		/// argument after its keyword.
		/// </summary>
		public void Off(Int32 Axis)
		{
			Int32 axis = Axis;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("DATAACQ ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("OFF");

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

		public void Off(String Axis)
		{
			Int32 axis = Controller.Information.Axes[Axis].Number;
			StringBuilder cmd = new StringBuilder();

			cmd.Append("DATAACQ ");
			cmd.Append("@");
			cmd.Append(ToString(axis));
			cmd.Append(" ");
			cmd.Append("OFF");

			Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
		}

	}
}
