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
			System.Int32 __axis = Axis;
			var StringBuilder = new System.Text.StringBuilder();
			StringBuilder.Append("DIM ");
			StringBuilder.Append("RET");
			StringBuilder.Append(" As DOUBLE\n");
			StringBuilder.Append("RET");
			StringBuilder.Append(" = PMRKLATCH(");
			StringBuilder.Append("@"); StringBuilder.Append(ToString(__axis));
			StringBuilder.Append(")");
			object RET = this.Controller.Commands.ExecuteInternal(this.TaskNumber, StringBuilder.ToString());
			return (System.Double)RET;
		}
		/// <summary>
		/// <para>Returns the value of the axis position at the time the position marker event was triggered. This function is typically used when an encoder position maker event has been signaled. In that case, use a special function to accurately locate the position and then turn the encoder marker OFF.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <returns>Position of the axis when the position marker received the edge from the controller.</returns>
		public System.Double PositionMarkerLatched(System.String Axis)
		{
			System.Int32 __axis = this.Controller.Information.Axes[Axis].Number;
			var StringBuilder = new System.Text.StringBuilder();
			StringBuilder.Append("DIM ");
			StringBuilder.Append("RET");
			StringBuilder.Append(" As DOUBLE\n");
			StringBuilder.Append("RET");
			StringBuilder.Append(" = PMRKLATCH(");
			StringBuilder.Append("@"); StringBuilder.Append(ToString(__axis));
			StringBuilder.Append(")");
			object RET = this.Controller.Commands.ExecuteInternal(this.TaskNumber, StringBuilder.ToString());
			return (System.Double)RET;
		}
		/// <summary>
		/// Reads the status of the controller ethernet communication.
		/// </summary>
		public EthernetStatus EtherStatus()
		{
			var StringBuilder = new System.Text.StringBuilder();
			// This declares "ret" but assigns to "RET"; the two must refer to the same variable
			// for the read to work.
			StringBuilder.Append("DIM ret As Integer");
			StringBuilder.Append("\n");
			StringBuilder.Append("RET");
			StringBuilder.Append(" = ETHERSTATUS()");
			object RET = this.Controller.Commands.ExecuteInternal(this.TaskNumber, StringBuilder.ToString());
			// The raw value is converted by BaseToEthernetStatus instead of a direct cast, so the
			// returned object does not have to be a boxed enum.
			return BaseToEthernetStatus(RET);
		}
		/// <summary>
		/// This function reads controller Mode.
		/// </summary>
		/// <param name="ModeType">Mode to be read.</param>
		/// <returns>ModeType value.</returns>
		public System.Double GetMode(ModeType ModeType)
		{
			var StringBuilder = new System.Text.StringBuilder();
			StringBuilder.Append("DIM ");
			StringBuilder.Append("RET");
			StringBuilder.Append(" As DOUBLE\n");
			StringBuilder.Append("RET");
			StringBuilder.Append(" = GETMODE(");
			// The mode is converted to its base value before formatting, so the numeric code, not
			// the enum name, is written into the GETMODE call.
			StringBuilder.Append(ToString(EnumToBase(ModeType)));
			StringBuilder.Append(")");
			object RET = this.Controller.Commands.ExecuteInternal(this.TaskNumber, StringBuilder.ToString());
			// Every mode is returned as a boxed Double, whatever kind of value it is; a result of
			// any other type makes this cast throw.
			return (System.Double)RET;
		}
	}
}
