using System;
using System.Linq;
using System.Text;
using Garvaren.Common;
using Garvaren.A3200;
using Garvaren.A3200.Commands;
using Garvaren.A3200.Information;

namespace Garvaren.A3200.LabVIEW.Commands
{
    /// <summary>
    /// Groups the I/O commands; each builds one command line as text and runs it on TaskNumber
    /// through Controller.Commands.ExecuteInternal, either on the caller's thread or handed to
    /// InternalUtilities.ExecuteAsynch.
    /// </summary>
    public class IOCommands : CommandCategory
    {
		internal IOCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
		{ }

		/// <summary>
		/// Gets the current value of the analog input.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="Channel">Analog Input Channel Number.</param>
		/// <param name="Axis">Analog input channel group where this analog input is located.</param>
		/// <returns>Returns the current value of the $AI input system variable.</returns>
		public double AnalogInput(bool executeInBgThread, int Channel, int Axis)
        {
            // Axis is an index into the controller's axis table, so an index outside that table
            // fails here, before any command is built or sent.
            string axisString = Controller.Information.Axes[Axis].Name;
            StringBuilder commandString = new StringBuilder();
			
			commandString.Append(Global.ImmediateCommandsReturnVariableName);
			commandString.Append(" = $AI[");
			// The channel number goes through the float overload of ToString, so channel 3 becomes
			// whatever that overload writes for 3.0f; integers above 16777216 cannot all be held
			// exactly in a float.
			commandString.Append(ToString((float)Channel));
			commandString.Append("].");
			// With channel 2 on an axis named X the finished text is "RET = $AI[" followed by the
			// formatted 2, then "].X".
			commandString.Append(ToString(axisString));

            if (!executeInBgThread)
            {
                // The command assigns the reading to RET, which is what ExecuteInternal hands
                // back; the cast to Double throws InvalidCastException if the boxed result is any
                // other type.
                return (Double)Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString());
            }

