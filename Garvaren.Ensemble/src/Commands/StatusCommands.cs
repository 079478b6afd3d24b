namespace Garvaren.Ensemble.Commands
{
	/// <summary>
	/// Status reads declare RET, assign it from a controller function, and convert whatever value
	/// comes back.
	/// </summary>
	public class StatusCommands : Garvaren.Ensemble.Commands.CommandCategory
	{	// Constructors
		internal StatusCommands(Garvaren.Ensemble.Controller controller, System.Int32 taskNumber, Garvaren.Ensemble.Commands.AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) { }

		/// <summary>
		/// <para>Returns the value of the axis position at the time the position marker event was triggered. This function is typically used when an encoder position maker event has been signaled. In that case, use a special function to accurately locate the position and then turn the encoder marker OFF.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <returns>Position of the axis when the position marker received the edge from the controller.</returns>
		public System.Double PositionMarkerLatched(System.Int32 Axis)
		{
			System.Int32 axis = Axis;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DIM ");
			cmd.Append("RET");
			cmd.Append(" As DOUBLE\n");
			cmd.Append("RET");
			cmd.Append(" = PMRKLATCH(");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(")");
			object result = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
			return (System.Double)result;
		}
		/// <summary>
		/// <para>Returns the value of the axis position at the time the position marker event was triggered. This function is typically used when an encoder position maker event has been signaled. In that case, use a special function to accurately locate the position and then turn the encoder marker OFF.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <returns>Position of the axis when the position marker received the edge from the controller.</returns>
		public System.Double PositionMarkerLatched(System.String Axis)
		{
			System.Int32 axis = this.Controller.Information.Axes[Axis].Number;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DIM ");
			cmd.Append("RET");
			cmd.Append(" As DOUBLE\n");
			cmd.Append("RET");
			cmd.Append(" = PMRKLATCH(");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(")");
			object result = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
			return (System.Double)result;
		}
		/// <summary>
		/// Reads the status of the controller ethernet communication.
		/// </summary>
		public EthernetStatus EtherStatus()
		{
			var cmd = new System.Text.StringBuilder();
			// This declares "ret" but assigns to "RET"; the two must refer to the same variable
			// for the read to work.
			cmd.Append("DIM ret As Integer");
			cmd.Append("\n");
			cmd.Append("RET");
			cmd.Append(" = ETHERSTATUS()");
			object result = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
			// The raw value is converted by BaseToEthernetStatus instead of a direct cast, so the
			// returned object does not have to be a boxed enum.
			return BaseToEthernetStatus(result);
		}
		/// <summary>
		/// This function reads controller Mode.
		/// </summary>
		/// <param name="ModeType">Mode to be read.</param>
		/// <returns>ModeType value.</returns>
		public System.Double GetMode(ModeType ModeType)
		{
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DIM ");
			cmd.Append("RET");
			cmd.Append(" As DOUBLE\n");
			cmd.Append("RET");
			cmd.Append(" = GETMODE(");
			// The mode is converted to its base value before formatting, so the numeric code, not
			// the enum name, is written into the GETMODE call.
			cmd.Append(ToString(EnumToBase(ModeType)));
			cmd.Append(")");
			object result = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
			// Every mode is returned as a boxed Double, whatever kind of value it is; a result of
			// any other type makes this cast throw.
			return (System.Double)result;
		}
	}
}
