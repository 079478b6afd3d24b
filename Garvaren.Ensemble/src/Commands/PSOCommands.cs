namespace Garvaren.Ensemble.Commands
{
    using System;
    using System.Text;
    using Garvaren.Common.Collections;
    /// <summary>
    /// The PSO commands.
    /// </summary>  
    public class PSOCommands : CommandCategory
    {
        #region Constructors
        /// <summary>
        /// Constructs a Commands object with the specified <see cref="Controller"/>.
        /// </summary>
        /// <param name="controller"><see cref="Controller"/> that will be used to communicate.</param>
        /// <param name="taskNumber"> The task number where the commands will be executed. </param>
        /// <param name="axisEnumerator"> The <see cref="AxisSelectionEnumerator"/> that defines the list of axes to be acted upon.  </param>
        internal PSOCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
            : base(controller, taskNumber, axisEnumerator)
        {
        }
        #endregion

        #region Commands
  
        /// <summary>
        /// This command is used to determine the current state of the PSO commands. PSOSTATUS allows for determining the current state of the PSO function of an axis. When PSOSTATUS is set TRUE (non-zero), the PSO commands are active. After any motion stops, set PSOSTATUS FALSE.
        /// </summary>
        /// <param name="Axis">The axis to get the status.</param>
        /// <returns>Returns the status of the PSO commands.</returns>
        public int Status(int Axis)
        {
            // The integer overload sends the axis number exactly as given, with no check against
            // the controller's axis list, so an out-of-range number is only rejected by the
            // controller itself.
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            // The query is a two-statement script separated by "\n": it declares RET, then assigns
            // it from PSOSTATUS. Both statements must name the same variable, because the
            // controller hands back the value of that variable.
            cmd.Append("DIM ");
            cmd.Append("RET");
            cmd.Append(" As INTEGER\n");
            cmd.Append("RET");
            cmd.Append(" = PSOSTATUS (");
            // "@" marks the argument as an axis index rather than a plain value, so the text for
            // axis 2 is "PSOSTATUS (@2)".
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(")");
            // The same builder text is sent to the task chosen in the constructor. Two commands
            // sent to the same task from different callers are not ordered by anything in this
            // class.
            object retValue = Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
            // This is an unboxing cast, so it only succeeds when ExecuteInternal returns a boxed
            // int. Any other boxed numeric type or null throws here instead of being converted.
            return (int)(retValue);
        }

        /// <summary>
        /// This command is used to determine the current state of the PSO commands. PSOSTATUS allows for determining the current state of the PSO function of an axis. When PSOSTATUS is set TRUE (non-zero), the PSO commands are active. After any motion stops, set PSOSTATUS FALSE.
        /// </summary>
        /// <param name="Axis">The axis to get the status.</param>
        /// <returns>Returns the status of the PSO commands.</returns>
        public int Status(string Axis)
        {
            // The name is looked up in the controller's axis table on every call, and only the
            // resulting number is written into the command. An unknown name fails in the indexer
            // before anything is sent.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            // This must produce text identical to the integer overload so that a name and its
            // number give the same result.
            cmd.Append("DIM ");
            cmd.Append("RET");
            cmd.Append(" As INTEGER\n");
            cmd.Append("RET");
            cmd.Append(" = PSOSTATUS (");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(")");
            object retValue = Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
            return (int)(retValue);
        }

        /// <summary>
        /// This command is used to enable position based firing from the value in the PSO data array.type = Int
		/// Warning: PSOARRAY will lock out controller functions while arming. Some functions will not be available 
		/// during the arming sequence caused by the PSOARRAY command (<see cref="PsoMode"/>Array modes only). 
		/// This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing from the value in the PSO data array.</param>
        /// <param name="StartIndex">PSO Data Array Start Index.</param>
        /// <param name="NumberOfElements">Count of Elements to upload to the controller.</param>
        public void Array(int Axis, int StartIndex, int NumberOfElements)
        {
            // Arguments are written in the order axis, start index, element count. For axis 1,
            // start 0 and 100 elements the command is "PSOARRAY @1, 0, 100".
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOARRAY ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(", ");
            cmd.Append(ToString(StartIndex));
            cmd.Append(", ");
            cmd.Append(ToString(NumberOfElements));
            // The controller result is discarded; the only failure signal this method can pass on
            // is an exception from ExecuteInternal.
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing from the value in the PSO data array.type = Int
		/// Warning: PSOARRAY will lock out controller functions while arming. Some functions will not be available 
		/// during the arming sequence caused by the PSOARRAY command (<see cref="PsoMode"/>Array modes only). 
		/// This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing from the value in the PSO data array.</param>
        /// <param name="StartIndex">PSO Data Array Start Index.</param>
        /// <param name="NumberOfElements">Count of Elements to upload to the controller.</param>
        public void Array(string Axis, int StartIndex, int NumberOfElements)
        {
            // Keep this body in step with the integer overload, because only the axis resolution
            // differs between them.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOARRAY ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(", ");
            cmd.Append(ToString(StartIndex));
            cmd.Append(", ");
            cmd.Append(ToString(NumberOfElements));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing from the value in the PSO data array using Distance trigger source.type = Int
		/// Warning: PSOARRAY will lock out controller functions while arming. Some functions will not be available 
		/// during the arming sequence caused by the PSOARRAY command (<see cref="PsoMode"/>Array modes only). 
		/// This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing from the value in the PSO data array.</param>
        /// <param name="StartIndex">PSO Data Array Start Index.</param>
        /// <param name="NumberOfElements">Count of Elements to upload to the controller.</param>
        public void ArrayFifoSelectDistance(int Axis, int StartIndex, int NumberOfElements)
        {
            // This is the same text as Array with a trailing trigger-source keyword, giving
            // "PSOARRAY @1, 0, 100, DISTANCE".
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOARRAY ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(", ");
            cmd.Append(ToString(StartIndex));
            cmd.Append(", ");
            cmd.Append(ToString(NumberOfElements));
            // The keyword follows the element count after a comma, so it is the fourth argument
            // and must come after the count.
            cmd.Append(", DISTANCE");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing from the value in the PSO data array using Distance trigger source.type = Int
		/// Warning: PSOARRAY will lock out controller functions while arming. Some functions will not be available 
		/// during the arming sequence caused by the PSOARRAY command (<see cref="PsoMode"/>Array modes only). 
		/// This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing from the value in the PSO data array.</param>
        /// <param name="StartIndex">PSO Data Array Start Index.</param>
        /// <param name="NumberOfElements">Count of Elements to upload to the controller.</param>
        public void ArrayFifoSelectDistance(string Axis, int StartIndex, int NumberOfElements)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOARRAY ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(", ");
            cmd.Append(ToString(StartIndex));
            cmd.Append(", ");
            cmd.Append(ToString(NumberOfElements));
            cmd.Append(", DISTANCE");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing from the value in the PSO data array using Laser trigger source.type = Int
		/// Warning: PSOARRAY will lock out controller functions while arming. Some functions will not be available 
		/// during the arming sequence caused by the PSOARRAY command (<see cref="PsoMode"/>Array modes only). 
		/// This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing from the value in the PSO data array.</param>
        /// <param name="StartIndex">PSO Data Array Start Index.</param>
        /// <param name="NumberOfElements">Count of Elements to upload to the controller.</param>
        public void ArrayFifoSelectLaser(int Axis, int StartIndex, int NumberOfElements)
        {
            // This differs from ArrayFifoSelectDistance only in the final keyword, LASER.
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOARRAY ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(", ");
            cmd.Append(ToString(StartIndex));
            cmd.Append(", ");
            cmd.Append(ToString(NumberOfElements));
            // This gives "PSOARRAY @1, 0, 100, LASER" for the example values above.
            cmd.Append(", LASER");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing from the value in the PSO data array using Laser trigger source.type = Int
		/// Warning: PSOARRAY will lock out controller functions while arming. Some functions will not be available 
		/// during the arming sequence caused by the PSOARRAY command (<see cref="PsoMode"/>Array modes only). 
		/// This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing from the value in the PSO data array.</param>
        /// <param name="StartIndex">PSO Data Array Start Index.</param>
        /// <param name="NumberOfElements">Count of Elements to upload to the controller.</param>
        public void ArrayFifoSelectLaser(string Axis, int StartIndex, int NumberOfElements)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOARRAY ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(", ");
            cmd.Append(ToString(StartIndex));
            cmd.Append(", ");
            cmd.Append(ToString(NumberOfElements));
            cmd.Append(", LASER");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing from the value in the PSO data array using Window1 trigger source.type = Int
		/// Warning: PSOARRAY will lock out controller functions while arming. Some functions will not be available 
		/// during the arming sequence caused by the PSOARRAY command (<see cref="PsoMode"/>Array modes only). 
		/// This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing from the value in the PSO data array.</param>
        /// <param name="StartIndex">PSO Data Array Start Index.</param>
        /// <param name="NumberOfElements">Count of Elements to upload to the controller.</param>
        public void ArrayFifoSelectWindow1(int Axis, int StartIndex, int NumberOfElements)
        {
            // The window variants send WIN1 or WIN2, not the spelled-out "Window1" used in the
            // method name.
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOARRAY ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(", ");
            cmd.Append(ToString(StartIndex));
            cmd.Append(", ");
            cmd.Append(ToString(NumberOfElements));
            // The abbreviated keyword text is what goes to the controller, for example "PSOARRAY
            // @1, 0, 100, WIN1".
            cmd.Append(", WIN1");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing from the value in the PSO data array using Window1 trigger source.type = Int
		/// Warning: PSOARRAY will lock out controller functions while arming. Some functions will not be available 
		/// during the arming sequence caused by the PSOARRAY command (<see cref="PsoMode"/>Array modes only). 
		/// This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing from the value in the PSO data array.</param>
        /// <param name="StartIndex">PSO Data Array Start Index.</param>
        /// <param name="NumberOfElements">Count of Elements to upload to the controller.</param>
        public void ArrayFifoSelectWindow1(string Axis, int StartIndex, int NumberOfElements)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOARRAY ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(", ");
            cmd.Append(ToString(StartIndex));
            cmd.Append(", ");
            cmd.Append(ToString(NumberOfElements));
            cmd.Append(", WIN1");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing from the value in the PSO data array using Window2 trigger source.type = Int
		/// Warning: PSOARRAY will lock out controller functions while arming. Some functions will not be available 
		/// during the arming sequence caused by the PSOARRAY command (<see cref="PsoMode"/>Array modes only). 
		/// This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing from the value in the PSO data array.</param>
        /// <param name="StartIndex">PSO Data Array Start Index.</param>
        /// <param name="NumberOfElements">Count of Elements to upload to the controller.</param>
        public void ArrayFifoSelectWindow2(int Axis, int StartIndex, int NumberOfElements)
        {
            // Same as ArrayFifoSelectWindow1, but with the WIN2 keyword.
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOARRAY ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(", ");
            cmd.Append(ToString(StartIndex));
            cmd.Append(", ");
            cmd.Append(ToString(NumberOfElements));
            cmd.Append(", WIN2");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing from the value in the PSO data array using Window2 trigger source.type = Int
		/// Warning: PSOARRAY will lock out controller functions while arming. Some functions will not be available 
		/// during the arming sequence caused by the PSOARRAY command (<see cref="PsoMode"/>Array modes only). 
		/// This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing from the value in the PSO data array.</param>
        /// <param name="StartIndex">PSO Data Array Start Index.</param>
        /// <param name="NumberOfElements">Count of Elements to upload to the controller.</param>
        public void ArrayFifoSelectWindow2(string Axis, int StartIndex, int NumberOfElements)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOARRAY ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(", ");
            cmd.Append(ToString(StartIndex));
            cmd.Append(", ");
            cmd.Append(ToString(NumberOfElements));
            cmd.Append(", WIN2");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to turn on position based firing from the value in the PSO data array.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing from the value in the PSO data array.</param>
        /// <param name="Mode">PSO Control Mode <see cref="PsoMode" />.</param>
        public void Control(int Axis, PsoMode Mode)
        {
            // The mode is separated from the axis by a space, not a comma, as in "PSOCONTROL @1
            // <mode>".
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOCONTROL ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            // The text of the mode comes from the base ToString overload for PsoMode, so renaming
            // enum members can change what the controller receives.
            cmd.Append(ToString(Mode));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to turn on position based firing from the value in the PSO data array.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing from the value in the PSO data array.</param>
        /// <param name="Mode">PSO Control Mode <see cref="PsoMode" />.</param>
        public void Control(string Axis, PsoMode Mode)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOCONTROL ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(Mode));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to turn on position based firing, using the firing distances from the array.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing, using the firing distances from the array.</param>
        public void DistanceArray(int Axis)
        {
            // This sends the fixed text "PSODISTANCE @n ARRAY". The firing distances come from
            // whatever array was set up earlier, for example by Array.
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSODISTANCE ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append("ARRAY");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to turn on position based firing, using the firing distances from the array.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing, using the firing distances from the array.</param>
        public void DistanceArray(string Axis)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSODISTANCE ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append("ARRAY");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to disable position based firing, returning to fixed mode. Samples the next firing edge with the <see cref="FireDistance">next firing distance</see> after the value of <see cref="FireDistance" />.
        /// </summary>
        /// <param name="Axis">AxisName to disable position based firing, returning to fixed mode.</param>
        /// <param name="FireDistance">Next firing distance.</param>
        public void DistanceFixed(int Axis, double FireDistance)
        {
            // This sends "PSODISTANCE @n FIXED d", with the distance written after the keyword and
            // a single space between them.
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSODISTANCE ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append("FIXED ");
            // The distance is a double, so its text form depends on the base ToString, including
            // the decimal separator and digits for values such as 0.5.
            cmd.Append(ToString(FireDistance));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to disable position based firing, returning to fixed mode. Samples the next firing edge with the <see cref="FireDistance">next firing distance</see> after the value of <see cref="FireDistance" />.
        /// </summary>
        /// <param name="Axis">AxisName to disable position based firing, returning to fixed mode.</param>
        /// <param name="FireDistance">Next firing distance.</param>
        public void DistanceFixed(string Axis, double FireDistance)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSODISTANCE ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append("FIXED ");
            cmd.Append(ToString(FireDistance));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        public void OutputPulse(int Axis)
        {
            // All output-mode methods share the prefix "PSOOUTPUT @n" and differ only in the
            // trailing keywords, each of which starts with its own space.
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // The result is "PSOOUTPUT @1 PULSE".
            cmd.Append(" PULSE");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        public void OutputPulse(string Axis)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" PULSE");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse bit mask mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        public void OutputPulseBitMask(int Axis)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // Multi-word modes are sent as separate space-separated words, giving "PSOOUTPUT @1
            // PULSE BIT MASK".
            cmd.Append(" PULSE BIT MASK");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse bit mask mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        public void OutputPulseBitMask(string Axis)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" PULSE BIT MASK");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into toggle mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        public void OutputToggle(int Axis)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // The result is "PSOOUTPUT @1 TOGGLE".
            cmd.Append(" TOGGLE");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into toggle mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        public void OutputToggle(string Axis)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" TOGGLE");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to turn on position based firing, using the firing distances from the array, and to determine if a gating window is available for filtering outputs.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing, using the firing distances from the array, and to determine if a gating window is available for filtering outputs.</param>
        public void OutputWindow(int Axis)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // Only the WINDOW keyword is sent. The window itself is defined and switched on
            // through the Window* methods.
            cmd.Append(" WINDOW");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to turn on position based firing, using the firing distances from the array, and to determine if a gating window is available for filtering outputs.
        /// </summary>
        /// <param name="Axis">AxisName to enable position based firing, using the firing distances from the array, and to determine if a gating window is available for filtering outputs.</param>
        public void OutputWindow(string Axis)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" WINDOW");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse window and mask mode.
        /// </summary>
        /// <param name="Axis">AxisName to put the Output modules into pulse window and mask mode.</param>
        public void OutputPulseWindowMask(int Axis)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // The result is "PSOOUTPUT @1 PULSE WINDOW MASK".
            cmd.Append(" PULSE WINDOW MASK");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse window and mask mode.
        /// </summary>
        /// <param name="Axis">AxisName to put the Output modules into pulse window and mask mode.</param>
        public void OutputPulseWindowMask(string Axis)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" PULSE WINDOW MASK");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into hard pulse window and mask mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        public void OutputPulseWindowMaskHard(int Axis)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" PULSE WINDOW MASK");
            // HARD is appended after the mode words, giving "PSOOUTPUT @1 PULSE WINDOW MASK HARD".
            cmd.Append(" HARD");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into hard pulse window and mask mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        public void OutputPulseWindowMaskHard(string Axis)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" PULSE WINDOW MASK");
            cmd.Append(" HARD");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse window and mask mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        /// <param name="EdgeMode">0 - Off or Stop (Default) | 1 - On or Rising | 2 - Invert (Toggle)</param>
        public void OutputPulseWindowMaskEdgeMode(int Axis, int EdgeMode)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" PULSE WINDOW MASK");
            // EDGE and its code follow the mode words. For code 1 the result is "PSOOUTPUT @1
            // PULSE WINDOW MASK EDGE 1".
            cmd.Append(" EDGE ");
            // The edge code is not range-checked here, so values outside 0 to 2 reach the
            // controller unchanged.
            cmd.Append(ToString(EdgeMode));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse window and mask mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        /// <param name="EdgeMode">0 - Off or Stop (Default) | 1 - On or Rising | 2 - Invert (Toggle)</param>
        public void OutputPulseWindowMaskEdgeMode(string Axis, int EdgeMode)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" PULSE WINDOW MASK");
            cmd.Append(" EDGE ");
            cmd.Append(ToString(EdgeMode));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse window and bit mask mode.
        /// </summary>
        /// <param name="Axis">AxisName to put the Output modules into pulse window and bit mask mode.</param>
        public void OutputPulseWindowBitMask(int Axis)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // This differs from OutputPulseWindowMask only by the extra BIT word.
            cmd.Append(" PULSE WINDOW BIT MASK");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse window and bit mask mode.
        /// </summary>
        /// <param name="Axis">AxisName to put the Output modules into pulse window and bit mask mode.</param>
        public void OutputPulseWindowBitMask(string Axis)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" PULSE WINDOW BIT MASK");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse window and bit mask mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        /// <param name="EdgeMode">0 - Off or Stop (Default) | 1 - On or Rising | 2 - Invert (Toggle)</param>
        public void OutputPulseWindowBitMaskEdgeMode(int Axis, int EdgeMode)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" PULSE WINDOW BIT MASK");
            // This gives, for example, "PSOOUTPUT @1 PULSE WINDOW BIT MASK EDGE 2". The code is
            // passed through unchecked.
            cmd.Append(" EDGE ");
            cmd.Append(ToString(EdgeMode));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse window and bit mask mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        /// <param name="EdgeMode">0 - Off or Stop (Default) | 1 - On or Rising | 2 - Invert (Toggle)</param>
        public void OutputPulseWindowBitMaskEdgeMode(string Axis, int EdgeMode)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" PULSE WINDOW BIT MASK");
            cmd.Append(" EDGE ");
            cmd.Append(ToString(EdgeMode));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to place the Output module outside of pulse mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        /// <param name="Mode">Output control mode.</param>
        public void OutputControl(int Axis, int Mode)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // The mode number follows the CONTROL keyword, as in "PSOOUTPUT @1 CONTROL 3". It is
            // passed through unchecked.
            cmd.Append(" CONTROL ");
            cmd.Append(ToString(Mode));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to place the Output module outside of pulse mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        /// <param name="Mode">Output control mode.</param>
        public void OutputControl(string Axis, int Mode)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" CONTROL ");
            cmd.Append(ToString(Mode));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into bit map mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        public void OutputBitMap(int Axis)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // This overload sends no mode argument at all, whereas the two-argument overload
            // always sends one.
            cmd.Append(" BIT MAP");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into bit map mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        public void OutputBitMap(string Axis)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" BIT MAP");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into bit map mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        /// <param name="Mode">This parameter is reserved for future use, and should be left blank, or set to 0.</param>
        public void OutputBitMap(int Axis, int Mode)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" BIT MAP");
            // The mode is always written, even when it is 0, so this gives "PSOOUTPUT @1 BIT MAP
            // 0" rather than the shorter form.
            cmd.Append(" ");
            cmd.Append(ToString(Mode));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into bit map mode.
        /// </summary>
        /// <param name="Axis">PSO Control Axis.</param>
        /// <param name="Mode">This parameter is reserved for future use, and should be left blank, or set to 0.</param>
        public void OutputBitMap(string Axis, int Mode)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" BIT MAP");
            cmd.Append(" ");
            cmd.Append(ToString(Mode));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse ext sync mode.
        /// </summary>
        /// <param name="Axis">PSO Output module placed into pulse ext sync mode.</param>
        public void OutputPulseExtSync(int Axis)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // EXTSYNC is a single word, giving "PSOOUTPUT @1 PULSE EXTSYNC".
            cmd.Append(" PULSE EXTSYNC");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to put the Output module into pulse ext sync mode.
        /// </summary>
        /// <param name="Axis">PSO Output module placed into pulse ext sync mode.</param>
        public void OutputPulseExtSync(string Axis)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOOUTPUT ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" PULSE EXTSYNC");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to trigger the pulse generator, which manually fires the pulse generator. This command overrides any existing pulse trigger source.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="TotalTime">Pulse width plus low time.</param>
        /// <param name="OnTime">Pulse width (active time).</param>
        public void Pulse(int Axis, double TotalTime, double OnTime)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOPULSE ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // The total time comes before the on time, so swapping the two arguments silently
            // changes the duty cycle. For 10 and 2 the result is "PSOPULSE @1 TIME 10, 2".
            cmd.Append(" TIME ");
            // Nothing here checks that the on time is no greater than the total time; the values
            // are sent as given.
            cmd.Append(ToString(TotalTime));
            cmd.Append(", ");
            cmd.Append(ToString(OnTime));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to trigger the pulse generator, which manually fires the pulse generator. This command overrides any existing pulse trigger source.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="TotalTime">Pulse width plus low time.</param>
        /// <param name="OnTime">Pulse width (active time).</param>
        public void Pulse(string Axis, double TotalTime, double OnTime)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOPULSE ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" TIME ");
            cmd.Append(ToString(TotalTime));
            cmd.Append(", ");
            cmd.Append(ToString(OnTime));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to trigger the pulse generator, which manually fires the pulse generator. This command overrides any existing pulse trigger source.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="TotalTime">Pulse width plus low time.</param>
        /// <param name="OnTime">Pulse width (active time).</param>
        /// <param name="NumCycles">The fire will be gated by the specified number of cycles. PSO voltage will be ON for this many cycles before enabling fire output during first <see cref="TotalTime"/>. The number of cycles must be followed by the CYCLES keyword.</param>
        public void PulseCyclesOrDelayCyclesOnly(int Axis, double TotalTime, double OnTime, double NumCycles)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOPULSE ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" TIME ");
            cmd.Append(ToString(TotalTime));
            cmd.Append(", ");
            cmd.Append(ToString(OnTime));
            // CYCLES and its count come directly after the on time, with no comma, as in "PSOPULSE
            // @1 TIME 10, 2 CYCLES 5".
            cmd.Append(" CYCLES ");
            // The count is a double, so a fractional value is sent as written rather than rounded
            // here.
            cmd.Append(ToString(NumCycles));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to trigger the pulse generator, which manually fires the pulse generator. This command overrides any existing pulse trigger source.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="TotalTime">Pulse width plus low time.</param>
        /// <param name="OnTime">Pulse width (active time).</param>
        /// <param name="NumCycles">The fire will be gated by the specified number of cycles. PSO voltage will be ON for this many cycles before enabling fire output during first <see cref="TotalTime"/>. The number of cycles must be followed by the CYCLES keyword.</param>
        public void PulseCyclesOrDelayCyclesOnly(string Axis, double TotalTime, double OnTime, double NumCycles)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOPULSE ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" TIME ");
            cmd.Append(ToString(TotalTime));
            cmd.Append(", ");
            cmd.Append(ToString(OnTime));
            cmd.Append(" CYCLES ");
            cmd.Append(ToString(NumCycles));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to trigger the pulse generator, which manually fires the pulse generator. This command overrides any existing pulse trigger source.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="TotalTime">Pulse width plus low time.</param>
        /// <param name="OnTime">Pulse width (active time).</param>
        /// <param name="DelayTime">The fire will be delayed by the specified delay time. PSO voltage will be OFF until the delay time is expired. The Delay must be expressed in microseconds and followed by the DELAY keyword.</param>
        public void PulseCyclesOrDelayDelayOnly(int Axis, double TotalTime, double OnTime, double DelayTime)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOPULSE ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" TIME ");
            cmd.Append(ToString(TotalTime));
            cmd.Append(", ");
            cmd.Append(ToString(OnTime));
            // DELAY takes the place of CYCLES here, as in "PSOPULSE @1 TIME 10, 2 DELAY 50".
            cmd.Append(" DELAY ");
            cmd.Append(ToString(DelayTime));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to trigger the pulse generator, which manually fires the pulse generator. This command overrides any existing pulse trigger source.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="TotalTime">Pulse width plus low time.</param>
        /// <param name="OnTime">Pulse width (active time).</param>
        /// <param name="DelayTime">The fire will be delayed by the specified delay time. PSO voltage will be OFF until the delay time is expired. The Delay must be expressed in microseconds and followed by the DELAY keyword.</param>
        public void PulseCyclesOrDelayDelayOnly(string Axis, double TotalTime, double OnTime, double DelayTime)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOPULSE ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" TIME ");
            cmd.Append(ToString(TotalTime));
            cmd.Append(", ");
            cmd.Append(ToString(OnTime));
            cmd.Append(" DELAY ");
            cmd.Append(ToString(DelayTime));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to trigger the pulse generator, which manually fires the pulse generator. This command overrides any existing pulse trigger source.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="TotalTime">Pulse width plus low time.</param>
        /// <param name="OnTime">Pulse width (active time).</param>
        /// <param name="NumCycles">The fire will be gated by the specified number of cycles. PSO voltage will be ON for this many cycles before enabling fire output during first <see cref="TotalTime"/>. The number of cycles must be followed by the CYCLES keyword.</param>
        /// <param name="DelayTime">The fire will be delayed by the specified delay time. PSO voltage will be OFF until the delay time is expired. The Delay must be expressed in microseconds and followed by the DELAY keyword.</param>
        public void PulseCyclesOrDelayCyclesAndDelay(int Axis, double TotalTime, double OnTime, double NumCycles, double DelayTime)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOPULSE ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" TIME ");
            cmd.Append(ToString(TotalTime));
            cmd.Append(", ");
            cmd.Append(ToString(OnTime));
            // When both clauses are present, CYCLES is always written before DELAY, giving "...
            // TIME 10, 2 CYCLES 5 DELAY 50".
            cmd.Append(" CYCLES ");
            cmd.Append(ToString(NumCycles));
            cmd.Append(" DELAY ");
            cmd.Append(ToString(DelayTime));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to trigger the pulse generator, which manually fires the pulse generator. This command overrides any existing pulse trigger source.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="TotalTime">Pulse width plus low time.</param>
        /// <param name="OnTime">Pulse width (active time).</param>
        /// <param name="NumCycles">The fire will be gated by the specified number of cycles. PSO voltage will be ON for this many cycles before enabling fire output during first <see cref="TotalTime"/>. The number of cycles must be followed by the CYCLES keyword.</param>
        /// <param name="DelayTime">The fire will be delayed by the specified delay time. PSO voltage will be OFF until the delay time is expired. The Delay must be expressed in microseconds and followed by the DELAY keyword.</param>
        public void PulseCyclesOrDelayCyclesAndDelay(string Axis, double TotalTime, double OnTime, double NumCycles, double DelayTime)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOPULSE ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" TIME ");
            cmd.Append(ToString(TotalTime));
            cmd.Append(", ");
            cmd.Append(ToString(OnTime));
            cmd.Append(" CYCLES ");
            cmd.Append(ToString(NumCycles));
            cmd.Append(" DELAY ");
            cmd.Append(ToString(DelayTime));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing, based upon the axis specified, the encoder input source on that axis, and any post-scale divide.
        /// </summary>
        /// <param name="Axis">AxisName to enable.</param>
        /// <param name="Source1">Specify the high speed signal source used for first Out1 of the APR card in Slot 1 of the controller</param>
        public void TrackInput(int Axis, int Source1)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // The number of source arguments sent depends on which overload is called: one, two or
            // three, separated by commas.
            cmd.Append(" INPUT ");
            cmd.Append(ToString(Source1));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing, based upon the axis specified, the encoder input source on that axis, and any post-scale divide.
        /// </summary>
        /// <param name="Axis">AxisName to enable.</param>
        /// <param name="Source1">Specify the high speed signal source used for first Out1 of the APR card in Slot 1 of the controller</param>
        public void TrackInput(string Axis, int Source1)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" INPUT ");
            cmd.Append(ToString(Source1));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing, based upon the axis specified, the encoder input source on that axis, and any post-scale divide.
        /// </summary>
        /// <param name="Axis">AxisName to enable.</param>
        /// <param name="Source1">Specify the high speed signal source used for first Out1 of the APR card in Slot 1 of the controller</param>
        /// <param name="Source2">If a second parameter is provided, it uses the second Out module (Out2) on the APR card in Slot1.</param>
        public void TrackInput(int Axis, int Source1, int Source2)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" INPUT ");
            cmd.Append(ToString(Source1));
            // The second source is only ever written after the first, for example "PSOTRACK @1
            // INPUT 3, 4".
            cmd.Append(", ");
            cmd.Append(ToString(Source2));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing, based upon the axis specified, the encoder input source on that axis, and any post-scale divide.
        /// </summary>
        /// <param name="Axis">AxisName to enable.</param>
        /// <param name="Source1">Specify the high speed signal source used for first Out1 of the APR card in Slot 1 of the controller</param>
        /// <param name="Source2">If a second parameter is provided, it uses the second Out module (Out2) on the APR card in Slot1.</param>
        public void TrackInput(string Axis, int Source1, int Source2)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" INPUT ");
            cmd.Append(ToString(Source1));
            cmd.Append(", ");
            cmd.Append(ToString(Source2));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing, based upon the axis specified, the encoder input source on that axis, and any post-scale divide.
        /// </summary>
        /// <param name="Axis">AxisName to enable.</param>
        /// <param name="Source1">Specify the high speed signal source used for first Out1 of the APR card in Slot 1 of the controller.</param>
        /// <param name="Source2">If a second parameter is provided, it uses the second Out module (Out2) on the APR card in Slot1.</param>
        /// <param name="Source3">If a third parameter is provided, it uses the third Out (Out3) module on the APR card in Slot1.</param>
        public void TrackInput(int Axis, int Source1, int Source2, int Source3)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" INPUT ");
            cmd.Append(ToString(Source1));
            cmd.Append(", ");
            cmd.Append(ToString(Source2));
            // Sources are written in order 1, 2, 3, so the position of an argument decides which
            // output it applies to.
            cmd.Append(", ");
            cmd.Append(ToString(Source3));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to enable position based firing, based upon the axis specified, the encoder input source on that axis, and any post-scale divide.
        /// </summary>
        /// <param name="Axis">AxisName to enable.</param>
        /// <param name="Source1">Specify the high speed signal source used for first Out1 of the APR card in Slot 1 of the controller.</param>
        /// <param name="Source2">If a second parameter is provided, it uses the second Out module (Out2) on the APR card in Slot1.</param>
        /// <param name="Source3">If a third parameter is provided, it uses the third Out (Out3) module on the APR card in Slot1.</param>
        public void TrackInput(string Axis, int Source1, int Source2, int Source3)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" INPUT ");
            cmd.Append(ToString(Source1));
            cmd.Append(", ");
            cmd.Append(ToString(Source2));
            cmd.Append(", ");
            cmd.Append(ToString(Source3));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to selectively reset the accumulated position trigger source values.
        /// </summary>
        /// <param name="Axis">AxisName to have the accumulated position trigger source values reset.</param>
        /// <param name="RBitMask">RBitMask can be used to cause resetting of the accumalated positions for ONLY specified encoders. Three bits are used, one for each encoder, as shown in the table.</param>
        public void TrackReset(int Axis, int RBitMask)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // The mask is written in decimal, so the mask with bits 0 and 2 set is sent as "RESET
            // 5".
            cmd.Append(" RESET ");
            cmd.Append(ToString(RBitMask));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to selectively reset the accumulated position trigger source values.
        /// </summary>
        /// <param name="Axis">AxisName to have the accumulated position trigger source values reset.</param>
        /// <param name="RBitMask">RBitMask can be used to cause resetting of the accumalated positions for ONLY specified encoders. Three bits are used, one for each encoder, as shown in the table.</param>
        public void TrackReset(string Axis, int RBitMask)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" RESET ");
            cmd.Append(ToString(RBitMask));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to change the trigger source for the gating window for one or more axes. PSOWINDOW is used to define and enable the gating window, PSOOUTPUT is used to enable filtering. A value of OFF for pulse width disables the pulsed output. A value of AXIS uses the programmed encoder for the AXIS. Any other numbers beneath 16 are prescale dividers for the specified AXIS. A value of 16 or higher designates a user input source similar to the <see cref="TrackScale"/> usage.     Warning: PSOTRACK will lock out controller functions while arming. Some functions will not be available during the arming sequence caused by the PSOTRACK command. This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="PreScale1">Specify the high speed signal source or the prescale of the position source used for first Out1 of the APR card in Slot 1 of the controller.</param>
        public void TrackScale(int Axis, int PreScale1)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // This sends "PSOTRACK @n SCALE v". Whether the value is taken as a divider or a
            // source is decided by the controller from the value itself; nothing here checks it.
            cmd.Append(" SCALE ");
            cmd.Append(ToString(PreScale1));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to change the trigger source for the gating window for one or more axes. PSOWINDOW is used to define and enable the gating window, PSOOUTPUT is used to enable filtering. A value of OFF for pulse width disables the pulsed output. A value of AXIS uses the programmed encoder for the AXIS. Any other numbers beneath 16 are prescale dividers for the specified AXIS. A value of 16 or higher designates a user input source similar to the <see cref="TrackScale"/> usage.     Warning: PSOTRACK will lock out controller functions while arming. Some functions will not be available during the arming sequence caused by the PSOTRACK command. This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="PreScale1">Specify the high speed signal source or the prescale of the position source used for first Out1 of the APR card in Slot 1 of the controller.</param>
        public void TrackScale(string Axis, int PreScale1)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" SCALE ");
            cmd.Append(ToString(PreScale1));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to change the trigger source for the gating window for one or more axes. PSOWINDOW is used to define and enable the gating window, PSOOUTPUT is used to enable filtering. A value of OFF for pulse width disables the pulsed output. A value of AXIS uses the programmed encoder for the AXIS. Any other numbers beneath 16 are prescale dividers for the specified AXIS. A value of 16 or higher designates a user input source similar to the <see cref="TrackScale"/> usage.     Warning: PSOTRACK will lock out controller functions while arming. Some functions will not be available during the arming sequence caused by the PSOTRACK command. This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="PreScale1">Specify the high speed signal source or the prescale of the position source used for first Out1 of the APR card in Slot 1 of the controller.</param>
        /// <param name="PreScale2">If a second parameter is provided, it uses the second Out module (Out2) on the APR card in Slot1.</param>
        public void TrackScale(int Axis, int PreScale1, int PreScale2)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" SCALE ");
            cmd.Append(ToString(PreScale1));
            // The second value applies to the second output and is only present in this overload
            // and the three-value one.
            cmd.Append(", ");
            cmd.Append(ToString(PreScale2));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to change the trigger source for the gating window for one or more axes. PSOWINDOW is used to define and enable the gating window, PSOOUTPUT is used to enable filtering. A value of OFF for pulse width disables the pulsed output. A value of AXIS uses the programmed encoder for the AXIS. Any other numbers beneath 16 are prescale dividers for the specified AXIS. A value of 16 or higher designates a user input source similar to the <see cref="TrackScale"/> usage.     Warning: PSOTRACK will lock out controller functions while arming. Some functions will not be available during the arming sequence caused by the PSOTRACK command. This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="PreScale1">Specify the high speed signal source or the prescale of the position source used for first Out1 of the APR card in Slot 1 of the controller.</param>
        /// <param name="PreScale2">If a second parameter is provided, it uses the second Out module (Out2) on the APR card in Slot1.</param>
        public void TrackScale(string Axis, int PreScale1, int PreScale2)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" SCALE ");
            cmd.Append(ToString(PreScale1));
            cmd.Append(", ");
            cmd.Append(ToString(PreScale2));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to change the trigger source for the gating window for one or more axes. PSOWINDOW is used to define and enable the gating window, PSOOUTPUT is used to enable filtering. A value of OFF for pulse width disables the pulsed output. A value of AXIS uses the programmed encoder for the AXIS. Any other numbers beneath 16 are prescale dividers for the specified AXIS. A value of 16 or higher designates a user input source similar to the <see cref="TrackScale"/> usage.     Warning: PSOTRACK will lock out controller functions while arming. Some functions will not be available during the arming sequence caused by the PSOTRACK command. This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="PreScale1">Specify the high speed signal source or the prescale of the position source used for first Out1 of the APR card in Slot 1 of the controller.</param>
        /// <param name="PreScale2">If a second parameter is provided, it uses the second Out module (Out2) on the APR card in Slot1.</param>
        /// <param name="PreScale3">If a third parameter is provided, it uses the third Out (Out3) module on the APR card in Slot1.</param>
        public void TrackScale(int Axis, int PreScale1, int PreScale2, int PreScale3)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" SCALE ");
            cmd.Append(ToString(PreScale1));
            cmd.Append(", ");
            cmd.Append(ToString(PreScale2));
            // The values are written in order 1, 2, 3, each separated by ", ".
            cmd.Append(", ");
            cmd.Append(ToString(PreScale3));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to change the trigger source for the gating window for one or more axes. PSOWINDOW is used to define and enable the gating window, PSOOUTPUT is used to enable filtering. A value of OFF for pulse width disables the pulsed output. A value of AXIS uses the programmed encoder for the AXIS. Any other numbers beneath 16 are prescale dividers for the specified AXIS. A value of 16 or higher designates a user input source similar to the <see cref="TrackScale"/> usage.     Warning: PSOTRACK will lock out controller functions while arming. Some functions will not be available during the arming sequence caused by the PSOTRACK command. This command should not be used for asynchronous events or where high controller bandwidth is expected.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="PreScale1">Specify the high speed signal source or the prescale of the position source used for first Out1 of the APR card in Slot 1 of the controller.</param>
        /// <param name="PreScale2">If a second parameter is provided, it uses the second Out module (Out2) on the APR card in Slot1.</param>
        /// <param name="PreScale3">If a third parameter is provided, it uses the third Out (Out3) module on the APR card in Slot1.</param>
        public void TrackScale(string Axis, int PreScale1, int PreScale2, int PreScale3)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" SCALE ");
            cmd.Append(ToString(PreScale1));
            cmd.Append(", ");
            cmd.Append(ToString(PreScale2));
            cmd.Append(", ");
            cmd.Append(ToString(PreScale3));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to add the input source to the resolve the direction for one or more sources.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="DBitMask">The DBITMASK indicates up to 24 bits of information, where each bit indicates the direction of one input. Bit 0 is the LSB. IF the input is not a bit mask, it will not matter if the bit value is 0 or 1 (Off or On).</param>
        public void TrackDirection(int Axis, int DBitMask)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // The mask is sent as a decimal int, so bits above the documented 24 are passed
            // through unchanged if the caller sets them.
            cmd.Append(" DIRECTION ");
            cmd.Append(ToString(DBitMask));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to add the input source to the resolve the direction for one or more sources.
        /// </summary>
        /// <param name="Axis">AxisName to trigger the pulse generator.</param>
        /// <param name="DBitMask">The DBITMASK indicates up to 24 bits of information, where each bit indicates the direction of one input. Bit 0 is the LSB. IF the input is not a bit mask, it will not matter if the bit value is 0 or 1 (Off or On).</param>
        public void TrackDirection(string Axis, int DBitMask)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOTRACK ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" DIRECTION ");
            cmd.Append(ToString(DBitMask));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to turn ON or OFF the gating window parameters for the specified window. PSOWINDOW is used to define and enable the gating window. PSOOUTPUT is used to enable filtering.
        /// </summary>
        /// <param name="Axis">AxisName, Window to turn ON or OFF the gating window parameters.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        public void WindowOn(int Axis, int WindowNumber)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            // Every PSOWINDOW command puts the window number right after the axis, separated by a
            // space, as in "PSOWINDOW @1 2 ON". The window number is not limited to 1 or 2 here.
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" ON");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to turn ON or OFF the gating window parameters for the specified window. PSOWINDOW is used to define and enable the gating window. PSOOUTPUT is used to enable filtering.
        /// </summary>
        /// <param name="Axis">AxisName, Window to turn ON or OFF the gating window parameters.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        public void WindowOn(string Axis, int WindowNumber)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" ON");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to turn ON or OFF the gating window parameters for the specified window. PSOWINDOW is used to define and enable the gating window. PSOOUTPUT is used to enable filtering.
        /// </summary>
        /// <param name="Axis">AxisName, Window to turn ON or OFF the gating window parameters.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        public void WindowOnInvert(int Axis, int WindowNumber)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" ON");
            // INVERT follows ON, giving "PSOWINDOW @1 1 ON INVERT".
            cmd.Append(" INVERT");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to turn ON or OFF the gating window parameters for the specified window. PSOWINDOW is used to define and enable the gating window. PSOOUTPUT is used to enable filtering.
        /// </summary>
        /// <param name="Axis">AxisName, Window to turn ON or OFF the gating window parameters.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        public void WindowOnInvert(string Axis, int WindowNumber)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" ON");
            cmd.Append(" INVERT");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to turn ON or OFF the gating window parameters for the specified window. PSOWINDOW is used to define and enable the gating window. PSOOUTPUT is used to enable filtering.
        /// </summary>
        /// <param name="Axis">AxisName, Window to turn ON or OFF the gating window parameters.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        public void WindowOff(int Axis, int WindowNumber)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            // The result is "PSOWINDOW @1 1 OFF".
            cmd.Append(" OFF");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to turn ON or OFF the gating window parameters for the specified window. PSOWINDOW is used to define and enable the gating window. PSOOUTPUT is used to enable filtering.
        /// </summary>
        /// <param name="Axis">AxisName, Window to turn ON or OFF the gating window parameters.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        public void WindowOff(string Axis, int WindowNumber)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" OFF");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to determine the data source that will be evaluated to determine when to enable or disable outputs.
        /// </summary>
        /// <param name="Axis">AxisName, Window, Source to determine the data source that will be evaluated to determine when to enable or disable outputs.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        /// <param name="Source">AxisName, AccPosition, FdbkPosition, CmdPosition.</param>
        public void WindowInput(int Axis, int WindowNumber, int Source)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            // The source is sent as a plain integer after INPUT, as in "PSOWINDOW @1 1 INPUT 3".
            cmd.Append(" INPUT ");
            cmd.Append(ToString(Source));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to determine the data source that will be evaluated to determine when to enable or disable outputs.
        /// </summary>
        /// <param name="Axis">AxisName, Window, Source to determine the data source that will be evaluated to determine when to enable or disable outputs.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        /// <param name="Source">AxisName, AccPosition, FdbkPosition, CmdPosition.</param>
        public void WindowInput(string Axis, int WindowNumber, int Source)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" INPUT ");
            cmd.Append(ToString(Source));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to determine the data source that will be evaluated to determine when to enable or disable outputs.
        /// </summary>
        /// <param name="Axis">AxisName, Window, Source to determine the data source that will be evaluated to determine when to enable or disable outputs.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        /// <param name="Source">AxisName, AccPosition, FdbkPosition, CmdPosition.</param>
        public void WindowInputInvert(int Axis, int WindowNumber, int Source)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" INPUT ");
            cmd.Append(ToString(Source));
            // INVERT comes after the source value, giving "PSOWINDOW @1 1 INPUT 3 INVERT".
            cmd.Append(" INVERT");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to determine the data source that will be evaluated to determine when to enable or disable outputs.
        /// </summary>
        /// <param name="Axis">AxisName, Window, Source to determine the data source that will be evaluated to determine when to enable or disable outputs.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        /// <param name="Source">AxisName, AccPosition, FdbkPosition, CmdPosition.</param>
        public void WindowInputInvert(string Axis, int WindowNumber, int Source)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" INPUT ");
            cmd.Append(ToString(Source));
            cmd.Append(" INVERT");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to selectively reset the gating window start or end values.
        /// </summary>
        /// <param name="Axis">AxisName, Window, BitMask to have the gating window start or end values reset.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        /// <param name="BitMask">Window reset bitmask, the window will be reset to the loaded value when a high speed trigger on the areas specified in the BitMask is received.</param>
        public void WindowReset(int Axis, int WindowNumber, int BitMask)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            // The mask is written in decimal after RESET, as in "PSOWINDOW @1 2 RESET 1".
            cmd.Append(" RESET ");
            cmd.Append(ToString(BitMask));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to selectively reset the gating window start or end values.
        /// </summary>
        /// <param name="Axis">AxisName, Window, BitMask to have the gating window start or end values reset.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        /// <param name="BitMask">Window reset bitmask, the window will be reset to the loaded value when a high speed trigger on the areas specified in the BitMask is received.</param>
        public void WindowReset(string Axis, int WindowNumber, int BitMask)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" RESET ");
            cmd.Append(ToString(BitMask));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to selectively reset the gating window start or end values.
        /// </summary>
        /// <param name="Axis">AxisName, Window, Value to have the gating window start or end values reset.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        /// <param name="Value">Load value (counts), into the Load Value field of the PSO object.</param>
        public void WindowLoad(int Axis, int WindowNumber, int Value)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            // The load value is an int count, as in "PSOWINDOW @1 1 LOAD 1000".
            cmd.Append(" LOAD ");
            cmd.Append(ToString(Value));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to selectively reset the gating window start or end values.
        /// </summary>
        /// <param name="Axis">AxisName, Window, Value to have the gating window start or end values reset.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        /// <param name="Value">Load value (counts), into the Load Value field of the PSO object.</param>
        public void WindowLoad(string Axis, int WindowNumber, int Value)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" LOAD ");
            cmd.Append(ToString(Value));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to set the parameters by which the gating window determines if it allows or filters firing outputs. Note: If the RANGE PULSE is set to -1, the accumulated position will be reset to zero. The window start must then be set to a positive value and the PSOWINDOW RESET command should be used in place of an ^EventArmed to arm. Additionally, The Output Control for the OUTPUT should probably be set to RISING or FALLING or whatever is commensurate with the specific application.
        /// </summary>
        /// <param name="Axis">Axis, Window, number to determine the fire when in window range.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        public void WindowRangeArray(int Axis, int WindowNumber)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            // This sends "PSOWINDOW @n w RANGE ARRAY" with no edge clause.
            cmd.Append(" RANGE ARRAY");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to set the parameters by which the gating window determines if it allows or filters firing outputs. Note: If the RANGE PULSE is set to -1, the accumulated position will be reset to zero. The window start must then be set to a positive value and the PSOWINDOW RESET command should be used in place of an ^EventArmed to arm. Additionally, The Output Control for the OUTPUT should probably be set to RISING or FALLING or whatever is commensurate with the specific application.
        /// </summary>
        /// <param name="Axis">Axis, Window, number to determine the fire when in window range.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        public void WindowRangeArray(string Axis, int WindowNumber)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" RANGE ARRAY");
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to set the parameters by which the gating window determines if it allows or filters firing outputs. Note: If the RANGE PULSE is set to -1, the accumulated position will be reset to zero. The window start must then be set to a positive value and the PSOWINDOW RESET command should be used in place of an ^EventArmed to arm. Additionally, The Output Control for the OUTPUT should probably be set to RISING or FALLING or whatever is commensurate with the specific application.
        /// </summary>
        /// <param name="Axis">Axis, Window, number to determine the fire when in window range.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        /// <param name="EdgeCode">0 - Off/ No Pulse (default) | 1 - Rising Edge only | 2 - Rising and Falling Edge.</param>
        public void WindowRangeArrayEdge(int Axis, int WindowNumber, double EdgeCode)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" RANGE ARRAY");
            // The edge code is a double formatted by the base ToString, so a fractional value is
            // sent as written. For 1 the result is "... RANGE ARRAY EDGE 1".
            cmd.Append(" EDGE ");
            cmd.Append(ToString(EdgeCode));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to set the parameters by which the gating window determines if it allows or filters firing outputs. Note: If the RANGE PULSE is set to -1, the accumulated position will be reset to zero. The window start must then be set to a positive value and the PSOWINDOW RESET command should be used in place of an ^EventArmed to arm. Additionally, The Output Control for the OUTPUT should probably be set to RISING or FALLING or whatever is commensurate with the specific application.
        /// </summary>
        /// <param name="Axis">Axis, Window, number to determine the fire when in window range.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        /// <param name="EdgeCode">0 - Off/ No Pulse (default) | 1 - Rising Edge only | 2 - Rising and Falling Edge.</param>
        public void WindowRangeArrayEdge(string Axis, int WindowNumber, double EdgeCode)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" RANGE ARRAY");
            cmd.Append(" EDGE ");
            cmd.Append(ToString(EdgeCode));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to set the parameters by which the gating window determines if it allows or filters firing outputs. Note: If the RANGE PULSE is set to -1, the accumulated position will be reset to zero. The window start must then be set to a positive value and the PSOWINDOW RESET command should be used in place of an ^EventArmed to arm. Additionally, The Output Control for the OUTPUT should probably be set to RISING or FALLING or whatever is commensurate with the specific application.
        /// </summary>
        /// <param name="Axis">Axis, Window, number to determine the fire when in window range.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        /// <param name="LowValue">Low Value, a fixed number between positive and negative 536,870 that defines the valid range of the output pulse.</param>
        /// <param name="HighValue">High Value, a fixed number between from 0 to 536,870 that defines the valid range of the output pulse.</param>
        public void WindowRange(int Axis, int WindowNumber, double LowValue, double HighValue)
        {
            int axis = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            // The low value is written before the high value and nothing here checks that low is
            // not greater than high. For -5 and 5 the result is "PSOWINDOW @1 1 RANGE -5, 5".
            cmd.Append(" RANGE ");
            cmd.Append(ToString(LowValue));
            cmd.Append(", ");
            cmd.Append(ToString(HighValue));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }

        /// <summary>
        /// This command is used to set the parameters by which the gating window determines if it allows or filters firing outputs. Note: If the RANGE PULSE is set to -1, the accumulated position will be reset to zero. The window start must then be set to a positive value and the PSOWINDOW RESET command should be used in place of an ^EventArmed to arm. Additionally, The Output Control for the OUTPUT should probably be set to RISING or FALLING or whatever is commensurate with the specific application.
        /// </summary>
        /// <param name="Axis">Axis, Window, number to determine the fire when in window range.</param>
        /// <param name="WindowNumber">Window, the window number (1 or 2).</param>
        /// <param name="LowValue">Low Value, a fixed number between positive and negative 536,870 that defines the valid range of the output pulse.</param>
        /// <param name="HighValue">High Value, a fixed number between from 0 to 536,870 that defines the valid range of the output pulse.</param>
        public void WindowRange(string Axis, int WindowNumber, double LowValue, double HighValue)
        {
            // Same as the integer overload after the name has been resolved to a number.
            int axis = Controller.Information.Axes[Axis].Number;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("PSOWINDOW ");
            cmd.Append("@");
            cmd.Append(ToString(axis));
            cmd.Append(" ");
            cmd.Append(ToString(WindowNumber));
            cmd.Append(" RANGE ");
            cmd.Append(ToString(LowValue));
            cmd.Append(", ");
            cmd.Append(ToString(HighValue));
            Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
        }
        #endregion
    }
}
