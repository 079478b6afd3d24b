/*
 * Builds PSO command text for a controller and sends each command, one per call, through
 * Controller.Commands.ExecuteInternal on this category's TaskNumber. Every public method takes the
 * same path. It resolves the axis to a number, either as given or by name through
 * Controller.Information.Axes, then appends the keyword, "@" with the axis number, and the
 * arguments formatted by the ToString overloads. Finally it runs the text on the calling thread or
 * wraps it in a ThreadStart handed to InternalUtilities.ExecuteAsynch. Each command has an
 * int-axis and a string-axis overload that differ only in that lookup. The methods use only locals
 * plus the inherited Controller and TaskNumber, so this class imposes no call order.
 */
using Garvaren.Ensemble.Commands;
namespace Garvaren.Ensemble.LabVIEW.Commands
{
    using Garvaren.Common.Collections;
    using Garvaren.Ensemble.Information;
    using System;
    using System.Text;
    
    /// <summary>
    /// Command category for the PSO family. Controller, TaskNumber and the ToString formatting
    /// overloads that every method uses are not declared here.
    /// </summary>
    public class PSOCommands : CommandCategory {
        /// <summary>
        /// Internal, so only code in the same assembly can create the category. The controller,
        /// task number and axis enumerator go straight to the CommandCategory constructor, and this
        /// class stores nothing else.
        /// </summary>
        internal PSOCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : 
                base(controller, taskNumber, axisEnumerator) {
        }
        public int Status(bool executeInBgThread, int Axis) {
            int axisNumber = Axis;
            // Both statements go into one string separated by "\n", so they reach ExecuteInternal
            // in a single call and the assignment refers to the RET declared just before it.
            StringBuilder commandText = new StringBuilder();
            commandText.Append("DIM ");
            commandText.Append("RET");
            commandText.Append(" As INTEGER\n");
            commandText.Append("RET");
            commandText.Append(" = PSOSTATUS (");
            // The "@" prefix marks the number that follows as an axis number in the command text;
            // every method in this class writes the axis this way.
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(")");
            // With executeInBgThread false, the call does not return until ExecuteInternal has
            // returned its object.
            if (!executeInBgThread) {
                object result = this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                // This is an unboxing cast. It succeeds only when result is a boxed int; a null
                // result throws NullReferenceException and any other boxed type throws
                // InvalidCastException.
                return (int)result;
            }
            // The anonymous method captures commandText itself, not a copy of its text. Nothing is
            // appended after this point, so the ToString call inside the delegate yields the same
            // command built above.
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            // Only the delegate is handed over; this method neither waits for it nor reads
            // anything it produces.
            InternalUtilities.ExecuteAsynch(callback);
            return 0;
        }
        /// <summary>
        /// Status query for an axis given by name. The name is turned into the axis number first,
        /// and the program text, foreground cast and background return of 0 then match the int
        /// overload. The lookup runs on the calling thread before any text is built, even when
        /// executeInBgThread is true. Whatever the indexer does with an unknown name therefore
        /// happens to the caller, not inside the background delegate.
        /// </summary>
        public int Status(bool executeInBgThread, string Axis) {
            // The cast picks the string-keyed indexer of the Axes collection, and only the Number
            // of the AxisInfo it returns is used from here on.
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("DIM ");
            commandText.Append("RET");
            commandText.Append(" As INTEGER\n");
            commandText.Append("RET");
            commandText.Append(" = PSOSTATUS (");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(")");
            // From here on the body is the same as the int overload, because both share the axis
            // number resolved above.
            if (!executeInBgThread) {
                object result = this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return (int)result;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
            return 0;
        }
        public void Array(bool executeInBgThread, int Axis, int StartIndex, int NumberOfElements) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOARRAY ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(", ");
            commandText.Append(this.ToString(StartIndex));
            commandText.Append(", ");
            commandText.Append(this.ToString(NumberOfElements));
            // The synchronous branch returns as soon as ExecuteInternal does, and the object that
            // call returns is not used.
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            // The background branch is reached only when executeInBgThread is true; the command
            // text is already complete at this point.
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void Array(bool executeInBgThread, string Axis, int StartIndex, int NumberOfElements) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOARRAY ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(", ");
            commandText.Append(this.ToString(StartIndex));
            commandText.Append(", ");
            commandText.Append(this.ToString(NumberOfElements));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void ArrayFifoSelectDistance(bool executeInBgThread, int Axis, int StartIndex, int NumberOfElements) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOARRAY ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(", ");
            commandText.Append(this.ToString(StartIndex));
            commandText.Append(", ");
            commandText.Append(this.ToString(NumberOfElements));
            // The leading comma and space keep the selector separated from the element count in
            // the same way the numeric fields are separated from each other.
            commandText.Append(", DISTANCE");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of ArrayFifoSelectDistance. The axis number comes from the Axes
        /// lookup, and the text still ends with ", DISTANCE" after the start index and element
        /// count.
        /// </summary>
        public void ArrayFifoSelectDistance(bool executeInBgThread, string Axis, int StartIndex, int NumberOfElements) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOARRAY ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(", ");
            commandText.Append(this.ToString(StartIndex));
            commandText.Append(", ");
            commandText.Append(this.ToString(NumberOfElements));
            commandText.Append(", DISTANCE");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void ArrayFifoSelectLaser(bool executeInBgThread, int Axis, int StartIndex, int NumberOfElements) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOARRAY ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(", ");
            commandText.Append(this.ToString(StartIndex));
            commandText.Append(", ");
            commandText.Append(this.ToString(NumberOfElements));
            commandText.Append(", LASER");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of ArrayFifoSelectLaser. The lookup of the axis name runs before the
        /// text is built, so it also runs on the calling thread when the send itself is moved to
        /// the background.
        /// </summary>
        public void ArrayFifoSelectLaser(bool executeInBgThread, string Axis, int StartIndex, int NumberOfElements) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOARRAY ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(", ");
            commandText.Append(this.ToString(StartIndex));
            commandText.Append(", ");
            commandText.Append(this.ToString(NumberOfElements));
            commandText.Append(", LASER");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void ArrayFifoSelectWindow1(bool executeInBgThread, int Axis, int StartIndex, int NumberOfElements) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOARRAY ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(", ");
            commandText.Append(this.ToString(StartIndex));
            commandText.Append(", ");
            commandText.Append(this.ToString(NumberOfElements));
            commandText.Append(", WIN1");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of ArrayFifoSelectWindow1. It produces the same four-field PSOARRAY
        /// text ending in ", WIN1" once the name has been resolved to an axis number.
        /// </summary>
        public void ArrayFifoSelectWindow1(bool executeInBgThread, string Axis, int StartIndex, int NumberOfElements) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOARRAY ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(", ");
            commandText.Append(this.ToString(StartIndex));
            commandText.Append(", ");
            commandText.Append(this.ToString(NumberOfElements));
            commandText.Append(", WIN1");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void ArrayFifoSelectWindow2(bool executeInBgThread, int Axis, int StartIndex, int NumberOfElements) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOARRAY ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(", ");
            commandText.Append(this.ToString(StartIndex));
            commandText.Append(", ");
            commandText.Append(this.ToString(NumberOfElements));
            commandText.Append(", WIN2");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of ArrayFifoSelectWindow2. It differs from the int version only in
        /// taking the axis number from the Axes collection by name.
        /// </summary>
        public void ArrayFifoSelectWindow2(bool executeInBgThread, string Axis, int StartIndex, int NumberOfElements) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOARRAY ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(", ");
            commandText.Append(this.ToString(StartIndex));
            commandText.Append(", ");
            commandText.Append(this.ToString(NumberOfElements));
            commandText.Append(", WIN2");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void Control(bool executeInBgThread, int Axis, PsoMode Mode) {
            int axisNumber = Axis;
            PsoMode mode = Mode;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOCONTROL ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            // The mode text comes from the PsoMode overload of ToString, not from the enum's own
            // ToString, because this.ToString is called with the value as an argument.
            commandText.Append(this.ToString(mode));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void Control(bool executeInBgThread, string Axis, PsoMode Mode) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            PsoMode mode = Mode;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOCONTROL ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(mode));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void DistanceArray(bool executeInBgThread, int Axis) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSODISTANCE ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            // A separate space is appended before the ARRAY keyword because the axis number ends
            // without one.
            commandText.Append(" ");
            commandText.Append("ARRAY");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void DistanceArray(bool executeInBgThread, string Axis) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSODISTANCE ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append("ARRAY");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void DistanceFixed(bool executeInBgThread, int Axis, double FireDistance) {
            int axisNumber = Axis;
            double fireDistance = FireDistance;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSODISTANCE ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            // "FIXED " carries its own trailing space, so the distance follows it directly.
            commandText.Append("FIXED ");
            commandText.Append(this.ToString(fireDistance));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of DistanceFixed. The axis name is resolved first, then the double
        /// is formatted and appended after "FIXED " exactly as in the int version.
        /// </summary>
        public void DistanceFixed(bool executeInBgThread, string Axis, double FireDistance) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            double fireDistance = FireDistance;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSODISTANCE ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append("FIXED ");
            commandText.Append(this.ToString(fireDistance));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputPulse(bool executeInBgThread, int Axis) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            // The keyword text starts with a space because nothing separates it from the axis
            // number otherwise; all the PSOOUTPUT suffixes below follow this rule.
            commandText.Append(" PULSE");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of OutputPulse. The PULSE keyword is unchanged, and only the axis
        /// number comes from the Axes lookup.
        /// </summary>
        public void OutputPulse(bool executeInBgThread, string Axis) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputPulseBitMask(bool executeInBgThread, int Axis) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE BIT MASK");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of OutputPulseBitMask. It sends the same fixed suffix after
        /// resolving the axis name.
        /// </summary>
        public void OutputPulseBitMask(bool executeInBgThread, string Axis) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE BIT MASK");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputToggle(bool executeInBgThread, int Axis) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" TOGGLE");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of OutputToggle. The TOGGLE text is the same, and the axis number is
        /// found by name first.
        /// </summary>
        public void OutputToggle(bool executeInBgThread, string Axis) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" TOGGLE");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputWindow(bool executeInBgThread, int Axis) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" WINDOW");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of OutputWindow. It builds the same WINDOW text once the name has
        /// been resolved.
        /// </summary>
        public void OutputWindow(bool executeInBgThread, string Axis) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" WINDOW");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputPulseWindowMask(bool executeInBgThread, int Axis) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE WINDOW MASK");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of OutputPulseWindowMask. The axis number is looked up by name, and
        /// the fixed suffix is unchanged.
        /// </summary>
        public void OutputPulseWindowMask(bool executeInBgThread, string Axis) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE WINDOW MASK");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputPulseWindowMaskHard(bool executeInBgThread, int Axis) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE WINDOW MASK");
            // The leading space separates HARD from MASK, because the mask text above ends without
            // one.
            commandText.Append(" HARD");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of OutputPulseWindowMaskHard. It produces the same mask text
        /// followed by " HARD" for the axis found by name.
        /// </summary>
        public void OutputPulseWindowMaskHard(bool executeInBgThread, string Axis) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE WINDOW MASK");
            commandText.Append(" HARD");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputPulseWindowMaskEdgeMode(bool executeInBgThread, int Axis, int EdgeMode) {
            int axisNumber = Axis;
            int edgeMode = EdgeMode;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE WINDOW MASK");
            // " EDGE " has spaces on both sides: one to separate it from MASK and one before the
            // number that follows.
            commandText.Append(" EDGE ");
            commandText.Append(this.ToString(edgeMode));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of OutputPulseWindowMaskEdgeMode. After the Axes lookup it appends
        /// the same EDGE clause with the given integer.
        /// </summary>
        public void OutputPulseWindowMaskEdgeMode(bool executeInBgThread, string Axis, int EdgeMode) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int edgeMode = EdgeMode;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE WINDOW MASK");
            commandText.Append(" EDGE ");
            commandText.Append(this.ToString(edgeMode));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputPulseWindowBitMask(bool executeInBgThread, int Axis) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE WINDOW BIT MASK");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of OutputPulseWindowBitMask. It builds the same fixed suffix after
        /// resolving the axis name.
        /// </summary>
        public void OutputPulseWindowBitMask(bool executeInBgThread, string Axis) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE WINDOW BIT MASK");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputPulseWindowBitMaskEdgeMode(bool executeInBgThread, int Axis, int EdgeMode) {
            int axisNumber = Axis;
            int edgeMode = EdgeMode;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE WINDOW BIT MASK");
            commandText.Append(" EDGE ");
            commandText.Append(this.ToString(edgeMode));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of OutputPulseWindowBitMaskEdgeMode. The axis number is resolved by
        /// name, and the EDGE value is appended unchanged.
        /// </summary>
        public void OutputPulseWindowBitMaskEdgeMode(bool executeInBgThread, string Axis, int EdgeMode) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int edgeMode = EdgeMode;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE WINDOW BIT MASK");
            commandText.Append(" EDGE ");
            commandText.Append(this.ToString(edgeMode));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputControl(bool executeInBgThread, int Axis, int Mode) {
            int axisNumber = Axis;
            int mode = Mode;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            // " CONTROL " is padded on both sides so that the mode number is separated from the
            // keyword.
            commandText.Append(" CONTROL ");
            commandText.Append(this.ToString(mode));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of OutputControl. After the Axes lookup it builds the same CONTROL
        /// text with the given integer mode.
        /// </summary>
        public void OutputControl(bool executeInBgThread, string Axis, int Mode) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int mode = Mode;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" CONTROL ");
            commandText.Append(this.ToString(mode));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputBitMap(bool executeInBgThread, int Axis) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" BIT MAP");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputBitMap(bool executeInBgThread, string Axis) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" BIT MAP");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputBitMap(bool executeInBgThread, int Axis, int Mode) {
            int axisNumber = Axis;
            int mode = Mode;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" BIT MAP");
            commandText.Append(" ");
            commandText.Append(this.ToString(mode));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of OutputBitMap with a mode. The axis is resolved by name, and the
        /// integer mode is appended after " BIT MAP ".
        /// </summary>
        public void OutputBitMap(bool executeInBgThread, string Axis, int Mode) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int mode = Mode;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" BIT MAP");
            commandText.Append(" ");
            commandText.Append(this.ToString(mode));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void OutputPulseExtSync(bool executeInBgThread, int Axis) {
            int axisNumber = Axis;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE EXTSYNC");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of OutputPulseExtSync. The PULSE EXTSYNC text is the same, and only
        /// the axis number comes from the lookup.
        /// </summary>
        public void OutputPulseExtSync(bool executeInBgThread, string Axis) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOOUTPUT ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" PULSE EXTSYNC");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void Pulse(bool executeInBgThread, int Axis, double TotalTime, double OnTime) {
            int axisNumber = Axis;
            double totalTime = TotalTime;
            double onTime = OnTime;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOPULSE ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            // " TIME " is padded on both sides, and the two times after it are separated by a
            // comma and a space.
            commandText.Append(" TIME ");
            commandText.Append(this.ToString(totalTime));
            commandText.Append(", ");
            commandText.Append(this.ToString(onTime));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of Pulse. Both times are formatted and sent exactly as in the int
        /// version once the axis name is resolved.
        /// </summary>
        public void Pulse(bool executeInBgThread, string Axis, double TotalTime, double OnTime) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            double totalTime = TotalTime;
            double onTime = OnTime;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOPULSE ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" TIME ");
            commandText.Append(this.ToString(totalTime));
            commandText.Append(", ");
            commandText.Append(this.ToString(onTime));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void PulseCyclesOrDelayCyclesOnly(bool executeInBgThread, int Axis, double TotalTime, double OnTime, double NumCycles) {
            int axisNumber = Axis;
            double totalTime = TotalTime;
            double onTime = OnTime;
            double numCycles = NumCycles;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOPULSE ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" TIME ");
            commandText.Append(this.ToString(totalTime));
            commandText.Append(", ");
            commandText.Append(this.ToString(onTime));
            // CYCLES follows the on-time directly, after a space, not a comma.
            commandText.Append(" CYCLES ");
            commandText.Append(this.ToString(numCycles));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of PulseCyclesOrDelayCyclesOnly. It builds the same TIME and CYCLES
        /// clauses for the axis found by name.
        /// </summary>
        public void PulseCyclesOrDelayCyclesOnly(bool executeInBgThread, string Axis, double TotalTime, double OnTime, double NumCycles) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            double totalTime = TotalTime;
            double onTime = OnTime;
            double numCycles = NumCycles;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOPULSE ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" TIME ");
            commandText.Append(this.ToString(totalTime));
            commandText.Append(", ");
            commandText.Append(this.ToString(onTime));
            commandText.Append(" CYCLES ");
            commandText.Append(this.ToString(numCycles));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void PulseCyclesOrDelayDelayOnly(bool executeInBgThread, int Axis, double TotalTime, double OnTime, double DelayTime) {
            int axisNumber = Axis;
            double totalTime = TotalTime;
            double onTime = OnTime;
            double delayTime = DelayTime;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOPULSE ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" TIME ");
            commandText.Append(this.ToString(totalTime));
            commandText.Append(", ");
            commandText.Append(this.ToString(onTime));
            commandText.Append(" DELAY ");
            commandText.Append(this.ToString(delayTime));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of PulseCyclesOrDelayDelayOnly. After resolving the axis name it
        /// appends the same TIME and DELAY clauses.
        /// </summary>
        public void PulseCyclesOrDelayDelayOnly(bool executeInBgThread, string Axis, double TotalTime, double OnTime, double DelayTime) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            double totalTime = TotalTime;
            double onTime = OnTime;
            double delayTime = DelayTime;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOPULSE ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" TIME ");
            commandText.Append(this.ToString(totalTime));
            commandText.Append(", ");
            commandText.Append(this.ToString(onTime));
            commandText.Append(" DELAY ");
            commandText.Append(this.ToString(delayTime));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void PulseCyclesOrDelayCyclesAndDelay(bool executeInBgThread, int Axis, double TotalTime, double OnTime, double NumCycles, double DelayTime) {
            int axisNumber = Axis;
            double totalTime = TotalTime;
            double onTime = OnTime;
            double numCycles = NumCycles;
            double delayTime = DelayTime;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOPULSE ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" TIME ");
            commandText.Append(this.ToString(totalTime));
            commandText.Append(", ");
            commandText.Append(this.ToString(onTime));
            commandText.Append(" CYCLES ");
            commandText.Append(this.ToString(numCycles));
            commandText.Append(" DELAY ");
            commandText.Append(this.ToString(delayTime));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of PulseCyclesOrDelayCyclesAndDelay. It keeps the same TIME, CYCLES,
        /// DELAY order for the axis found by name.
        /// </summary>
        public void PulseCyclesOrDelayCyclesAndDelay(bool executeInBgThread, string Axis, double TotalTime, double OnTime, double NumCycles, double DelayTime) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            double totalTime = TotalTime;
            double onTime = OnTime;
            double numCycles = NumCycles;
            double delayTime = DelayTime;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOPULSE ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" TIME ");
            commandText.Append(this.ToString(totalTime));
            commandText.Append(", ");
            commandText.Append(this.ToString(onTime));
            commandText.Append(" CYCLES ");
            commandText.Append(this.ToString(numCycles));
            commandText.Append(" DELAY ");
            commandText.Append(this.ToString(delayTime));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void TrackInput(bool executeInBgThread, int Axis, int Source1) {
            int axisNumber = Axis;
            int source1 = Source1;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" INPUT ");
            commandText.Append(this.ToString(source1));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void TrackInput(bool executeInBgThread, string Axis, int Source1) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int source1 = Source1;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" INPUT ");
            commandText.Append(this.ToString(source1));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void TrackInput(bool executeInBgThread, int Axis, int Source1, int Source2) {
            int axisNumber = Axis;
            int source1 = Source1;
            int source2 = Source2;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" INPUT ");
            commandText.Append(this.ToString(source1));
            commandText.Append(", ");
            commandText.Append(this.ToString(source2));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of TrackInput with two sources. The comma-separated list is built
        /// the same way after the Axes lookup.
        /// </summary>
        public void TrackInput(bool executeInBgThread, string Axis, int Source1, int Source2) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int source1 = Source1;
            int source2 = Source2;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" INPUT ");
            commandText.Append(this.ToString(source1));
            commandText.Append(", ");
            commandText.Append(this.ToString(source2));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void TrackInput(bool executeInBgThread, int Axis, int Source1, int Source2, int Source3) {
            int axisNumber = Axis;
            int source1 = Source1;
            int source2 = Source2;
            int source3 = Source3;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" INPUT ");
            commandText.Append(this.ToString(source1));
            commandText.Append(", ");
            commandText.Append(this.ToString(source2));
            commandText.Append(", ");
            commandText.Append(this.ToString(source3));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of TrackInput with three sources. After resolving the axis name it
        /// sends the same three-item list.
        /// </summary>
        public void TrackInput(bool executeInBgThread, string Axis, int Source1, int Source2, int Source3) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int source1 = Source1;
            int source2 = Source2;
            int source3 = Source3;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" INPUT ");
            commandText.Append(this.ToString(source1));
            commandText.Append(", ");
            commandText.Append(this.ToString(source2));
            commandText.Append(", ");
            commandText.Append(this.ToString(source3));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void TrackReset(bool executeInBgThread, int Axis, int RBitMask) {
            int axisNumber = Axis;
            int rBitMask = RBitMask;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" RESET ");
            commandText.Append(this.ToString(rBitMask));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of TrackReset. After resolving the axis name it appends the same
        /// RESET mask text.
        /// </summary>
        public void TrackReset(bool executeInBgThread, string Axis, int RBitMask) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int rBitMask = RBitMask;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" RESET ");
            commandText.Append(this.ToString(rBitMask));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void TrackScale(bool executeInBgThread, int Axis, int PreScale1) {
            int axisNumber = Axis;
            int preScale1 = PreScale1;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" SCALE ");
            commandText.Append(this.ToString(preScale1));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void TrackScale(bool executeInBgThread, string Axis, int PreScale1) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int preScale1 = PreScale1;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" SCALE ");
            commandText.Append(this.ToString(preScale1));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void TrackScale(bool executeInBgThread, int Axis, int PreScale1, int PreScale2) {
            int axisNumber = Axis;
            int preScale1 = PreScale1;
            int preScale2 = PreScale2;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" SCALE ");
            commandText.Append(this.ToString(preScale1));
            commandText.Append(", ");
            commandText.Append(this.ToString(preScale2));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of TrackScale with two prescales. The same comma-separated pair
        /// follows SCALE after the lookup.
        /// </summary>
        public void TrackScale(bool executeInBgThread, string Axis, int PreScale1, int PreScale2) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int preScale1 = PreScale1;
            int preScale2 = PreScale2;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" SCALE ");
            commandText.Append(this.ToString(preScale1));
            commandText.Append(", ");
            commandText.Append(this.ToString(preScale2));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void TrackScale(bool executeInBgThread, int Axis, int PreScale1, int PreScale2, int PreScale3) {
            int axisNumber = Axis;
            int preScale1 = PreScale1;
            int preScale2 = PreScale2;
            int preScale3 = PreScale3;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" SCALE ");
            commandText.Append(this.ToString(preScale1));
            commandText.Append(", ");
            commandText.Append(this.ToString(preScale2));
            commandText.Append(", ");
            commandText.Append(this.ToString(preScale3));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of TrackScale with three prescales. After resolving the axis name it
        /// builds the same three-value list.
        /// </summary>
        public void TrackScale(bool executeInBgThread, string Axis, int PreScale1, int PreScale2, int PreScale3) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int preScale1 = PreScale1;
            int preScale2 = PreScale2;
            int preScale3 = PreScale3;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" SCALE ");
            commandText.Append(this.ToString(preScale1));
            commandText.Append(", ");
            commandText.Append(this.ToString(preScale2));
            commandText.Append(", ");
            commandText.Append(this.ToString(preScale3));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void TrackDirection(bool executeInBgThread, int Axis, int DBitMask) {
            int axisNumber = Axis;
            int dBitMask = DBitMask;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" DIRECTION ");
            commandText.Append(this.ToString(dBitMask));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of TrackDirection. It appends the same DIRECTION mask once the axis
        /// number is known.
        /// </summary>
        public void TrackDirection(bool executeInBgThread, string Axis, int DBitMask) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int dBitMask = DBitMask;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOTRACK ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" DIRECTION ");
            commandText.Append(this.ToString(dBitMask));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void WindowOn(bool executeInBgThread, int Axis, int WindowNumber) {
            int axisNumber = Axis;
            int windowNumber = WindowNumber;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            // This space is what keeps the axis and window numbers apart in the text; without it
            // axis 1 and window 2 would run together as "@12".
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" ON");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void WindowOn(bool executeInBgThread, string Axis, int WindowNumber) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int windowNumber = WindowNumber;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" ON");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void WindowOnInvert(bool executeInBgThread, int Axis, int WindowNumber) {
            int axisNumber = Axis;
            int windowNumber = WindowNumber;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" ON");
            commandText.Append(" INVERT");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of WindowOnInvert. After resolving the axis name it sends the ON
        /// text followed by " INVERT".
        /// </summary>
        public void WindowOnInvert(bool executeInBgThread, string Axis, int WindowNumber) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int windowNumber = WindowNumber;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" ON");
            commandText.Append(" INVERT");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void WindowOff(bool executeInBgThread, int Axis, int WindowNumber) {
            int axisNumber = Axis;
            int windowNumber = WindowNumber;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" OFF");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of WindowOff. The OFF text is built for the axis number found by
        /// name.
        /// </summary>
        public void WindowOff(bool executeInBgThread, string Axis, int WindowNumber) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int windowNumber = WindowNumber;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" OFF");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void WindowInput(bool executeInBgThread, int Axis, int WindowNumber, int Source) {
            int axisNumber = Axis;
            int windowNumber = WindowNumber;
            int source = Source;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" INPUT ");
            commandText.Append(this.ToString(source));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of WindowInput. It appends the same INPUT source after the window
        /// number once the axis is resolved.
        /// </summary>
        public void WindowInput(bool executeInBgThread, string Axis, int WindowNumber, int Source) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int windowNumber = WindowNumber;
            int source = Source;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" INPUT ");
            commandText.Append(this.ToString(source));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void WindowInputInvert(bool executeInBgThread, int Axis, int WindowNumber, int Source) {
            int axisNumber = Axis;
            int windowNumber = WindowNumber;
            int source = Source;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" INPUT ");
            commandText.Append(this.ToString(source));
            commandText.Append(" INVERT");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of WindowInputInvert. It builds the same INPUT source INVERT
        /// sequence for the axis found by name.
        /// </summary>
        public void WindowInputInvert(bool executeInBgThread, string Axis, int WindowNumber, int Source) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int windowNumber = WindowNumber;
            int source = Source;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" INPUT ");
            commandText.Append(this.ToString(source));
            commandText.Append(" INVERT");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void WindowReset(bool executeInBgThread, int Axis, int WindowNumber, int BitMask) {
            int axisNumber = Axis;
            int windowNumber = WindowNumber;
            int bitMask = BitMask;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" RESET ");
            commandText.Append(this.ToString(bitMask));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of WindowReset. After resolving the axis name it appends the same
        /// RESET mask.
        /// </summary>
        public void WindowReset(bool executeInBgThread, string Axis, int WindowNumber, int BitMask) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int windowNumber = WindowNumber;
            int bitMask = BitMask;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" RESET ");
            commandText.Append(this.ToString(bitMask));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void WindowLoad(bool executeInBgThread, int Axis, int WindowNumber, int Value) {
            int axisNumber = Axis;
            int windowNumber = WindowNumber;
            int value = Value;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" LOAD ");
            commandText.Append(this.ToString(value));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of WindowLoad. It sends the same LOAD text for the axis number found
        /// by name.
        /// </summary>
        public void WindowLoad(bool executeInBgThread, string Axis, int WindowNumber, int Value) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int windowNumber = WindowNumber;
            int value = Value;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" LOAD ");
            commandText.Append(this.ToString(value));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void WindowRangeArray(bool executeInBgThread, int Axis, int WindowNumber) {
            int axisNumber = Axis;
            int windowNumber = WindowNumber;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" RANGE ARRAY");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of WindowRangeArray. It builds the fixed RANGE ARRAY text after the
        /// Axes lookup.
        /// </summary>
        public void WindowRangeArray(bool executeInBgThread, string Axis, int WindowNumber) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int windowNumber = WindowNumber;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" RANGE ARRAY");
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void WindowRangeArrayEdge(bool executeInBgThread, int Axis, int WindowNumber, double EdgeCode) {
            int axisNumber = Axis;
            int windowNumber = WindowNumber;
            double edgeCode = EdgeCode;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" RANGE ARRAY");
            commandText.Append(" EDGE ");
            commandText.Append(this.ToString(edgeCode));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of WindowRangeArrayEdge. After resolving the axis name it appends
        /// the same EDGE clause with the double code.
        /// </summary>
        public void WindowRangeArrayEdge(bool executeInBgThread, string Axis, int WindowNumber, double EdgeCode) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int windowNumber = WindowNumber;
            double edgeCode = EdgeCode;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" RANGE ARRAY");
            commandText.Append(" EDGE ");
            commandText.Append(this.ToString(edgeCode));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        public void WindowRange(bool executeInBgThread, int Axis, int WindowNumber, double LowValue, double HighValue) {
            int axisNumber = Axis;
            int windowNumber = WindowNumber;
            double lowValue = LowValue;
            double highValue = HighValue;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            // " RANGE " is followed directly by the low bound, and the high bound follows after a
            // comma and a space, so the parameter order is the order in the text.
            commandText.Append(" RANGE ");
            commandText.Append(this.ToString(lowValue));
            commandText.Append(", ");
            commandText.Append(this.ToString(highValue));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
        /// <summary>
        /// Name-based overload of WindowRange. It sends the low and high bounds in the same order
        /// once the axis name is resolved, and in background mode only the send is deferred.
        /// </summary>
        public void WindowRange(bool executeInBgThread, string Axis, int WindowNumber, double LowValue, double HighValue) {
            int axisNumber = ((INamedConstantCollection<AxisInfo, string>)this.Controller.Information.Axes)[Axis].Number;
            int windowNumber = WindowNumber;
            double lowValue = LowValue;
            double highValue = HighValue;
            StringBuilder commandText = new StringBuilder();
            commandText.Append("PSOWINDOW ");
            commandText.Append("@");
            commandText.Append(this.ToString(axisNumber));
            commandText.Append(" ");
            commandText.Append(this.ToString(windowNumber));
            commandText.Append(" RANGE ");
            commandText.Append(this.ToString(lowValue));
            commandText.Append(", ");
            commandText.Append(this.ToString(highValue));
            if (!executeInBgThread) {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
                return;
            }
            System.Threading.ThreadStart callback = delegate {
                this.Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
            };
            InternalUtilities.ExecuteAsynch(callback);
        }
    }
}
