namespace Garvaren.A3200.Commands
{
    using System;
    using System.Text;
    using Garvaren.A3200;
    using Garvaren.A3200.Information;
    using Garvaren.Common;
    using Garvaren.Common.Collections;

    /// <summary>
    /// Provides commands under the functionality category "Modbus".
    /// </summary>
    public class ModbusCommands : CommandCategory 
    {
        /// <summary>
        /// Every command in this category runs on the task number given here, and formats its
        /// arguments with the base class ToString helpers.
        /// </summary>
        internal ModbusCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
    { 
    }
    
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterInt16(RegisterType RegName, int RegNumber, int Value)
        {
            // Writes a 16-bit register with no connection or axis argument, so the line holds
            // three arguments: register type, register number and value.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            // Write forms use statement syntax: the keyword, one space, then the arguments
            // separated by ", ". The built line differs from the connection overload only by the
            // missing first argument, for example "MODBUSREGINT16 <register type>, 40, 7" for
            // RegNumber 40 and Value 7.
            cmd.Append("MODBUSREGINT16 ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            // Value is an int and is not narrowed or range-checked to 16 bits here, so the line
            // carries whatever number the caller passed.
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="ConnectionNumber">
        /// Modbus Connection ID to communicate with (range: 0...13). This is indicated in the MODBUS
        /// configuration file.
        /// </param>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterInt16(int ConnectionNumber, RegisterType RegName, int RegNumber, int Value)
        {
            // Same keyword as the three-argument write, with the connection number added as a
            // fourth, leading argument.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            // The connection number goes first, ahead of the register type. Changing the order of
            // these appends shifts every argument by one position in the controller line.
            cmd.Append("MODBUSREGINT16 ");
            // ConnectionNumber is written as given. The 0 to 13 range in the parameter text is not
            // checked here.
            cmd.Append(ToString(ConnectionNumber));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            cmd.Append(ToString(Value));
            // The line runs on TaskNumber, the task this category was created for, not on a task
            // chosen per call.
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadRegisterInt16(RegisterType RegName, int RegNumber)
        {
            // Reads a 16-bit register with no connection argument; the function form carries two
            // arguments.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            // Read forms use function syntax and assign the result to $return, for example
            // "$return = MODBUSREGINT16(<register type>, <register number>)". The method returns
            // whatever ExecuteInternal yields for that line.
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGINT16(");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            // Both the 16-bit and the 32-bit reads return int, so the caller gets the same type
            // whatever the register width.
            return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="ConnectionNumber">
        /// Modbus Connection ID to communicate with (range: 0...13). This is indicated in the MODBUS
        /// configuration file.
        /// </param>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadRegisterInt16(int ConnectionNumber, RegisterType RegName, int RegNumber)
        {
            // Same as the two-argument read, with the connection number as the first argument
            // inside the parentheses.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGINT16(");
            // For ConnectionNumber 2 and RegNumber 40 the arguments appear in the order 2,
            // register type, 40.
            cmd.Append(ToString(ConnectionNumber));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            // The read and write forms share the MODBUSREGINT16 keyword; only the "$return = "
            // prefix and the parentheses make this a read.
            return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Device Number to associate connection Modbus connection with.
        /// </param>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterInt16(int Axis, RegisterType RegName, int RegNumber, int Value)
        {
            // The axis number is turned into the axis name before anything else, because the
            // controller line names the axis rather than numbering it. If the lookup in
            // Controller.Information.Axes fails, the method stops here and no line is sent to the
            // controller.
            string axisString = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Name;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGINT16 ");
            // The axis name takes the place the connection number has in the connection overloads,
            // as the first argument.
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            cmd.Append(ToString(Value));
            // Both drive overloads differ only in how axisString is obtained; the line built
            // afterwards is the same.
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Device Number to associate connection Modbus connection with.
        /// </param>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterInt16(string Axis, RegisterType RegName, int RegNumber, int Value)
        {
            // The name goes into the line exactly as given. It is not looked up in
            // Controller.Information.Axes, so this overload passes on names the int overload could
            // never produce.
            string axisString = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGINT16 ");
            // An empty or null name is not rejected here; it is formatted by ToString and sent as
            // part of the line.
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Axis associated with a Modbus connection.
        /// </param>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadDriveRegisterInt16(int Axis, RegisterType RegName, int RegNumber)
        {
            // The name is looked up before the line is built, so a failing lookup sends no read to
            // the controller.
            string axisString = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Name;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGINT16(");
            // The axis name is the first argument inside the parentheses, ahead of the register
            // type.
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            // The result is cast to int, the same as the connection and plain register reads.
            return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Axis associated with a Modbus connection.
        /// </param>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadDriveRegisterInt16(string Axis, RegisterType RegName, int RegNumber)
        {
            // The name is used as given, with no lookup in Controller.Information.Axes.
            string axisString = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGINT16(");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            // A string name never goes through the axis table, so a name accepted here may fail
            // only when the controller runs the line.
            return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterInt32(RegisterType RegName, int RegNumber, int Value)
        {
            // Writes a 32-bit register; the line has the same shape as the 16-bit write, only the
            // keyword differs.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGINT32 ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            // Value is an int, the same parameter type as the 16-bit write; the register width is
            // chosen only by the keyword.
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="ConnectionNumber">
        /// Modbus Connection ID to communicate with (range: 0...13). This is indicated in the MODBUS
        /// configuration file.
        /// </param>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterInt32(int ConnectionNumber, RegisterType RegName, int RegNumber, int Value)
        {
            // The connection number goes first, ahead of the register type, as in the 16-bit
            // connection write.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGINT32 ");
            // ConnectionNumber is not range-checked here.
            cmd.Append(ToString(ConnectionNumber));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadRegisterInt32(RegisterType RegName, int RegNumber)
        {
            // Reads a 32-bit register; the result is returned as int, so it uses the full int
            // range.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGINT32(");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="ConnectionNumber">
        /// Modbus Connection ID to communicate with (range: 0...13). This is indicated in the MODBUS
        /// configuration file.
        /// </param>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadRegisterInt32(int ConnectionNumber, RegisterType RegName, int RegNumber)
        {
            // Same as the two-argument 32-bit read, with the connection number first inside the
            // parentheses.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGINT32(");
            cmd.Append(ToString(ConnectionNumber));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            // The read and write share the MODBUSREGINT32 keyword; only the "$return = " prefix
            // makes this a read.
            return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Device Number to associate connection Modbus connection with.
        /// </param>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterInt32(int Axis, RegisterType RegName, int RegNumber, int Value)
        {
            // The axis number is turned into the axis name first; a failing lookup sends nothing.
            string axisString = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Name;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGINT32 ");
            // The axis name sits where the connection number sits in the connection overloads.
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Device Number to associate connection Modbus connection with.
        /// </param>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterInt32(string Axis, RegisterType RegName, int RegNumber, int Value)
        {
            // The name is used as given, with no lookup in Controller.Information.Axes.
            string axisString = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGINT32 ");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Axis associated with a Modbus connection.
        /// </param>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadDriveRegisterInt32(int Axis, RegisterType RegName, int RegNumber)
        {
            // The axis name is looked up before the line is built, so a failing lookup sends no
            // read.
            string axisString = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Name;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGINT32(");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            // The result is cast to int, matching the other 32-bit reads.
            return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Axis associated with a Modbus connection.
        /// </param>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadDriveRegisterInt32(string Axis, RegisterType RegName, int RegNumber)
        {
            // The name is used as given, with no lookup in Controller.Information.Axes.
            string axisString = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGINT32(");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterFloat(RegisterType RegName, int RegNumber, float Value)
        {
            // Writes a single-precision register; the keyword is MODBUSREGSINGLE, matching the
            // float parameter.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGSINGLE ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            // Value is a float, so the float overload of ToString formats it. Changing the
            // parameter type would pick a different overload and can change the text sent.
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="ConnectionNumber">
        /// Modbus Connection ID to communicate with (range: 0...13). This is indicated in the MODBUS
        /// configuration file.
        /// </param>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterFloat(int ConnectionNumber, RegisterType RegName, int RegNumber, float Value)
        {
            // The connection number goes first, ahead of the register type.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGSINGLE ");
            // ConnectionNumber is not range-checked here.
            cmd.Append(ToString(ConnectionNumber));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public float ReadRegisterFloat(RegisterType RegName, int RegNumber)
        {
            // Reads a single-precision register; the result is cast to float, unlike the register
            // reads that return int.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGSINGLE(");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            // The float cast matches the MODBUSREGSINGLE keyword; the int and double reads cast to
            // their own types.
            return (float)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="ConnectionNumber">
        /// Modbus Connection ID to communicate with (range: 0...13). This is indicated in the MODBUS
        /// configuration file.
        /// </param>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public float ReadRegisterFloat(int ConnectionNumber, RegisterType RegName, int RegNumber)
        {
            // Same as the two-argument float read, with the connection number first inside the
            // parentheses.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGSINGLE(");
            cmd.Append(ToString(ConnectionNumber));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            return (float)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Device Number to associate connection Modbus connection with.
        /// </param>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterFloat(int Axis, RegisterType RegName, int RegNumber, float Value)
        {
            // The axis number is turned into the axis name first; a failing lookup sends nothing.
            string axisString = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Name;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGSINGLE ");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            // Value is formatted by the float overload of ToString, the same as the plain and
            // connection float writes.
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Device Number to associate connection Modbus connection with.
        /// </param>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterFloat(string Axis, RegisterType RegName, int RegNumber, float Value)
        {
            // The name is used as given, with no lookup in Controller.Information.Axes.
            string axisString = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGSINGLE ");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Axis associated with a Modbus connection.
        /// </param>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public float ReadDriveRegisterFloat(int Axis, RegisterType RegName, int RegNumber)
        {
            // The axis name is looked up before the line is built, so a failing lookup sends no
            // read.
            string axisString = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Name;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGSINGLE(");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            // The result is cast to float, matching the other single-precision reads.
            return (float)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Axis associated with a Modbus connection.
        /// </param>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public float ReadDriveRegisterFloat(string Axis, RegisterType RegName, int RegNumber)
        {
            // The name is used as given, with no lookup in Controller.Information.Axes.
            string axisString = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGSINGLE(");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            return (float)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterDouble(RegisterType RegName, int RegNumber, double Value)
        {
            // Writes a double-precision register; the keyword is MODBUSREGDOUBLE, matching the
            // double parameter.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGDOUBLE ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            // Value is a double, so the double overload of ToString formats it.
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="ConnectionNumber">
        /// Modbus Connection ID to communicate with (range: 0...13). This is indicated in the MODBUS
        /// configuration file.
        /// </param>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterDouble(int ConnectionNumber, RegisterType RegName, int RegNumber, double Value)
        {
            // The connection number goes first, ahead of the register type.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGDOUBLE ");
            // ConnectionNumber is not range-checked here.
            cmd.Append(ToString(ConnectionNumber));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public double ReadRegisterDouble(RegisterType RegName, int RegNumber)
        {
            // Reads a double-precision register; the result is cast to double.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGDOUBLE(");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            // The double cast matches the MODBUSREGDOUBLE keyword, as the float cast matches
            // MODBUSREGSINGLE.
            return (double)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="ConnectionNumber">
        /// Modbus Connection ID to communicate with (range: 0...13). This is indicated in the MODBUS
        /// configuration file.
        /// </param>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public double ReadRegisterDouble(int ConnectionNumber, RegisterType RegName, int RegNumber)
        {
            // Same as the two-argument double read, with the connection number first inside the
            // parentheses.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGDOUBLE(");
            cmd.Append(ToString(ConnectionNumber));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            return (double)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Device Number to associate connection Modbus connection with.
        /// </param>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterDouble(int Axis, RegisterType RegName, int RegNumber, double Value)
        {
            // The axis number is turned into the axis name first; a failing lookup sends nothing.
            string axisString = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Name;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGDOUBLE ");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            // Value is formatted by the double overload of ToString, the same as the other double
            // writes.
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Device Number to associate connection Modbus connection with.
        /// </param>
        /// <param name="RegName">
        /// Type of register to write.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to write to.
        /// </param>
        /// <param name="Value">
        /// Value to write to the register.
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterDouble(string Axis, RegisterType RegName, int RegNumber, double Value)
        {
            // The name is used as given, with no lookup in Controller.Information.Axes.
            string axisString = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSREGDOUBLE ");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(", ");
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Axis associated with a Modbus connection.
        /// </param>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public double ReadDriveRegisterDouble(int Axis, RegisterType RegName, int RegNumber)
        {
            // The axis name is looked up before the line is built, so a failing lookup sends no
            // read.
            string axisString = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Name;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGDOUBLE(");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            // The result is cast to double, matching the other double-precision reads.
            return (double)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Axis associated with a Modbus connection.
        /// </param>
        /// <param name="RegName">
        /// Type of register to read.
        /// </param>
        /// <param name="RegNumber">
        /// Register address to read from.
        /// </param>
        /// <returns>
        /// Value read from the register.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public double ReadDriveRegisterDouble(string Axis, RegisterType RegName, int RegNumber)
        {
            // The name is used as given, with no lookup in Controller.Information.Axes.
            string axisString = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSREGDOUBLE(");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(RegName));
            cmd.Append(", ");
            cmd.Append(ToString(RegNumber));
            cmd.Append(")");
            return (double)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="BitName">
        /// Type of register where the bit is stored.
        /// </param>
        /// <param name="BitNumber">
        /// Bit number.
        /// </param>
        /// <param name="Value">
        /// Value to set the bit to ($bStatus).
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteBit(RegisterType BitName, int BitNumber, int Value)
        {
            // Writes one bit. The line has the same shape as the register writes: register type,
            // bit number, then value.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSBIT ");
            cmd.Append(ToString(BitName));
            cmd.Append(", ");
            cmd.Append(ToString(BitNumber));
            cmd.Append(", ");
            // Value is an int, not a bool, and is sent as the number given; nothing here limits it
            // to 0 or 1.
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="ConnectionNumber">
        /// Modbus Connection ID to communicate with (range: 0...13). This is indicated in the MODBUS
        /// configuration file.
        /// </param>
        /// <param name="BitName">
        /// Type of register where the bit is stored.
        /// </param>
        /// <param name="BitNumber">
        /// Bit number.
        /// </param>
        /// <param name="Value">
        /// Value to set the bit to ($bStatus).
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteBit(int ConnectionNumber, RegisterType BitName, int BitNumber, int Value)
        {
            // The connection number goes first, ahead of the register type that holds the bit.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSBIT ");
            // ConnectionNumber is not range-checked here.
            cmd.Append(ToString(ConnectionNumber));
            cmd.Append(", ");
            cmd.Append(ToString(BitName));
            cmd.Append(", ");
            cmd.Append(ToString(BitNumber));
            cmd.Append(", ");
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="BitName">
        /// Type of register where the bit is stored.
        /// </param>
        /// <param name="BitNumber">
        /// Bit number.
        /// </param>
        /// <returns>
        /// Current bit value.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadBit(RegisterType BitName, int BitNumber)
        {
            // Reads one bit; the result is cast to int, not bool.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSBIT(");
            cmd.Append(ToString(BitName));
            cmd.Append(", ");
            cmd.Append(ToString(BitNumber));
            cmd.Append(")");
            // The read and write share the MODBUSBIT keyword; only the "$return = " prefix makes
            // this a read.
            return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="ConnectionNumber">
        /// Modbus Connection ID to communicate with (range: 0...13). This is indicated in the MODBUS
        /// configuration file.
        /// </param>
        /// <param name="BitName">
        /// Type of register where the bit is stored.
        /// </param>
        /// <param name="BitNumber">
        /// Bit number.
        /// </param>
        /// <returns>
        /// Current bit value.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadBit(int ConnectionNumber, RegisterType BitName, int BitNumber)
        {
            // Same as the two-argument bit read, with the connection number first inside the
            // parentheses.
            AxisSelectionEnumerator enumerator = AxisEnumerator;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSBIT(");
            cmd.Append(ToString(ConnectionNumber));
            cmd.Append(", ");
            cmd.Append(ToString(BitName));
            cmd.Append(", ");
            cmd.Append(ToString(BitNumber));
            cmd.Append(")");
            return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Device Number to associate connection Modbus connection with.
        /// </param>
        /// <param name="BitName">
        /// Type of register where the bit is stored.
        /// </param>
        /// <param name="BitNumber">
        /// Bit number.
        /// </param>
        /// <param name="Value">
        /// Value to set the bit to ($bStatus).
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveBit(int Axis, RegisterType BitName, int BitNumber, int Value)
        {
            // The axis number is turned into the axis name first; a failing lookup sends nothing.
            string axisString = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Name;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSBIT ");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(BitName));
            cmd.Append(", ");
            cmd.Append(ToString(BitNumber));
            cmd.Append(", ");
            // Value is sent as the int given, the same as the other bit writes.
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Device Number to associate connection Modbus connection with.
        /// </param>
        /// <param name="BitName">
        /// Type of register where the bit is stored.
        /// </param>
        /// <param name="BitNumber">
        /// Bit number.
        /// </param>
        /// <param name="Value">
        /// Value to set the bit to ($bStatus).
        /// </param>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveBit(string Axis, RegisterType BitName, int BitNumber, int Value)
        {
            // The name is used as given, with no lookup in Controller.Information.Axes.
            string axisString = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("MODBUSBIT ");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(BitName));
            cmd.Append(", ");
            cmd.Append(ToString(BitNumber));
            cmd.Append(", ");
            cmd.Append(ToString(Value));
            this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Axis associated with a Modbus connection.
        /// </param>
        /// <param name="BitName">
        /// Type of register where the bit is stored.
        /// </param>
        /// <param name="BitNumber">
        /// Bit number.
        /// </param>
        /// <returns>
        /// Current bit value.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadDriveBit(int Axis, RegisterType BitName, int BitNumber)
        {
            // The axis name is looked up before the line is built, so a failing lookup sends no
            // read.
            string axisString = ((INamedConstantCollection<AxisInfo, string>)Controller.Information.Axes)[Axis].Name;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSBIT(");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(BitName));
            cmd.Append(", ");
            cmd.Append(ToString(BitNumber));
            cmd.Append(")");
            // The result is cast to int, matching the other bit reads.
            return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
        /// <summary>
        /// This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.
        /// </summary>
        /// <param name="Axis">
        /// Axis associated with a Modbus connection.
        /// </param>
        /// <param name="BitName">
        /// Type of register where the bit is stored.
        /// </param>
        /// <param name="BitNumber">
        /// Bit number.
        /// </param>
        /// <returns>
        /// Current bit value.
        /// </returns>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadDriveBit(string Axis, RegisterType BitName, int BitNumber)
        {
            // The name is used as given, with no lookup in Controller.Information.Axes.
            string axisString = Axis;
            StringBuilder cmd = new StringBuilder();
            cmd.Append("$return");
            cmd.Append(" = MODBUSBIT(");
            cmd.Append(ToString(axisString));
            cmd.Append(", ");
            cmd.Append(ToString(BitName));
            cmd.Append(", ");
            cmd.Append(ToString(BitNumber));
            cmd.Append(")");
            // As with every read here, the value comes from ExecuteInternal on TaskNumber, cast to
            // the method's return type.
            return (int)this.Controller.Commands.ExecuteInternal(TaskNumber, cmd.ToString());
        }
    }
}
