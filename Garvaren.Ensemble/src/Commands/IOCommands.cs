namespace Garvaren.Ensemble.Commands
{
	/// <summary>
	/// Every overload taking a string axis resolves the name to its axis number before any text is
	/// built.
	/// </summary>
	public class IOCommands : Garvaren.Ensemble.Commands.CommandCategory
	{	// Constructors
		internal IOCommands(Garvaren.Ensemble.Controller controller, System.Int32 taskNumber, Garvaren.Ensemble.Commands.AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) { }

		/// <summary>
		/// <para>This function returns Analog Input Data. Reads the value of the indicated analog input channel.</para>
		/// <para>Each channel voltage is returned to the task memory override register. No carriage return line feed characters are returned.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <param name="Channel">Channel number to be read.</param>
		/// <returns>Analog input value in volts.</returns>
		public System.Double AnalogInput(System.Int32 Axis, System.Int32 Channel)
		{
			System.Int32 axis = Axis;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DIM ");
			cmd.Append("RET");
			cmd.Append(" As DOUBLE\n");
			cmd.Append("RET");
			// For axis 1 and channel 2 the text is "DIM RET As DOUBLE" followed by "RET = AIN(@1,
			// 2)" on a second line.
			cmd.Append(" = AIN(");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Channel));
			cmd.Append(")");
			object result = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
			// The result must come back as a boxed Double or the cast throws.
			return (System.Double)result;
		}
		/// <summary>
		/// <para>This function returns Analog Input Data. Reads the value of the indicated analog input channel.</para>
		/// <para>Each channel voltage is returned to the task memory override register. No carriage return line feed characters are returned.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <param name="Channel">Channel number to be read.</param>
		/// <returns>Analog input value in volts.</returns>
		public System.Double AnalogInput(System.String Axis, System.Int32 Channel)
		{
			System.Int32 axis = this.Controller.Information.Axes[Axis].Number;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DIM ");
			cmd.Append("RET");
			cmd.Append(" As DOUBLE\n");
			cmd.Append("RET");
			cmd.Append(" = AIN(");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Channel));
			cmd.Append(")");
			object result = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
			return (System.Double)result;
		}
		/// <summary>
		/// <para>Output Analog Output Data. This command sends voltage commands to the indicated analog output ports. Because the analog output hardware provided with this controller uses anti-aliasing filters to reduce noise, the full amount of the voltage commands might not be realized. Refer to your hardware specifications to determine the bandwidth of these filters.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <param name="Channel">Beginning of the range of channels to be updated.</param>
		/// <param name="Value">Value(s) to supply to the analog output port(s).</param>
		public void AnalogOutput(System.Int32 Axis, System.Int32[] Channel, System.Double[] Value)
		{
			System.Int32 axis = Axis;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("AOUT ");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(", ");
			// N is taken from Channel, so the check that follows can never fire; only the Value
			// length check can reject a call.
			System.Int32 N = Channel.Length;
			if(Channel.Length != N) throw new System.ArgumentOutOfRangeException("Channel", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			// If Value is shorter or longer than Channel, this throws before anything is sent,
			// using the resource message for a size mismatch.
			if(Value.Length != N) throw new System.ArgumentOutOfRangeException("Value", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			for (System.Int32 _i = 0; _i < N; ++_i)
			{
				cmd.Append(ToString(Channel[_i]));
				// Each pair is written as channel:value, so channels {0, 1} with values {1.5, 2}
				// give "AOUT @0, 0:1.5, 1:2".
				cmd.Append(":"); cmd.Append(ToString(Value[_i]));
				// A separator goes only between pairs, so the text never ends in a comma; empty
				// arrays leave the text ending in "@n, ".
				if (_i + 1 != N) { cmd.Append(", "); };
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>Output Analog Output Data. This command sends voltage commands to the indicated analog output ports. Because the analog output hardware provided with this controller uses anti-aliasing filters to reduce noise, the full amount of the voltage commands might not be realized. Refer to your hardware specifications to determine the bandwidth of these filters.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <param name="Channel">Beginning of the range of channels to be updated.</param>
		/// <param name="Value">Value(s) to supply to the analog output port(s).</param>
		public void AnalogOutput(System.String Axis, System.Int32[] Channel, System.Double[] Value)
		{
			System.Int32 axis = this.Controller.Information.Axes[Axis].Number;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("AOUT ");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(", ");
			// As in the integer overload, only the Value length comparison can fail here.
			System.Int32 N = Channel.Length;
			if(Channel.Length != N) throw new System.ArgumentOutOfRangeException("Channel", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			if(Value.Length != N) throw new System.ArgumentOutOfRangeException("Value", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			for (System.Int32 _i = 0; _i < N; ++_i)
			{
				cmd.Append(ToString(Channel[_i]));
				cmd.Append(":"); cmd.Append(ToString(Value[_i]));
				if (_i + 1 != N) { cmd.Append(", "); };
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>This function returns digital inputs. Reads the digital inputs on the indicated digital input port and returns the value to the override register as an integer value.</para>
		/// <para>The value returned is the binary representation of the bits being read. A value of 5 indicates that bits 0 and 2 are turned ON.</para>
		/// <para>When a numeric expression as the port is used, the port must specify one of the first sixteen digital input ports.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <param name="Port">Digital port to be read.</param>
		/// <returns>8-bit digital input value.</returns>
		public System.Int32 DigitalInput(System.Int32 Axis, System.Int32 Port)
		{
			System.Int32 axis = Axis;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DIM ");
			cmd.Append("RET");
			cmd.Append(" As INTEGER\n");
			cmd.Append("RET");
			cmd.Append(" = DIN(");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(", ");
			// A port-only DIN reads the whole port; according to the summary, a result of 5 means
			// bits 0 and 2 are on.
			cmd.Append(ToString(Port));
			cmd.Append(")");
			object result = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
			// The result must come back as a boxed Int32 or the cast throws.
			return (System.Int32)result;
		}
		/// <summary>
		/// <para>This function returns digital inputs. Reads the digital inputs on the indicated digital input port and returns the value to the override register as an integer value.</para>
		/// <para>The value returned is the binary representation of the bits being read. A value of 5 indicates that bits 0 and 2 are turned ON.</para>
		/// <para>When a numeric expression as the port is used, the port must specify one of the first sixteen digital input ports.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <param name="Port">Digital port to be read.</param>
		/// <returns>8-bit digital input value.</returns>
		public System.Int32 DigitalInput(System.String Axis, System.Int32 Port)
		{
			System.Int32 axis = this.Controller.Information.Axes[Axis].Number;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DIM ");
			cmd.Append("RET");
			cmd.Append(" As INTEGER\n");
			cmd.Append("RET");
			cmd.Append(" = DIN(");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Port));
			cmd.Append(")");
			object result = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
			return (System.Int32)result;
		}
		/// <summary>
		/// <para>This function returns a digital input bit. Reads the indicated bit on the indicated digital input port and returns the value to the override register as an integer value (0 or 1).</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <param name="Port">Digital port to be read.</param>
		/// <param name="Bit">Bit number to be read.</param>
		/// <returns>Value for the specified bit.</returns>
		public System.Int32 DigitalInputBit(System.Int32 Axis, System.Int32 Port, System.Int32 Bit)
		{
			System.Int32 axis = Axis;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DIM ");
			cmd.Append("RET");
			cmd.Append(" As INTEGER\n");
			cmd.Append("RET");
			cmd.Append(" = DIN(");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(", ");
			// A third argument after the port selects one bit, giving for example "DIN(@0, 1, 3)".
			cmd.Append(ToString(Port));
			cmd.Append(", ");
			cmd.Append(ToString(Bit));
			cmd.Append(")");
			object result = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
			return (System.Int32)result;
		}
		/// <summary>
		/// <para>This function returns a digital input bit. Reads the indicated bit on the indicated digital input port and returns the value to the override register as an integer value (0 or 1).</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <param name="Port">Digital port to be read.</param>
		/// <param name="Bit">Bit number to be read.</param>
		/// <returns>Value for the specified bit.</returns>
		public System.Int32 DigitalInputBit(System.String Axis, System.Int32 Port, System.Int32 Bit)
		{
			System.Int32 axis = this.Controller.Information.Axes[Axis].Number;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DIM ");
			cmd.Append("RET");
			cmd.Append(" As INTEGER\n");
			cmd.Append("RET");
			cmd.Append(" = DIN(");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Port));
			cmd.Append(", ");
			cmd.Append(ToString(Bit));
			cmd.Append(")");
			object result = this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
			return (System.Int32)result;
		}
		/// <summary>
		/// <para>This command has two different formats. Two methods are provided so that the use can address all or some of the outputs in the digital output port.</para>
		/// <para>The first method allows the user to set the entire digital port to the desired pattern. The value written to the output is essentially being multiplied by 2 up to the port size as shown in Example 1 where a 5 indicates that ports 0 and 2 are to be turned ON.</para>
		/// <para>When a numeric expression as the port is used, the port must specify one of the first sixteen digital output ports.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <param name="Port">Digital port to be written.</param>
		/// <param name="Value">8-bit pattern to be applied to the digital outputs.</param>
		public void DigitalOutputEntire(System.Int32 Axis, System.Int32 Port, System.Int32 Value)
		{
			System.Int32 axis = Axis;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DOUT ");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Port));
			cmd.Append(", ");
			cmd.Append(ToString(Value));
			// For axis 0, port 1 and pattern 5 the text is "DOUT @0, 1, 5".
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>This command has two different formats. Two methods are provided so that the use can address all or some of the outputs in the digital output port.</para>
		/// <para>The first method allows the user to set the entire digital port to the desired pattern. The value written to the output is essentially being multiplied by 2 up to the port size as shown in Example 1 where a 5 indicates that ports 0 and 2 are to be turned ON.</para>
		/// <para>When a numeric expression as the port is used, the port must specify one of the first sixteen digital output ports.</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <param name="Port">Digital port to be written.</param>
		/// <param name="Value">8-bit pattern to be applied to the digital outputs.</param>
		public void DigitalOutputEntire(System.String Axis, System.Int32 Port, System.Int32 Value)
		{
			System.Int32 axis = this.Controller.Information.Axes[Axis].Number;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DOUT ");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Port));
			cmd.Append(", ");
			cmd.Append(ToString(Value));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>This command has two different formats. Two methods are provided so that the use can address all or some of the outputs in the digital output port.</para>
		/// <para>The second format allows a range of output bits in the digital output port to be set. An input bit number is specified to determine where the outputs squence should begin. A value is then written to the output.</para>
		/// <para>The second format allows a range of output bits in the digital output port to be set. An input bit number is specified to determine WHERE the outputs squence should begin. A value is then written to the output.</para>
		/// <para>The binary representation of the VALUE is used to set a sequence of bits in the digital output port. The BIT designates the STARTING location for the outputs to be set. If more bits than available are written, the extra bits are lost.</para>
		/// <para>The number of the bit to be set is added to the bit to be reset. The sum of the two must be equal to or less than the value of the number of bits in the digital output port. That is, as shown in Example 3 below, if the BIT is set to 6, ON_OFF can only be a three bit number (8 bits available in the example DOUT port).</para>
		/// <para>If an ON_OFF value of 3 (binary number 1 1) is entered, the command will be ignored, as the bit specified (6) plus the number of bits specified (3) exceeds the number of bits available (8).</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <param name="Port">Digital port number.</param>
		/// <param name="Bits">Bit number to be set.</param>
		/// <param name="Values">Binary value (ON_OFF) of the outputs.</param>
		public void DigitalOutputByBits(System.Int32 Axis, System.Int32 Port, System.Int32[] Bits, System.Int32[] Values)
		{
			System.Int32 axis = Axis;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DOUT ");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Port));
			cmd.Append(", ");
			// As in AnalogOutput, only the Values length check is effective, because N is taken
			// from Bits.
			System.Int32 N = Bits.Length;
			if(Bits.Length != N) throw new System.ArgumentOutOfRangeException("Bits", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			if(Values.Length != N) throw new System.ArgumentOutOfRangeException("Values", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			for (System.Int32 _i = 0; _i < N; ++_i)
			{
				cmd.Append(ToString(Bits[_i]));
				cmd.Append(":"); cmd.Append(ToString(Values[_i]));
				// Pairs here are joined by "," with no space, unlike AnalogOutput; Bits {0, 4}
				// with Values {1, 3} give "DOUT @0, 1, 0:1,4:3".
				if (_i + 1 != N) { cmd.Append(","); };
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>This command has two different formats. Two methods are provided so that the use can address all or some of the outputs in the digital output port.</para>
		/// <para>The second format allows a range of output bits in the digital output port to be set. An input bit number is specified to determine where the outputs squence should begin. A value is then written to the output.</para>
		/// <para>The second format allows a range of output bits in the digital output port to be set. An input bit number is specified to determine WHERE the outputs squence should begin. A value is then written to the output.</para>
		/// <para>The binary representation of the VALUE is used to set a sequence of bits in the digital output port. The BIT designates the STARTING location for the outputs to be set. If more bits than available are written, the extra bits are lost.</para>
		/// <para>The number of the bit to be set is added to the bit to be reset. The sum of the two must be equal to or less than the value of the number of bits in the digital output port. That is, as shown in Example 3 below, if the BIT is set to 6, ON_OFF can only be a three bit number (8 bits available in the example DOUT port).</para>
		/// <para>If an ON_OFF value of 3 (binary number 1 1) is entered, the command will be ignored, as the bit specified (6) plus the number of bits specified (3) exceeds the number of bits available (8).</para>
		/// </summary>
		/// <param name="Axis">Axis to operate on - @0, @1, etc., or name of axis (if defined).</param>
		/// <param name="Port">Digital port number.</param>
		/// <param name="Bits">Bit number to be set.</param>
		/// <param name="Values">Binary value (ON_OFF) of the outputs.</param>
		public void DigitalOutputByBits(System.String Axis, System.Int32 Port, System.Int32[] Bits, System.Int32[] Values)
		{
			System.Int32 axis = this.Controller.Information.Axes[Axis].Number;
			var cmd = new System.Text.StringBuilder();
			cmd.Append("DOUT ");
			cmd.Append("@"); cmd.Append(ToString(axis));
			cmd.Append(", ");
			cmd.Append(ToString(Port));
			cmd.Append(", ");
			System.Int32 N = Bits.Length;
			if(Bits.Length != N) throw new System.ArgumentOutOfRangeException("Bits", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			// A mismatched Values array throws before any text is sent.
			if(Values.Length != N) throw new System.ArgumentOutOfRangeException("Values", Garvaren.Ensemble.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
			for (System.Int32 _i = 0; _i < N; ++_i)
			{
				cmd.Append(ToString(Bits[_i]));
				cmd.Append(":"); cmd.Append(ToString(Values[_i]));
				if (_i + 1 != N) { cmd.Append(","); };
			}
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>Enables or disables active brake(s) for indicated axes. This command is normally used when the motor is stopped and de-energized, and then later re-energized to engage the brake, as the engagement and disengagement motions can cause unwanted axis movement. The axis must be disabled to activate the brake and enabled to deactivate the brake.</para>
		/// </summary>
		/// <param name="axisIndexes">List of axis indexes to this command - @0, @1, etc.</param>
		/// <param name="OnOff">Indicates whether the brake is to be turned ON or OFF.</param>
		public void Brake(System.Int32[] axisIndexes, OnOff OnOff)
		{
			// The enumerator turns the index array into the selected axes; the argument name given
			// here is what an exception from that step reports.
			Garvaren.Ensemble.Commands.AxisSelectionEnumerator _enumAxis = new Garvaren.Ensemble.Commands.AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");
			var cmd = new System.Text.StringBuilder();
			cmd.Append("BRAKE ");
			// Selecting no axes throws before any command is sent, so an empty BRAKE line is never
			// produced.
			if (_enumAxis.Count <= 0) throw new System.ArgumentOutOfRangeException(_enumAxis.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			for (System.Int32 _i = 0; _i < _enumAxis.Count; ++_i)
			{
				// Each axis is followed by a space, and the line after this loop adds one more, so
				// the text reads "BRAKE @0 @1  " with two spaces before the on/off word.
				cmd.Append("@"); cmd.Append(_enumAxis[_i]); cmd.Append(" ");
			}
			cmd.Append(" ");
			cmd.Append(ToString(OnOff));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>Enables or disables active brake(s) for indicated axes. This command is normally used when the motor is stopped and de-energized, and then later re-energized to engage the brake, as the engagement and disengagement motions can cause unwanted axis movement. The axis must be disabled to activate the brake and enabled to deactivate the brake.</para>
		/// </summary>
		/// <param name="axisIndex">Axis index to this command - @0, @1, etc.</param>
		/// <param name="OnOff">Indicates whether the brake is to be turned ON or OFF.</param>
		public void Brake(System.Int32 axisIndex, OnOff OnOff)
		{
			Garvaren.Ensemble.Commands.AxisSelectionEnumerator _enumAxis = new Garvaren.Ensemble.Commands.AxisSelectionEnumerator(this.Controller, new System.Int32[]{axisIndex}, "axisIndex");
			var cmd = new System.Text.StringBuilder();
			cmd.Append("BRAKE ");
			// A single index should always give a count of one, so this guards against the
			// enumerator dropping or expanding the axis; the exception reports the parameter as
			// "AxisMask" rather than "axisIndex".
			if(_enumAxis.Count != 1) throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.Ensemble.Properties.Resources.ExactlyOneAxisMustBeSelected);
			cmd.Append("@"); cmd.Append(_enumAxis[0]);
			cmd.Append(" ");
			cmd.Append(ToString(OnOff));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>Enables or disables active brake(s) for indicated axes. This command is normally used when the motor is stopped and de-energized, and then later re-energized to engage the brake, as the engagement and disengagement motions can cause unwanted axis movement. The axis must be disabled to activate the brake and enabled to deactivate the brake.</para>
		/// </summary>
		/// <param name="axisNames">List of axis names to this command.</param>
		/// <param name="OnOff">Indicates whether the brake is to be turned ON or OFF.</param>
		public void Brake(System.String[] axisNames, OnOff OnOff)
		{
			// Names go through the same enumerator as indexes, so the text still uses the numeric
			// "@n" form.
			Garvaren.Ensemble.Commands.AxisSelectionEnumerator _enumAxis = new Garvaren.Ensemble.Commands.AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");
			var cmd = new System.Text.StringBuilder();
			cmd.Append("BRAKE ");
			if (_enumAxis.Count <= 0) throw new System.ArgumentOutOfRangeException(_enumAxis.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			for (System.Int32 _i = 0; _i < _enumAxis.Count; ++_i)
			{
				cmd.Append("@"); cmd.Append(_enumAxis[_i]); cmd.Append(" ");
			}
			cmd.Append(" ");
			cmd.Append(ToString(OnOff));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>Enables or disables active brake(s) for indicated axes. This command is normally used when the motor is stopped and de-energized, and then later re-energized to engage the brake, as the engagement and disengagement motions can cause unwanted axis movement. The axis must be disabled to activate the brake and enabled to deactivate the brake.</para>
		/// </summary>
		/// <param name="axisName">Name of axis to this command.</param>
		/// <param name="OnOff">Indicates whether the brake is to be turned ON or OFF.</param>
		public void Brake(System.String axisName, OnOff OnOff)
		{
			Garvaren.Ensemble.Commands.AxisSelectionEnumerator _enumAxis = new Garvaren.Ensemble.Commands.AxisSelectionEnumerator(this.Controller, new System.String[]{axisName}, "axisName");
			var cmd = new System.Text.StringBuilder();
			cmd.Append("BRAKE ");
			// This also reports "AxisMask" as the parameter name even though the argument is
			// axisName.
			if(_enumAxis.Count != 1) throw new System.ArgumentOutOfRangeException("AxisMask", Garvaren.Ensemble.Properties.Resources.ExactlyOneAxisMustBeSelected);
			cmd.Append("@"); cmd.Append(_enumAxis[0]);
			cmd.Append(" ");
			cmd.Append(ToString(OnOff));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
		/// <summary>
		/// <para>Enables or disables active brake(s) for indicated axes. This command is normally used when the motor is stopped and de-energized, and then later re-energized to engage the brake, as the engagement and disengagement motions can cause unwanted axis movement. The axis must be disabled to activate the brake and enabled to deactivate the brake.</para>
		/// </summary>
		/// <param name="axisMask">Axes to operate on - this is a bit mask specifying one or more axes.</param>
		/// <param name="OnOff">Indicates whether the brake is to be turned ON or OFF.</param>
		public void Brake(Garvaren.Ensemble.AxisMask axisMask, OnOff OnOff)
		{
			// A mask with no bits set gives a count of zero and is rejected by the check below.
			Garvaren.Ensemble.Commands.AxisSelectionEnumerator _enumAxis = new Garvaren.Ensemble.Commands.AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");
			var cmd = new System.Text.StringBuilder();
			cmd.Append("BRAKE ");
			if (_enumAxis.Count <= 0) throw new System.ArgumentOutOfRangeException(_enumAxis.ArgumentName, Garvaren.Ensemble.Properties.Resources.AtLeastOneAxisMustBeSelected);
			for (System.Int32 _i = 0; _i < _enumAxis.Count; ++_i)
			{
				cmd.Append("@"); cmd.Append(_enumAxis[_i]); cmd.Append(" ");
			}
			cmd.Append(" ");
			cmd.Append(ToString(OnOff));
			this.Controller.Commands.ExecuteInternal(this.TaskNumber, cmd.ToString());
		}
	}
}
