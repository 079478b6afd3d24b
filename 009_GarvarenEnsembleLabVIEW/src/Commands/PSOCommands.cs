using Garvaren.Ensemble.Commands;
namespace Garvaren.Ensemble.LabVIEW.Commands
{
    using Garvaren.Common.Collections;
    using Garvaren.Ensemble.Information;
    using System;
    using System.Text;
    
    /// <summary>
    /// Groups the position-synchronized output commands for one controller task. Every public
    /// method comes as a pair: one takes the axis number and one takes the axis name. Both build
    /// the same script text, "&lt;KEYWORD&gt; @&lt;axis&gt; ...", and either run it at once or pass
    /// it to a background thread, as executeInBgThread selects.
    /// </summary>
    public class PSOCommands : CommandCategory {
        /// <summary>
        /// Internal constructor, so only library code can create this category. The task number
        /// passed to base is the task that every command of this instance runs on.
        /// </summary>
        internal PSOCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : 
                base(controller, taskNumber, axisEnumerator) {
        }
        /// <summary>
        /// Reads the PSO status of an axis by number. The int is sent as given; unlike the name
        /// overload, it is not checked against Controller.Information.Axes first. Returns the
        /// status only in foreground mode.
        /// </summary>
        public int Status(bool executeInBgThread, int Axis) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("DIM ");
            // The name "RET" is written in both the DIM line and the assignment below. The two
            // must stay identical, or the assignment targets an undeclared name.
            ezEnsembleAxisStringBuilder_1.Append("RET");
            // The "\n" splits the script into two lines, the declaration and then the assignment.
            // The declaration has to come first.
            ezEnsembleAxisStringBuilder_1.Append(" As INTEGER\n");
            ezEnsembleAxisStringBuilder_1.Append("RET");
            // The space before "(" and the closing ")" on the next lines wrap the axis argument as
            // a function call. The full text is "DIM RET As INTEGER\nRET = PSOSTATUS (@<axis>)".
            ezEnsembleAxisStringBuilder_1.Append(" = PSOSTATUS (");
            // Every command in this class writes "@" directly before the axis number, with no
            // space between them.
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(")");
            // When false, the command runs on this thread, and any result or error comes back
            // before the method returns.
            if ((executeInBgThread == false)) {
                object ezEnsembleAxisObject_2 = this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                // This unboxes the result, so it needs ExecuteInternal to return a boxed int. A
                // boxed value of any other type, such as a double or a long, throws
                // InvalidCastException here. A null result throws NullReferenceException.
                return ((int)(ezEnsembleAxisObject_2));
            }
            // The delegate captures the builder itself, not a finished string, so ToString runs on
            // the background thread. This holds only because nothing appends to the builder after
            // this point. Any step added after ExecuteAsynch would race with that read.
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            // The delegate throws away what ExecuteInternal returns, so this path passes no
            // command result back to the caller.
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
            // In background mode the status is never read back, so this 0 is only a placeholder.
            // Callers cannot tell it apart from a real status of 0 and must not read it as one.
            return 0;
        }
        /// <summary>
        /// Same script as the number overload, with the axis number taken from the axis named in
        /// Axis.
        /// </summary>
        public int Status(bool executeInBgThread, string Axis) {
            // The name is resolved on the calling thread before the background branch is reached.
            // So whatever the indexer does with an unknown name happens here, even when
            // executeInBgThread is true, and no command is built or sent.
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("DIM ");
            ezEnsembleAxisStringBuilder_1.Append("RET");
            ezEnsembleAxisStringBuilder_1.Append(" As INTEGER\n");
            ezEnsembleAxisStringBuilder_1.Append("RET");
            ezEnsembleAxisStringBuilder_1.Append(" = PSOSTATUS (");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(")");
            if ((executeInBgThread == false)) {
                object ezEnsembleAxisObject_2 = this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return ((int)(ezEnsembleAxisObject_2));
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
            return 0;
        }
        /// <summary>
        /// Sends "PSOARRAY @&lt;axis&gt;, &lt;StartIndex&gt;, &lt;NumberOfElements&gt;" with no
        /// selector field. Both counts are sent unchecked, so zero or negative values reach the
        /// controller as given.
        /// </summary>
        public void Array(bool executeInBgThread, int Axis, int StartIndex, int NumberOfElements) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOARRAY ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            // PSOARRAY separates its fields with ", ", unlike PSOCONTROL, PSODISTANCE and
            // PSOOUTPUT, which use a single space after the axis.
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(StartIndex));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            // NumberOfElements must stay after StartIndex. The controller reads the fields by
            // position, so swapping them changes the meaning.
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(NumberOfElements));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of Array. The lookup on the next line must succeed before any text is
        /// built.
        /// </summary>
        public void Array(bool executeInBgThread, string Axis, int StartIndex, int NumberOfElements) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOARRAY ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(StartIndex));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(NumberOfElements));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Same as Array, plus a fourth field that selects the distance FIFO: "PSOARRAY
        /// @&lt;axis&gt;, &lt;StartIndex&gt;, &lt;NumberOfElements&gt;, DISTANCE".
        /// </summary>
        public void ArrayFifoSelectDistance(bool executeInBgThread, int Axis, int StartIndex, int NumberOfElements) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOARRAY ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(StartIndex));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(NumberOfElements));
            // The selector goes last and carries its own ", " separator, so it always follows the
            // element count.
            ezEnsembleAxisStringBuilder_1.Append(", DISTANCE");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of ArrayFifoSelectDistance. It builds the same text once the axis number
        /// is resolved.
        /// </summary>
        public void ArrayFifoSelectDistance(bool executeInBgThread, string Axis, int StartIndex, int NumberOfElements) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOARRAY ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(StartIndex));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(NumberOfElements));
            ezEnsembleAxisStringBuilder_1.Append(", DISTANCE");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// PSOARRAY with the LASER selector as the fourth field: "PSOARRAY @&lt;axis&gt;,
        /// &lt;StartIndex&gt;, &lt;NumberOfElements&gt;, LASER".
        /// </summary>
        public void ArrayFifoSelectLaser(bool executeInBgThread, int Axis, int StartIndex, int NumberOfElements) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOARRAY ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(StartIndex));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(NumberOfElements));
            // Comes after the count, like the other selectors. Only one selector is ever written
            // per command.
            ezEnsembleAxisStringBuilder_1.Append(", LASER");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of ArrayFifoSelectLaser.
        /// </summary>
        public void ArrayFifoSelectLaser(bool executeInBgThread, string Axis, int StartIndex, int NumberOfElements) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOARRAY ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(StartIndex));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(NumberOfElements));
            ezEnsembleAxisStringBuilder_1.Append(", LASER");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// PSOARRAY with the WIN1 selector as the fourth field. The command differs from
        /// ArrayFifoSelectWindow2 only in this keyword.
        /// </summary>
        public void ArrayFifoSelectWindow1(bool executeInBgThread, int Axis, int StartIndex, int NumberOfElements) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOARRAY ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(StartIndex));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(NumberOfElements));
            // The window selector is part of the literal. Its window number does not come from a
            // parameter.
            ezEnsembleAxisStringBuilder_1.Append(", WIN1");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of ArrayFifoSelectWindow1.
        /// </summary>
        public void ArrayFifoSelectWindow1(bool executeInBgThread, string Axis, int StartIndex, int NumberOfElements) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOARRAY ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(StartIndex));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(NumberOfElements));
            ezEnsembleAxisStringBuilder_1.Append(", WIN1");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// PSOARRAY with the WIN2 selector as the fourth field: "PSOARRAY @&lt;axis&gt;,
        /// &lt;StartIndex&gt;, &lt;NumberOfElements&gt;, WIN2".
        /// </summary>
        public void ArrayFifoSelectWindow2(bool executeInBgThread, int Axis, int StartIndex, int NumberOfElements) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOARRAY ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(StartIndex));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(NumberOfElements));
            ezEnsembleAxisStringBuilder_1.Append(", WIN2");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of ArrayFifoSelectWindow2.
        /// </summary>
        public void ArrayFifoSelectWindow2(bool executeInBgThread, string Axis, int StartIndex, int NumberOfElements) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOARRAY ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(StartIndex));
            ezEnsembleAxisStringBuilder_1.Append(", ");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(NumberOfElements));
            ezEnsembleAxisStringBuilder_1.Append(", WIN2");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Sends "PSOCONTROL @&lt;axis&gt; &lt;Mode&gt;". The mode is written through the PsoMode
        /// overload of ToString, so its text form is set by that overload, not here.
        /// </summary>
        public void Control(bool executeInBgThread, int Axis, PsoMode Mode) {
            int ezEnsembleAxis_0 = Axis;
            PsoMode ezEnsembleAxis_1 = Mode;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOCONTROL ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            // A single space, not a comma, separates the axis from the mode in PSOCONTROL.
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of Control. The mode is passed through unchanged.
        /// </summary>
        public void Control(bool executeInBgThread, string Axis, PsoMode Mode) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            PsoMode ezEnsembleAxis_1 = Mode;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOCONTROL ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Sends "PSODISTANCE @&lt;axis&gt; ARRAY", which takes the firing distances from an array
        /// instead of a fixed value. It takes no distance argument.
        /// </summary>
        public void DistanceArray(bool executeInBgThread, int Axis) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSODISTANCE ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" ");
            ezEnsembleAxisStringBuilder_1.Append("ARRAY");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of DistanceArray.
        /// </summary>
        public void DistanceArray(bool executeInBgThread, string Axis) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSODISTANCE ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" ");
            ezEnsembleAxisStringBuilder_1.Append("ARRAY");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Sends "PSODISTANCE @&lt;axis&gt; FIXED &lt;FireDistance&gt;". The distance goes through
        /// the double overload of ToString and is not range-checked here, so zero or negative
        /// values are sent as given.
        /// </summary>
        public void DistanceFixed(bool executeInBgThread, int Axis, double FireDistance) {
            int ezEnsembleAxis_0 = Axis;
            double ezEnsembleAxis_1 = FireDistance;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSODISTANCE ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" ");
            // The trailing space in "FIXED " is the only separator before the distance. Dropping
            // it joins the keyword and the number into one token.
            ezEnsembleAxisStringBuilder_2.Append("FIXED ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of DistanceFixed.
        /// </summary>
        public void DistanceFixed(bool executeInBgThread, string Axis, double FireDistance) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            double ezEnsembleAxis_1 = FireDistance;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSODISTANCE ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append("FIXED ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; PULSE". All the Output* methods share this prefix and
        /// differ only in the mode words after the axis.
        /// </summary>
        public void OutputPulse(bool executeInBgThread, int Axis) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            // The mode words bring their own leading space, because nothing is appended between
            // the axis number and this literal.
            ezEnsembleAxisStringBuilder_1.Append(" PULSE");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of OutputPulse.
        /// </summary>
        public void OutputPulse(bool executeInBgThread, string Axis) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" PULSE");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; PULSE BIT MASK". The words must stay in this order as one
        /// literal.
        /// </summary>
        public void OutputPulseBitMask(bool executeInBgThread, int Axis) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" PULSE BIT MASK");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of OutputPulseBitMask.
        /// </summary>
        public void OutputPulseBitMask(bool executeInBgThread, string Axis) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" PULSE BIT MASK");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; TOGGLE". It takes no arguments beyond the axis.
        /// </summary>
        public void OutputToggle(bool executeInBgThread, int Axis) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" TOGGLE");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of OutputToggle.
        /// </summary>
        public void OutputToggle(bool executeInBgThread, string Axis) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" TOGGLE");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; WINDOW".
        /// </summary>
        public void OutputWindow(bool executeInBgThread, int Axis) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" WINDOW");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of OutputWindow.
        /// </summary>
        public void OutputWindow(bool executeInBgThread, string Axis) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" WINDOW");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; PULSE WINDOW MASK". The Hard and EdgeMode variants below
        /// start with this same text and add a suffix.
        /// </summary>
        public void OutputPulseWindowMask(bool executeInBgThread, int Axis) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" PULSE WINDOW MASK");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of OutputPulseWindowMask.
        /// </summary>
        public void OutputPulseWindowMask(bool executeInBgThread, string Axis) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" PULSE WINDOW MASK");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; PULSE WINDOW MASK HARD".
        /// </summary>
        public void OutputPulseWindowMaskHard(bool executeInBgThread, int Axis) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" PULSE WINDOW MASK");
            // HARD is a suffix of the mask form and has to follow it. Putting it first would
            // produce a different command.
            ezEnsembleAxisStringBuilder_1.Append(" HARD");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of OutputPulseWindowMaskHard.
        /// </summary>
        public void OutputPulseWindowMaskHard(bool executeInBgThread, string Axis) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" PULSE WINDOW MASK");
            ezEnsembleAxisStringBuilder_1.Append(" HARD");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; PULSE WINDOW MASK EDGE &lt;EdgeMode&gt;". EdgeMode is an
        /// int and is sent unchecked.
        /// </summary>
        public void OutputPulseWindowMaskEdgeMode(bool executeInBgThread, int Axis, int EdgeMode) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = EdgeMode;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" PULSE WINDOW MASK");
            // " EDGE " has spaces on both sides: one separates it from MASK and one separates it
            // from the value that follows.
            ezEnsembleAxisStringBuilder_2.Append(" EDGE ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of OutputPulseWindowMaskEdgeMode.
        /// </summary>
        public void OutputPulseWindowMaskEdgeMode(bool executeInBgThread, string Axis, int EdgeMode) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = EdgeMode;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" PULSE WINDOW MASK");
            ezEnsembleAxisStringBuilder_2.Append(" EDGE ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; PULSE WINDOW BIT MASK". It differs from
        /// OutputPulseWindowMask only by the word BIT.
        /// </summary>
        public void OutputPulseWindowBitMask(bool executeInBgThread, int Axis) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" PULSE WINDOW BIT MASK");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of OutputPulseWindowBitMask.
        /// </summary>
        public void OutputPulseWindowBitMask(bool executeInBgThread, string Axis) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" PULSE WINDOW BIT MASK");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; PULSE WINDOW BIT MASK EDGE &lt;EdgeMode&gt;". The suffix
        /// is built the same way as in OutputPulseWindowMaskEdgeMode.
        /// </summary>
        public void OutputPulseWindowBitMaskEdgeMode(bool executeInBgThread, int Axis, int EdgeMode) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = EdgeMode;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" PULSE WINDOW BIT MASK");
            ezEnsembleAxisStringBuilder_2.Append(" EDGE ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of OutputPulseWindowBitMaskEdgeMode.
        /// </summary>
        public void OutputPulseWindowBitMaskEdgeMode(bool executeInBgThread, string Axis, int EdgeMode) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = EdgeMode;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" PULSE WINDOW BIT MASK");
            ezEnsembleAxisStringBuilder_2.Append(" EDGE ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; CONTROL &lt;Mode&gt;". Mode is a raw int here, unlike the
        /// PsoMode of Control, and it is sent unchecked.
        /// </summary>
        public void OutputControl(bool executeInBgThread, int Axis, int Mode) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = Mode;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" CONTROL ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of OutputControl.
        /// </summary>
        public void OutputControl(bool executeInBgThread, string Axis, int Mode) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = Mode;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" CONTROL ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; BIT MAP" with no mode field. The overload below adds one.
        /// </summary>
        public void OutputBitMap(bool executeInBgThread, int Axis) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" BIT MAP");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of OutputBitMap without a mode.
        /// </summary>
        public void OutputBitMap(bool executeInBgThread, string Axis) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" BIT MAP");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; BIT MAP &lt;Mode&gt;". This is the only overload pair
        /// that differs from its sibling just by the extra trailing field.
        /// </summary>
        public void OutputBitMap(bool executeInBgThread, int Axis, int Mode) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = Mode;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" BIT MAP");
            // A separate space comes before the mode because the " BIT MAP" literal is shared with
            // the form that has no mode, so it carries no trailing space.
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of OutputBitMap with a mode.
        /// </summary>
        public void OutputBitMap(bool executeInBgThread, string Axis, int Mode) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = Mode;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" BIT MAP");
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Sends "PSOOUTPUT @&lt;axis&gt; PULSE EXTSYNC".
        /// </summary>
        public void OutputPulseExtSync(bool executeInBgThread, int Axis) {
            int ezEnsembleAxis_0 = Axis;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" PULSE EXTSYNC");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Name overload of OutputPulseExtSync.
        /// </summary>
        public void OutputPulseExtSync(bool executeInBgThread, string Axis) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder ezEnsembleAxisStringBuilder_1 = new StringBuilder();
            ezEnsembleAxisStringBuilder_1.Append("PSOOUTPUT ");
            ezEnsembleAxisStringBuilder_1.Append("@");
            ezEnsembleAxisStringBuilder_1.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_1.Append(" PULSE EXTSYNC");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_2 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_1.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_2);
        }
        /// <summary>
        /// Sends "PSOPULSE @&lt;axis&gt; TIME &lt;TotalTime&gt;, &lt;OnTime&gt;". TotalTime must
        /// come first. Nothing here checks that OnTime fits within TotalTime, so both are sent as
        /// given.
        /// </summary>
        public void Pulse(bool executeInBgThread, int Axis, double TotalTime, double OnTime) {
            int ezEnsembleAxis_0 = Axis;
            double ezEnsembleAxis_1 = TotalTime;
            double ezEnsembleAxis_2 = OnTime;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOPULSE ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" TIME ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            // A comma separates the two time values. Any later CYCLES or DELAY field follows with
            // only a space.
            ezEnsembleAxisStringBuilder_3.Append(", ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Name overload of Pulse.
        /// </summary>
        public void Pulse(bool executeInBgThread, string Axis, double TotalTime, double OnTime) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            double ezEnsembleAxis_1 = TotalTime;
            double ezEnsembleAxis_2 = OnTime;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOPULSE ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" TIME ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(", ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Pulse with a cycle count: "PSOPULSE @&lt;axis&gt; TIME &lt;TotalTime&gt;, &lt;OnTime&gt;
        /// CYCLES &lt;NumCycles&gt;". NumCycles is a double, so it is written through the double
        /// overload of ToString.
        /// </summary>
        public void PulseCyclesOrDelayCyclesOnly(bool executeInBgThread, int Axis, double TotalTime, double OnTime, double NumCycles) {
            int ezEnsembleAxis_0 = Axis;
            double ezEnsembleAxis_1 = TotalTime;
            double ezEnsembleAxis_2 = OnTime;
            double ezEnsembleAxis_3 = NumCycles;
            StringBuilder ezEnsembleAxisStringBuilder_4 = new StringBuilder();
            ezEnsembleAxisStringBuilder_4.Append("PSOPULSE ");
            ezEnsembleAxisStringBuilder_4.Append("@");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_4.Append(" TIME ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_2));
            // The CYCLES field follows the on time with no comma, only the spaces inside this
            // literal.
            ezEnsembleAxisStringBuilder_4.Append(" CYCLES ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_3));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_5 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_5);
        }
        /// <summary>
        /// Name overload of PulseCyclesOrDelayCyclesOnly.
        /// </summary>
        public void PulseCyclesOrDelayCyclesOnly(bool executeInBgThread, string Axis, double TotalTime, double OnTime, double NumCycles) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            double ezEnsembleAxis_1 = TotalTime;
            double ezEnsembleAxis_2 = OnTime;
            double ezEnsembleAxis_3 = NumCycles;
            StringBuilder ezEnsembleAxisStringBuilder_4 = new StringBuilder();
            ezEnsembleAxisStringBuilder_4.Append("PSOPULSE ");
            ezEnsembleAxisStringBuilder_4.Append("@");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_4.Append(" TIME ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_2));
            ezEnsembleAxisStringBuilder_4.Append(" CYCLES ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_3));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_5 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_5);
        }
        /// <summary>
        /// Pulse with a delay: "PSOPULSE @&lt;axis&gt; TIME &lt;TotalTime&gt;, &lt;OnTime&gt; DELAY
        /// &lt;DelayTime&gt;". No cycle count is written.
        /// </summary>
        public void PulseCyclesOrDelayDelayOnly(bool executeInBgThread, int Axis, double TotalTime, double OnTime, double DelayTime) {
            int ezEnsembleAxis_0 = Axis;
            double ezEnsembleAxis_1 = TotalTime;
            double ezEnsembleAxis_2 = OnTime;
            double ezEnsembleAxis_3 = DelayTime;
            StringBuilder ezEnsembleAxisStringBuilder_4 = new StringBuilder();
            ezEnsembleAxisStringBuilder_4.Append("PSOPULSE ");
            ezEnsembleAxisStringBuilder_4.Append("@");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_4.Append(" TIME ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_2));
            // DELAY takes the place that CYCLES has in the cycles-only form, directly after the on
            // time.
            ezEnsembleAxisStringBuilder_4.Append(" DELAY ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_3));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_5 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_5);
        }
        /// <summary>
        /// Name overload of PulseCyclesOrDelayDelayOnly.
        /// </summary>
        public void PulseCyclesOrDelayDelayOnly(bool executeInBgThread, string Axis, double TotalTime, double OnTime, double DelayTime) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            double ezEnsembleAxis_1 = TotalTime;
            double ezEnsembleAxis_2 = OnTime;
            double ezEnsembleAxis_3 = DelayTime;
            StringBuilder ezEnsembleAxisStringBuilder_4 = new StringBuilder();
            ezEnsembleAxisStringBuilder_4.Append("PSOPULSE ");
            ezEnsembleAxisStringBuilder_4.Append("@");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_4.Append(" TIME ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_2));
            ezEnsembleAxisStringBuilder_4.Append(" DELAY ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_3));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_5 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_5);
        }
        /// <summary>
        /// Pulse with both fields: "PSOPULSE @&lt;axis&gt; TIME &lt;TotalTime&gt;, &lt;OnTime&gt;
        /// CYCLES &lt;NumCycles&gt; DELAY &lt;DelayTime&gt;".
        /// </summary>
        public void PulseCyclesOrDelayCyclesAndDelay(bool executeInBgThread, int Axis, double TotalTime, double OnTime, double NumCycles, double DelayTime) {
            int ezEnsembleAxis_0 = Axis;
            double ezEnsembleAxis_1 = TotalTime;
            double ezEnsembleAxis_2 = OnTime;
            double ezEnsembleAxis_3 = NumCycles;
            double ezEnsembleAxis_4 = DelayTime;
            StringBuilder ezEnsembleAxisStringBuilder_5 = new StringBuilder();
            ezEnsembleAxisStringBuilder_5.Append("PSOPULSE ");
            ezEnsembleAxisStringBuilder_5.Append("@");
            ezEnsembleAxisStringBuilder_5.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_5.Append(" TIME ");
            ezEnsembleAxisStringBuilder_5.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_5.Append(", ");
            ezEnsembleAxisStringBuilder_5.Append(this.ToString(ezEnsembleAxis_2));
            // CYCLES is always written before DELAY. Keep this order if either field changes.
            ezEnsembleAxisStringBuilder_5.Append(" CYCLES ");
            ezEnsembleAxisStringBuilder_5.Append(this.ToString(ezEnsembleAxis_3));
            ezEnsembleAxisStringBuilder_5.Append(" DELAY ");
            ezEnsembleAxisStringBuilder_5.Append(this.ToString(ezEnsembleAxis_4));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_5.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_6 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_5.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_6);
        }
        /// <summary>
        /// Name overload of PulseCyclesOrDelayCyclesAndDelay.
        /// </summary>
        public void PulseCyclesOrDelayCyclesAndDelay(bool executeInBgThread, string Axis, double TotalTime, double OnTime, double NumCycles, double DelayTime) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            double ezEnsembleAxis_1 = TotalTime;
            double ezEnsembleAxis_2 = OnTime;
            double ezEnsembleAxis_3 = NumCycles;
            double ezEnsembleAxis_4 = DelayTime;
            StringBuilder ezEnsembleAxisStringBuilder_5 = new StringBuilder();
            ezEnsembleAxisStringBuilder_5.Append("PSOPULSE ");
            ezEnsembleAxisStringBuilder_5.Append("@");
            ezEnsembleAxisStringBuilder_5.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_5.Append(" TIME ");
            ezEnsembleAxisStringBuilder_5.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_5.Append(", ");
            ezEnsembleAxisStringBuilder_5.Append(this.ToString(ezEnsembleAxis_2));
            ezEnsembleAxisStringBuilder_5.Append(" CYCLES ");
            ezEnsembleAxisStringBuilder_5.Append(this.ToString(ezEnsembleAxis_3));
            ezEnsembleAxisStringBuilder_5.Append(" DELAY ");
            ezEnsembleAxisStringBuilder_5.Append(this.ToString(ezEnsembleAxis_4));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_5.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_6 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_5.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_6);
        }
        /// <summary>
        /// Sends "PSOTRACK @&lt;axis&gt; INPUT &lt;Source1&gt;" with one source. The two- and
        /// three-source overloads extend the same text.
        /// </summary>
        public void TrackInput(bool executeInBgThread, int Axis, int Source1) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = Source1;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" INPUT ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of TrackInput with one source.
        /// </summary>
        public void TrackInput(bool executeInBgThread, string Axis, int Source1) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = Source1;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" INPUT ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// "PSOTRACK @&lt;axis&gt; INPUT &lt;Source1&gt;, &lt;Source2&gt;". The sources are written
        /// in parameter order.
        /// </summary>
        public void TrackInput(bool executeInBgThread, int Axis, int Source1, int Source2) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = Source1;
            int ezEnsembleAxis_2 = Source2;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" INPUT ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            // Extra sources are separated by ", ", while INPUT itself is separated from the first
            // source by a space.
            ezEnsembleAxisStringBuilder_3.Append(", ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Name overload of TrackInput with two sources.
        /// </summary>
        public void TrackInput(bool executeInBgThread, string Axis, int Source1, int Source2) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = Source1;
            int ezEnsembleAxis_2 = Source2;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" INPUT ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(", ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// "PSOTRACK @&lt;axis&gt; INPUT &lt;Source1&gt;, &lt;Source2&gt;, &lt;Source3&gt;". Three
        /// is the most sources any overload writes.
        /// </summary>
        public void TrackInput(bool executeInBgThread, int Axis, int Source1, int Source2, int Source3) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = Source1;
            int ezEnsembleAxis_2 = Source2;
            int ezEnsembleAxis_3 = Source3;
            StringBuilder ezEnsembleAxisStringBuilder_4 = new StringBuilder();
            ezEnsembleAxisStringBuilder_4.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_4.Append("@");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_4.Append(" INPUT ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_2));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_3));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_5 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_5);
        }
        /// <summary>
        /// Name overload of TrackInput with three sources.
        /// </summary>
        public void TrackInput(bool executeInBgThread, string Axis, int Source1, int Source2, int Source3) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = Source1;
            int ezEnsembleAxis_2 = Source2;
            int ezEnsembleAxis_3 = Source3;
            StringBuilder ezEnsembleAxisStringBuilder_4 = new StringBuilder();
            ezEnsembleAxisStringBuilder_4.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_4.Append("@");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_4.Append(" INPUT ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_2));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_3));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_5 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_5);
        }
        /// <summary>
        /// Sends "PSOTRACK @&lt;axis&gt; RESET &lt;RBitMask&gt;". The mask is written as one int
        /// and is not checked here.
        /// </summary>
        public void TrackReset(bool executeInBgThread, int Axis, int RBitMask) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = RBitMask;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" RESET ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of TrackReset.
        /// </summary>
        public void TrackReset(bool executeInBgThread, string Axis, int RBitMask) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = RBitMask;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" RESET ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Sends "PSOTRACK @&lt;axis&gt; SCALE &lt;PreScale1&gt;". Zero or negative scale values
        /// are sent unchecked.
        /// </summary>
        public void TrackScale(bool executeInBgThread, int Axis, int PreScale1) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = PreScale1;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" SCALE ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of TrackScale with one value.
        /// </summary>
        public void TrackScale(bool executeInBgThread, string Axis, int PreScale1) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = PreScale1;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" SCALE ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// "PSOTRACK @&lt;axis&gt; SCALE &lt;PreScale1&gt;, &lt;PreScale2&gt;". The values follow
        /// the comma layout of TrackInput.
        /// </summary>
        public void TrackScale(bool executeInBgThread, int Axis, int PreScale1, int PreScale2) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = PreScale1;
            int ezEnsembleAxis_2 = PreScale2;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" SCALE ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(", ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Name overload of TrackScale with two values.
        /// </summary>
        public void TrackScale(bool executeInBgThread, string Axis, int PreScale1, int PreScale2) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = PreScale1;
            int ezEnsembleAxis_2 = PreScale2;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" SCALE ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(", ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// "PSOTRACK @&lt;axis&gt; SCALE &lt;PreScale1&gt;, &lt;PreScale2&gt;, &lt;PreScale3&gt;".
        /// </summary>
        public void TrackScale(bool executeInBgThread, int Axis, int PreScale1, int PreScale2, int PreScale3) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = PreScale1;
            int ezEnsembleAxis_2 = PreScale2;
            int ezEnsembleAxis_3 = PreScale3;
            StringBuilder ezEnsembleAxisStringBuilder_4 = new StringBuilder();
            ezEnsembleAxisStringBuilder_4.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_4.Append("@");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_4.Append(" SCALE ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_2));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_3));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_5 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_5);
        }
        /// <summary>
        /// Name overload of TrackScale with three values.
        /// </summary>
        public void TrackScale(bool executeInBgThread, string Axis, int PreScale1, int PreScale2, int PreScale3) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = PreScale1;
            int ezEnsembleAxis_2 = PreScale2;
            int ezEnsembleAxis_3 = PreScale3;
            StringBuilder ezEnsembleAxisStringBuilder_4 = new StringBuilder();
            ezEnsembleAxisStringBuilder_4.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_4.Append("@");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_4.Append(" SCALE ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_2));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_3));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_5 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_5);
        }
        /// <summary>
        /// Sends "PSOTRACK @&lt;axis&gt; DIRECTION &lt;DBitMask&gt;". The mask is a single int.
        /// </summary>
        public void TrackDirection(bool executeInBgThread, int Axis, int DBitMask) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = DBitMask;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" DIRECTION ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of TrackDirection.
        /// </summary>
        public void TrackDirection(bool executeInBgThread, string Axis, int DBitMask) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = DBitMask;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOTRACK ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" DIRECTION ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Sends "PSOWINDOW @&lt;axis&gt; &lt;WindowNumber&gt; ON". Every PSOWINDOW command puts
        /// the window number directly after the axis.
        /// </summary>
        public void WindowOn(bool executeInBgThread, int Axis, int WindowNumber) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = WindowNumber;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            // Only a space separates the axis from the window number. A comma here would change
            // how the fields are split.
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_2.Append(" ON");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of WindowOn.
        /// </summary>
        public void WindowOn(bool executeInBgThread, string Axis, int WindowNumber) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = WindowNumber;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_2.Append(" ON");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Sends "PSOWINDOW @&lt;axis&gt; &lt;WindowNumber&gt; ON INVERT".
        /// </summary>
        public void WindowOnInvert(bool executeInBgThread, int Axis, int WindowNumber) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = WindowNumber;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_2.Append(" ON");
            // INVERT must follow ON. It is appended as a separate literal after the base form.
            ezEnsembleAxisStringBuilder_2.Append(" INVERT");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of WindowOnInvert.
        /// </summary>
        public void WindowOnInvert(bool executeInBgThread, string Axis, int WindowNumber) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = WindowNumber;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_2.Append(" ON");
            ezEnsembleAxisStringBuilder_2.Append(" INVERT");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Sends "PSOWINDOW @&lt;axis&gt; &lt;WindowNumber&gt; OFF". It has no INVERT variant.
        /// </summary>
        public void WindowOff(bool executeInBgThread, int Axis, int WindowNumber) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = WindowNumber;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_2.Append(" OFF");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of WindowOff.
        /// </summary>
        public void WindowOff(bool executeInBgThread, string Axis, int WindowNumber) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = WindowNumber;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_2.Append(" OFF");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Sends "PSOWINDOW @&lt;axis&gt; &lt;WindowNumber&gt; INPUT &lt;Source&gt;". Both numbers
        /// are sent unchecked.
        /// </summary>
        public void WindowInput(bool executeInBgThread, int Axis, int WindowNumber, int Source) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = WindowNumber;
            int ezEnsembleAxis_2 = Source;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(" INPUT ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Name overload of WindowInput.
        /// </summary>
        public void WindowInput(bool executeInBgThread, string Axis, int WindowNumber, int Source) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = WindowNumber;
            int ezEnsembleAxis_2 = Source;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(" INPUT ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Sends "PSOWINDOW @&lt;axis&gt; &lt;WindowNumber&gt; INPUT &lt;Source&gt; INVERT".
        /// </summary>
        public void WindowInputInvert(bool executeInBgThread, int Axis, int WindowNumber, int Source) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = WindowNumber;
            int ezEnsembleAxis_2 = Source;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(" INPUT ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            // INVERT comes after the source value, not after the INPUT keyword.
            ezEnsembleAxisStringBuilder_3.Append(" INVERT");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Name overload of WindowInputInvert.
        /// </summary>
        public void WindowInputInvert(bool executeInBgThread, string Axis, int WindowNumber, int Source) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = WindowNumber;
            int ezEnsembleAxis_2 = Source;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(" INPUT ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            ezEnsembleAxisStringBuilder_3.Append(" INVERT");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Sends "PSOWINDOW @&lt;axis&gt; &lt;WindowNumber&gt; RESET &lt;BitMask&gt;".
        /// </summary>
        public void WindowReset(bool executeInBgThread, int Axis, int WindowNumber, int BitMask) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = WindowNumber;
            int ezEnsembleAxis_2 = BitMask;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(" RESET ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Name overload of WindowReset.
        /// </summary>
        public void WindowReset(bool executeInBgThread, string Axis, int WindowNumber, int BitMask) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = WindowNumber;
            int ezEnsembleAxis_2 = BitMask;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(" RESET ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Sends "PSOWINDOW @&lt;axis&gt; &lt;WindowNumber&gt; LOAD &lt;Value&gt;". Value is an
        /// int, so fractional positions cannot be passed through this method.
        /// </summary>
        public void WindowLoad(bool executeInBgThread, int Axis, int WindowNumber, int Value) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = WindowNumber;
            int ezEnsembleAxis_2 = Value;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(" LOAD ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Name overload of WindowLoad.
        /// </summary>
        public void WindowLoad(bool executeInBgThread, string Axis, int WindowNumber, int Value) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = WindowNumber;
            int ezEnsembleAxis_2 = Value;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(" LOAD ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Sends "PSOWINDOW @&lt;axis&gt; &lt;WindowNumber&gt; RANGE ARRAY", which takes the range
        /// from an array instead of from two values.
        /// </summary>
        public void WindowRangeArray(bool executeInBgThread, int Axis, int WindowNumber) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = WindowNumber;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_2.Append(" RANGE ARRAY");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Name overload of WindowRangeArray.
        /// </summary>
        public void WindowRangeArray(bool executeInBgThread, string Axis, int WindowNumber) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = WindowNumber;
            StringBuilder ezEnsembleAxisStringBuilder_2 = new StringBuilder();
            ezEnsembleAxisStringBuilder_2.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_2.Append("@");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_2.Append(" ");
            ezEnsembleAxisStringBuilder_2.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_2.Append(" RANGE ARRAY");
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_3 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_2.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_3);
        }
        /// <summary>
        /// Sends "PSOWINDOW @&lt;axis&gt; &lt;WindowNumber&gt; RANGE ARRAY EDGE &lt;EdgeCode&gt;".
        /// EdgeCode is a double and goes through the double ToString overload, unlike the int
        /// EdgeMode used by the Output methods.
        /// </summary>
        public void WindowRangeArrayEdge(bool executeInBgThread, int Axis, int WindowNumber, double EdgeCode) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = WindowNumber;
            double ezEnsembleAxis_2 = EdgeCode;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(" RANGE ARRAY");
            // EDGE follows RANGE ARRAY. Like the Output edge forms, it carries spaces on both
            // sides.
            ezEnsembleAxisStringBuilder_3.Append(" EDGE ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Name overload of WindowRangeArrayEdge.
        /// </summary>
        public void WindowRangeArrayEdge(bool executeInBgThread, string Axis, int WindowNumber, double EdgeCode) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = WindowNumber;
            double ezEnsembleAxis_2 = EdgeCode;
            StringBuilder ezEnsembleAxisStringBuilder_3 = new StringBuilder();
            ezEnsembleAxisStringBuilder_3.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_3.Append("@");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_3.Append(" ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_3.Append(" RANGE ARRAY");
            ezEnsembleAxisStringBuilder_3.Append(" EDGE ");
            ezEnsembleAxisStringBuilder_3.Append(this.ToString(ezEnsembleAxis_2));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_4 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_3.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_4);
        }
        /// <summary>
        /// Sends "PSOWINDOW @&lt;axis&gt; &lt;WindowNumber&gt; RANGE &lt;LowValue&gt;,
        /// &lt;HighValue&gt;". Nothing here checks that LowValue is at most HighValue, so the pair
        /// is sent in parameter order.
        /// </summary>
        public void WindowRange(bool executeInBgThread, int Axis, int WindowNumber, double LowValue, double HighValue) {
            int ezEnsembleAxis_0 = Axis;
            int ezEnsembleAxis_1 = WindowNumber;
            double ezEnsembleAxis_2 = LowValue;
            double ezEnsembleAxis_3 = HighValue;
            StringBuilder ezEnsembleAxisStringBuilder_4 = new StringBuilder();
            ezEnsembleAxisStringBuilder_4.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_4.Append("@");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_4.Append(" ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_4.Append(" RANGE ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_2));
            // The comma separates low from high. Swapping the two appends would swap the bounds.
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_3));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_5 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_5);
        }
        /// <summary>
        /// Name overload of WindowRange.
        /// </summary>
        public void WindowRange(bool executeInBgThread, string Axis, int WindowNumber, double LowValue, double HighValue) {
            int ezEnsembleAxis_0 = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int ezEnsembleAxis_1 = WindowNumber;
            double ezEnsembleAxis_2 = LowValue;
            double ezEnsembleAxis_3 = HighValue;
            StringBuilder ezEnsembleAxisStringBuilder_4 = new StringBuilder();
            ezEnsembleAxisStringBuilder_4.Append("PSOWINDOW ");
            ezEnsembleAxisStringBuilder_4.Append("@");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_0));
            ezEnsembleAxisStringBuilder_4.Append(" ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_1));
            ezEnsembleAxisStringBuilder_4.Append(" RANGE ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_2));
            ezEnsembleAxisStringBuilder_4.Append(", ");
            ezEnsembleAxisStringBuilder_4.Append(this.ToString(ezEnsembleAxis_3));
            if ((executeInBgThread == false)) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
                return;
            }
            System.Threading.ThreadStart ezEnsembleAxisThreadStart_5 = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, ezEnsembleAxisStringBuilder_4.ToString());
            };
            InternalUtilities.ExecuteAsynch(ezEnsembleAxisThreadStart_5);
        }
    }
}