            // In the background path the result of the command never reaches the caller, so 0 is
            // returned; a caller cannot tell that 0 from a real reading, and any error raised by
            // the command is not thrown here.
            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString()));
            return 0;
        }

		/// <summary>
		/// Gets the current value of the analog input.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="Channel">Analog Input Channel Number.</param>
		/// <param name="Axis">Analog input channel group where this analog input is located.</param>
		/// <returns>Returns the current value of the $AI input system variable.</returns>
		public double AnalogInput(bool executeInBgThread, int Channel, String Axis)
        {
            // The name is used as given, with no lookup against the controller's axes, so an
            // unknown name is only caught when the controller runs the command.
            string axisString = Axis;
            StringBuilder commandString = new StringBuilder();
			
			commandString.Append(Global.ImmediateCommandsReturnVariableName);
			commandString.Append(" = $AI[");
			commandString.Append(ToString((float)Channel));
			commandString.Append("].");
			commandString.Append(ToString(axisString));

            if (!executeInBgThread)
            {
                return (Double)Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString());
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString()));
            return 0;
        }

		/// <summary>
		/// Sets the current value of the analog output.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="Channel">Analog Output Channel Number.</param>
		/// <param name="Axis">Analog output channel group where this analog output is located.</param>
		/// <param name="Value">Analog output value to set. (range: -10 to 10)</param>
		public void AnalogOutput(bool executeInBgThread, int Channel, int Axis, double Value)
        {
            // The axis index is resolved to its name before anything is sent, so a bad index
            // throws and no output changes.
            string axisString = Controller.Information.Axes[Axis].Name;
            StringBuilder commandString = new StringBuilder();
			
			commandString.Append("$AO[");
			commandString.Append(ToString((float)Channel));
			commandString.Append("].");
			commandString.Append(ToString(axisString));
			commandString.Append(" = ");
			// Value is written without any range check; the -10 to 10 range in the summary is left
			// for the controller to enforce.
			commandString.Append(ToString(Value));

            if (!executeInBgThread)
            {
                // The synchronous path waits for the controller to run the assignment, so the
                // output has been written when this returns.
                Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString());
				return;
            }

            // commandString is filled completely before this point and not touched again, so the
            // background lambda always sends the finished text.
            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString()));
        }

		/// <summary>
		/// Sets the current value of the analog output.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="Channel">Analog Output Channel Number.</param>
		/// <param name="Axis">Analog output channel group where this analog output is located.</param>
		/// <param name="Value">Analog output value to set. (range: -10 to 10)</param>
		public void AnalogOutput(bool executeInBgThread, int Channel, String Axis, double Value)
        {
            // The name is passed through unchecked; a mistyped name is reported by the controller,
            // not by this method.
            string axisString = Axis;
            StringBuilder commandString = new StringBuilder();
			
			commandString.Append("$AO[");
			commandString.Append(ToString((float)Channel));
			commandString.Append("].");
			commandString.Append(ToString(axisString));
			commandString.Append(" = ");
			commandString.Append(ToString(Value));

            if (!executeInBgThread)
            {
                Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString());
				return;
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString()));
        }

		/// <summary>
		/// Gets the current digital input word value.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="Word">Digital Input word.</param>
		/// <param name="Axis">Word Parent.</param>
		/// <returns>Returns the current value of the $WI input system variable.</returns>
		public int DigitalInput(bool executeInBgThread, int Word, int Axis)
        {
            string axisString = Controller.Information.Axes[Axis].Name;
            StringBuilder commandString = new StringBuilder();
			
			commandString.Append(Global.ImmediateCommandsReturnVariableName);
			commandString.Append(" = $WI[");
			commandString.Append(ToString((float)Word));
			commandString.Append("].");
			commandString.Append(ToString(axisString));

            if (!executeInBgThread)
            {
                // The cast to Int32 throws if the value coming back is boxed as another type, a
                // double for example, since unboxing needs the exact type.
                return (Int32)Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString());
            }

            // Background reads give back 0 straight away, so use the synchronous path whenever the
            // word value is actually needed.
            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString()));
            return 0;
        }

		/// <summary>
		/// Gets the current digital input word value.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="Word">Digital Input word.</param>
		/// <param name="Axis">Word Parent.</param>
		/// <returns>Returns the current value of the $WI input system variable.</returns>
		public int DigitalInput(bool executeInBgThread, int Word, String Axis)
        {
            // The name is sent as given, without being checked against the controller's axes.
            string axisString = Axis;
            StringBuilder commandString = new StringBuilder();
			
			commandString.Append(Global.ImmediateCommandsReturnVariableName);
			commandString.Append(" = $WI[");
			commandString.Append(ToString((float)Word));
			commandString.Append("].");
			commandString.Append(ToString(axisString));

            if (!executeInBgThread)
            {
                return (Int32)Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString());
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString()));
            return 0;
        }

		/// <summary>
		/// Sets the digital output word register.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="Word">Digital output word.</param>
		/// <param name="Axis">Word Parent.</param>
		/// <param name="Value">Word value to set.</param>
		public void DigitalOutput(bool executeInBgThread, int Word, int Axis, int Value)
        {
            string axisString = Controller.Information.Axes[Axis].Name;
            StringBuilder commandString = new StringBuilder();
			
			commandString.Append("$WO[");
			commandString.Append(ToString((float)Word));
			commandString.Append("].");
			commandString.Append(ToString(axisString));
			commandString.Append(" = ");
			// The word value goes through the float overload, so values whose magnitude is above
			// 16777216 may be rounded before they are sent.
			commandString.Append(ToString((float)Value));

            if (!executeInBgThread)
            {
                Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString());
				return;
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString()));
        }

		/// <summary>
		/// Sets the digital output word register.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="Word">Digital output word.</param>
		/// <param name="Axis">Word Parent.</param>
		/// <param name="Value">Word value to set.</param>
		public void DigitalOutput(bool executeInBgThread, int Word, String Axis, int Value)
        {
            string axisString = Axis;
            StringBuilder commandString = new StringBuilder();
			
			commandString.Append("$WO[");
			commandString.Append(ToString((float)Word));
			commandString.Append("].");
			commandString.Append(ToString(axisString));
			commandString.Append(" = ");
			// As in the index overload, the value passes through float and large words can lose
			// their low bits.
			commandString.Append(ToString((float)Value));

            if (!executeInBgThread)
            {
                Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString());
				return;
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString()));
        }

		/// <summary>
		/// Gets the current digital input bit register value.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="Bit">Digital input bit.</param>
		/// <param name="Axis">Bit Parent.</param>
		/// <returns>Returns the current value of the $DI input system variable.</returns>
		public int DigitalInputBit(bool executeInBgThread, int Bit, int Axis)
        {
            string axisString = Controller.Information.Axes[Axis].Name;
            StringBuilder commandString = new StringBuilder();
			
			commandString.Append(Global.ImmediateCommandsReturnVariableName);
			commandString.Append(" = $DI[");
			commandString.Append(ToString((float)Bit));
			commandString.Append("].");
			commandString.Append(ToString(axisString));

            if (!executeInBgThread)
            {
                // Like the word read, this relies on the bit value coming back boxed as an Int32.
                return (Int32)Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString());
            }

            // In the background the bit state is not returned; the 0 given back is not a reading.
            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString()));
            return 0;
        }

		/// <summary>
		/// Gets the current digital input bit register value.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="Bit">Digital input bit.</param>
		/// <param name="Axis">Bit Parent.</param>
		/// <returns>Returns the current value of the $DI input system variable.</returns>
		public int DigitalInputBit(bool executeInBgThread, int Bit, String Axis)
        {
            string axisString = Axis;
            StringBuilder commandString = new StringBuilder();
			
			commandString.Append(Global.ImmediateCommandsReturnVariableName);
			commandString.Append(" = $DI[");
			commandString.Append(ToString((float)Bit));
			commandString.Append("].");
			commandString.Append(ToString(axisString));

            if (!executeInBgThread)
            {
                return (Int32)Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString());
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString()));
            return 0;
        }

		/// <summary>
		/// Sets the current digital output bit register value.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="Bit">Digital output bit.</param>
		/// <param name="Axis">Bit Parent.</param>
		/// <param name="Value">Bit value to set.</param>
		public void DigitalOutputBit(bool executeInBgThread, int Bit, int Axis, int Value)
        {
            string axisString = Controller.Information.Axes[Axis].Name;
            StringBuilder commandString = new StringBuilder();
			
			commandString.Append("$DO[");
			commandString.Append(ToString((float)Bit));
			commandString.Append("].");
			commandString.Append(ToString(axisString));
			commandString.Append(" = ");
			// Value is sent as given, not limited to 0 or 1, so any other number reaches the
			// controller and it decides what to do with it.
			commandString.Append(ToString((float)Value));

            if (!executeInBgThread)
            {
                Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString());
				return;
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString()));
        }

		/// <summary>
		/// Sets the current digital output bit register value.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="Bit">Digital output bit.</param>
		/// <param name="Axis">Bit Parent.</param>
		/// <param name="Value">Bit value to set.</param>
		public void DigitalOutputBit(bool executeInBgThread, int Bit, String Axis, int Value)
        {
            string axisString = Axis;
            StringBuilder commandString = new StringBuilder();
			
			commandString.Append("$DO[");
			commandString.Append(ToString((float)Bit));
			commandString.Append("].");
			commandString.Append(ToString(axisString));
			commandString.Append(" = ");
			// As in the index overload, Value is not limited to 0 or 1 before sending.
			commandString.Append(ToString((float)Value));

            if (!executeInBgThread)
            {
                Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString());
				return;
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandString.ToString()));
        }

		/// <summary>
		/// Turn on and off the power to the motor of the selected axes. This is a safeguard against any axis from accidentally drifting. It provides the same function as a brake.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="axisIndexes">Array of Axis Indexes.</param>
		/// <param name="OnOff">MotorPowerOn – Engage the brake for the selected axes. MotorPowerOff – Release the brake for the selected axes.</param>
		public void Brake(bool executeInBgThread, Int32[] axisIndexes, OnOff OnOff)
        {
            // The enumerator turns the index array into the selected axes; "axisIndexes" is the
            // argument name reported if that fails.
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(Controller, axisIndexes, "axisIndexes");
            StringBuilder commandBuilder = new StringBuilder();

            commandBuilder.Append("BRAKE ");

            // An empty selection throws before anything is sent, so BRAKE is never issued without
            // an axis.
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }

            // Each selected axis name is written followed by one space, so axes X and Y give
            // "BRAKE X Y " before the extra space added next.
            for (int i = 0; i < axisSelectionEnumerator.Count; i++)
            {
                commandBuilder.Append(Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                commandBuilder.Append(" ");
            }
			// This extra space leaves two spaces between the last axis name and the on/off value.
			commandBuilder.Append(" ");
                
            // The OnOff value is sent as its underlying number, converted by EnumToBase, not as
            // its name.
            commandBuilder.Append(ToString(EnumToBase(OnOff)));

            if (!executeInBgThread)
            {
                Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
				return;
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString()));
        }

		/// <summary>
		/// Turn on and off the power to the motor of the selected axes. This is a safeguard against any axis from accidentally drifting. It provides the same function as a brake.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="axisIndex">Axis Index.</param>
		/// <param name="OnOff">MotorPowerOn – Engage the brake for the selected axes. MotorPowerOff – Release the brake for the selected axes.</param>
		public void Brake(bool executeInBgThread, Int32 axisIndex, OnOff OnOff)
        {
            // The single index is wrapped in a one-element array so it can reuse the same
            // enumerator as the array overload.
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(Controller, new[] { axisIndex }, "axisIndex");
            StringBuilder commandBuilder = new StringBuilder();

            commandBuilder.Append("BRAKE ");

            // Any count other than one throws, and the parameter named in the exception is
            // "AxisMask" rather than "axisIndex".
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
            }

            // With only one axis there is a single space before the value, where the multi-axis
            // overloads put two.
            commandBuilder.Append(Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
			commandBuilder.Append(" ");
            
            commandBuilder.Append(ToString(EnumToBase(OnOff)));

            if (!executeInBgThread)
            {
                Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
				return;
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString()));
        }

		/// <summary>
		/// Turn on and off the power to the motor of the selected axes. This is a safeguard against any axis from accidentally drifting. It provides the same function as a brake.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="axisNames">Array of Axis Names.</param>
		/// <param name="OnOff">MotorPowerOn – Engage the brake for the selected axes. MotorPowerOff – Release the brake for the selected axes.</param>
		public void Brake(bool executeInBgThread, String[] axisNames, OnOff OnOff)
        {
            // Names are resolved to axes by the enumerator, and "axisNames" is the argument name
            // it reports on failure.
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(Controller, axisNames, "axisNames");
            StringBuilder commandBuilder = new StringBuilder();

            commandBuilder.Append("BRAKE ");

            // An empty name array throws before any BRAKE command is sent.
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }

            for (int i = 0; i < axisSelectionEnumerator.Count; i++)
            {
                // Names are read back from the controller's axis table, not copied from the input,
                // so the command carries the controller's own spelling of each axis.
                commandBuilder.Append(Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                commandBuilder.Append(" ");
            }
			commandBuilder.Append(" ");
                
            commandBuilder.Append(ToString(EnumToBase(OnOff)));

            if (!executeInBgThread)
            {
                Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
				return;
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString()));
        }

		/// <summary>
		/// Turn on and off the power to the motor of the selected axes. This is a safeguard against any axis from accidentally drifting. It provides the same function as a brake.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="axisName">Axis Name.</param>
		/// <param name="OnOff">MotorPowerOn – Engage the brake for the selected axes. MotorPowerOff – Release the brake for the selected axes.</param>
		public void Brake(bool executeInBgThread, String axisName, OnOff OnOff)
        {
            // The one name is wrapped in an array for the shared enumerator.
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(Controller, new[] { axisName }, "axisName");
            StringBuilder commandBuilder = new StringBuilder();

            commandBuilder.Append("BRAKE ");

            // Exactly one axis has to resolve from the name; anything else throws, naming
            // "AxisMask" as the parameter.
            if (axisSelectionEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Garvaren.A3200.Properties.Resources.ExactlyOneAxisMustBeSelected);
            }

            commandBuilder.Append(Controller.Information.Axes[axisSelectionEnumerator[0]].Name);
			commandBuilder.Append(" ");
            
            commandBuilder.Append(ToString(EnumToBase(OnOff)));

            if (!executeInBgThread)
            {
                Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
				return;
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString()));
        }

		/// <summary>
		/// Turn on and off the power to the motor of the selected axes. This is a safeguard against any axis from accidentally drifting. It provides the same function as a brake.
		/// </summary>
		/// <param name="executeInBgThread">Run this command asynchronously from normal commands. Default: false</param>
		/// <param name="axisMask">Axis mask of selected axes.</param>
		/// <param name="OnOff">MotorPowerOn – Engage the brake for the selected axes. MotorPowerOff – Release the brake for the selected axes.</param>
		public void Brake(bool executeInBgThread, AxisMask axisMask, OnOff OnOff)
        {
            // The mask is expanded into the selected axes, and "axisMask" is reported as the
            // argument name.
            AxisSelectionEnumerator axisSelectionEnumerator = new AxisSelectionEnumerator(Controller, axisMask, "axisMask");
            StringBuilder commandBuilder = new StringBuilder();

            commandBuilder.Append("BRAKE ");

            // A mask with no axes selected throws, so no BRAKE command goes out with an empty axis
            // list.
            if (axisSelectionEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(axisSelectionEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
            }

            for (int i = 0; i < axisSelectionEnumerator.Count; i++)
            {
                // Axes are written in the order the enumerator gives them.
                commandBuilder.Append(Controller.Information.Axes[axisSelectionEnumerator[i]].Name);
                commandBuilder.Append(" ");
            }
			commandBuilder.Append(" ");
                
            commandBuilder.Append(ToString(EnumToBase(OnOff)));

            if (!executeInBgThread)
            {
                Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
				return;
            }

            InternalUtilities.ExecuteAsynch(() => Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString()));
        }
    }
}
