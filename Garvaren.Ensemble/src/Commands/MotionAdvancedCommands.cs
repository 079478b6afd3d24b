namespace Garvaren.Ensemble.Commands
{
	/// <summary>
	/// Each method builds one line of controller program text and runs it on this instance's task
	/// through ExecuteInternal; nothing is checked locally, so range and state errors come back
	/// from the controller.
	/// </summary>
	public class MotionAdvancedCommands : Garvaren.Ensemble.Commands.CommandCategory
	{	// Constructors
		internal MotionAdvancedCommands(Garvaren.Ensemble.Controller controller, System.Int32 taskNumber, Garvaren.Ensemble.Commands.AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) { }

		/// <summary>
		/// <para>Motion until either a software limit or hardware limit occurs. Motion is initiated toward or away from the positive limit switch based upon the sign of the DIRECTION of the indicated axis. Hardware or software limits stop motion. This command is used to initially set limits. A hardware limit external fault or secondary limit condition will stop motion.</para>
		/// <para>Because the velocity command is filtered, VarDec may be significantly larger than the previously programmed value.</para>
		/// <para>The PL limit switch is the positive limit for positive motion for a given axis. NL or CCW is the NEGATIVE limit switch for positive motion of an axis.</para>
		/// <para>MOVEOUTLIM stops when MOVEDONE becomes true. If the move does NOT read MOVEDONE true within the endfindtime, a fault will occur.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		public void MoveOutLim(System.Int32 Axis)
		{
			// The integer overload passes the axis number through unchanged, so an out-of-range
			// index is only rejected by the controller.
			System.Int32 axis = Axis;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("MOVEOUTLIM ");
			cmd.Append("@"); cmd.Append(ToString(axis));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>Motion until either a software limit or hardware limit occurs. Motion is initiated toward or away from the positive limit switch based upon the sign of the DIRECTION of the indicated axis. Hardware or software limits stop motion. This command is used to initially set limits. A hardware limit external fault or secondary limit condition will stop motion.</para>
		/// <para>Because the velocity command is filtered, VarDec may be significantly larger than the previously programmed value.</para>
		/// <para>The PL limit switch is the positive limit for positive motion for a given axis. NL or CCW is the NEGATIVE limit switch for positive motion of an axis.</para>
		/// <para>MOVEOUTLIM stops when MOVEDONE becomes true. If the move does NOT read MOVEDONE true within the endfindtime, a fault will occur.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		public void MoveOutLim(System.String Axis)
		{
			// The name is resolved to its axis number before any text is built, so an unknown name
			// fails in the lookup and nothing is sent to the controller.
			System.Int32 axis = this.Controller.Information.Axes[Axis].Number;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("MOVEOUTLIM ");
			// The resulting text has the form "MOVEOUTLIM @2" for axis 2.
			cmd.Append("@"); cmd.Append(ToString(axis));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// Motion toward the CW limit.
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		public void MoveToLimCW(System.Int32 Axis)
		{
			System.Int32 axis = Axis;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("MOVETOLIM ");
			cmd.Append("@"); cmd.Append(ToString(axis));
			// The direction keyword follows the axis after one space, giving for example
			// "MOVETOLIM @0 CW".
			cmd.Append(" CW");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// Motion toward the CW limit.
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		public void MoveToLimCW(System.String Axis)
		{
			// As in MoveOutLim, a name is turned into its number here, so the text always carries
			// the numeric "@n" form and never the name.
			System.Int32 axis = this.Controller.Information.Axes[Axis].Number;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("MOVETOLIM ");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(" CW");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// Motion toward the CCW limit.
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		public void MoveToLimCCW(System.Int32 Axis)
		{
			System.Int32 axis = Axis;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("MOVETOLIM ");
			cmd.Append("@"); cmd.Append(ToString(axis));
			// This differs from MoveToLimCW only in this keyword, so the two overloads must stay
			// in step if the command format changes.
			cmd.Append(" CCW");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// Motion toward the CCW limit.
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		public void MoveToLimCCW(System.String Axis)
		{
			System.Int32 axis = this.Controller.Information.Axes[Axis].Number;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("MOVETOLIM ");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(" CCW");
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
	}
}
