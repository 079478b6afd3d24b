using System;
using Garvaren.A3200.Commands;

namespace Garvaren.A3200.LabVIEW.Commands
{
    /// <summary>
    /// Each method turns its arguments into one line of controller program text and runs it through
    /// RootCommands.ExecuteInternal on this instance's task. Writes use the statement form "KEYWORD
    /// args" and reads use "RET = KEYWORD(args)". The same keyword serves both directions, so the
    /// form of the text alone decides whether a value is read or written.
    /// </summary>
    public class ModbusCommands : CommandCategory
    {
        /// <summary>
        /// <para>Initializes a new instance of a command category.</para>
        /// <para>Prohibit the incorrect instantiation of command categories.</para>
        /// </summary>
        /// <param name="controller">Controller instance.</param>
        /// <param name="taskNumber">The RPL task number associated with this instance.</param>
        /// <param name="axisEnumerator">The <see cref="AxisSelectionEnumerator"/> associated with this instance.</param>
        internal ModbusCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator) { }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Int16 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [-32768,32767]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterInt16(Boolean executeInBgThread, RegisterType RegName, int RegNumber, int Value)
        {
            var axes = this.AxisEnumerator;
            // This builds "MODBUSREGINT16 <type>, <number>, <value>". Fields are positional. With
            // no leading connection or axis, this is the controller-level form. The space after
            // the keyword keeps it apart from the first argument.
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGINT16 ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The lambda captures sb, which is complete and never changed after this point, so
                // the worker sends the text built above. TaskNumber and Controller.Commands are
                // evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Int16 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="ConnectionNumber">
        /// <para>ConnectionNumber: Controller connection number. Use quotation marks around this argument to denote a string.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 0]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [-32768,32767]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterInt16(Boolean executeInBgThread, int ConnectionNumber, RegisterType RegName, int RegNumber, int Value)
        {
            var axes = this.AxisEnumerator;
            // This builds "MODBUSREGINT16 <connection>, <type>, <number>, <value>". The connection
            // is the extra leading field, and the rest keeps the controller-level order.
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGINT16 ");
            sb.Append(ToString(ConnectionNumber));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb already holds the full text and is not touched again, so the
                // worker sends exactly that. The task number is read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Int16 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadRegisterInt16(Boolean executeInBgThread, RegisterType RegName, int RegNumber)
        {
            var axes = this.AxisEnumerator;
            // This builds "RET = MODBUSREGINT16(<type>, <number>)". It is written as an assignment
            // so that running it yields the value. A 16-bit result always fits the int return.
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGINT16(");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that returns the register value. The result of running the
                // RET assignment is cast to int, and any error from the run or the cast reaches
                // this caller.
                return (int) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the same read text on another thread and ignores what ExecuteInternal
                // returns there. TaskNumber and Controller.Commands are evaluated when the worker
                // runs, not at this call.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only when executeInBgThread is true. The value read on the worker thread is
            // dropped there, so this 0 is not the register's content and looks the same as a
            // register that really holds 0.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Int16 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="ConnectionNumber">
        /// <para>ConnectionNumber: Controller connection number. Use quotation marks around this argument to denote a string.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 0]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadRegisterInt16(Boolean executeInBgThread, int ConnectionNumber, RegisterType RegName, int RegNumber)
        {
            var axes = this.AxisEnumerator;
            // This builds "RET = MODBUSREGINT16(<connection>, <type>, <number>)". The leading
            // field is the only difference from the controller-level read.
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGINT16(");
            sb.Append(ToString(ConnectionNumber));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that yields the connection register's value. The result is
                // cast to int, and errors from the run or the cast surface here.
                return (int) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the read on another thread and discards its result. TaskNumber and
                // Controller.Commands are read inside the lambda, so they take the values current
                // when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only in background mode. The worker's result is discarded, so this 0 carries
            // no register value and matches what a register holding 0 would return.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Int16 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.Int32</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [-32768,32767]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterInt16(Boolean executeInBgThread, int Axis, RegisterType RegName, int RegNumber, int Value)
        {
            // The ordinal becomes an axis name here, on the calling thread, before any text is
            // built or thread started. Whatever the Axes lookup throws therefore reaches this
            // caller in both modes. Only the name goes into "MODBUSREGINT16 <axis>, <type>,
            // <number>, <value>".
            var AxisString = Controller.Information.Axes[Axis].Name;
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGINT16 ");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb already holds the resolved axis name, so the worker needs no
                // axis lookup of its own. TaskNumber is read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Int16 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.String</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [-32768,32767]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterInt16(Boolean executeInBgThread, string Axis, RegisterType RegName, int RegNumber, int Value)
        {
            // The name goes into the text as given. Unlike the int overload, no Axes lookup is
            // made, so this method does not check the name.
            var AxisString = Axis;
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGINT16 ");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb is complete and unchanged from here on. TaskNumber and
                // Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Int16 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.Int32</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadDriveRegisterInt16(Boolean executeInBgThread, int Axis, RegisterType RegName, int RegNumber)
        {
            // The ordinal is resolved to a name on the calling thread before dispatch, so a
            // failing Axes lookup reaches this caller even in background mode. The text becomes
            // "RET = MODBUSREGINT16(<axis>, <type>, <number>)".
            var AxisString = Controller.Information.Axes[Axis].Name;
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGINT16(");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that returns the drive register's value, cast to int.
                // Errors from the run or the cast reach this caller.
                return (int) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the drive read on another thread and ignores its result. TaskNumber is
                // evaluated when the worker runs. The axis name was already fixed into sb on this
                // thread.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only when executeInBgThread is true. The drive register's value is dropped
            // on the worker, so this 0 is a placeholder and looks the same as a real 0.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Int16 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.String</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadDriveRegisterInt16(Boolean executeInBgThread, string Axis, RegisterType RegName, int RegNumber)
        {
            // The axis name is used as given, and no Axes lookup is made here. The text becomes
            // "RET = MODBUSREGINT16(<axis>, <type>, <number>)".
            var AxisString = Axis;
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGINT16(");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that yields the drive register's value, cast to int.
                // Errors surface here.
                return (int) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the drive read on another thread and discards its result. The lambda
                // reads TaskNumber and Controller.Commands at run time, not at this call.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only in background mode. Nothing read on the worker comes back, so this 0
            // says nothing about the drive register.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Int32 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [-2147483648,2147483647]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterInt32(Boolean executeInBgThread, RegisterType RegName, int RegNumber, int Value)
        {
            var axes = this.AxisEnumerator;
            // This builds "MODBUSREGINT32 <type>, <number>, <value>", the controller-level 32-bit
            // write. Fields are positional.
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGINT32 ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The lambda captures sb, which is complete and never changed after this point.
                // TaskNumber and Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Int32 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="ConnectionNumber">
        /// <para>ConnectionNumber: Controller connection number. Use quotation marks around this argument to denote a string.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 0]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [-2147483648,2147483647]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterInt32(Boolean executeInBgThread, int ConnectionNumber, RegisterType RegName, int RegNumber, int Value)
        {
            var axes = this.AxisEnumerator;
            // This builds "MODBUSREGINT32 <connection>, <type>, <number>, <value>". The connection
            // is the extra leading field.
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGINT32 ");
            sb.Append(ToString(ConnectionNumber));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb already holds the full connection-level text. The task number is
                // read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Int32 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadRegisterInt32(Boolean executeInBgThread, RegisterType RegName, int RegNumber)
        {
            var axes = this.AxisEnumerator;
            // This builds "RET = MODBUSREGINT32(<type>, <number>)", the assignment form that makes
            // the read yield a value.
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGINT32(");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that returns the 32-bit value, cast to int. Errors from
                // the run or the cast reach this caller.
                return (int) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the 32-bit read on another thread and ignores its result. TaskNumber
                // and Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only when executeInBgThread is true. The 32-bit value read on the worker is
            // dropped, so this 0 looks the same as a register that holds 0.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Int32 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="ConnectionNumber">
        /// <para>ConnectionNumber: Controller connection number. Use quotation marks around this argument to denote a string.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 0]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadRegisterInt32(Boolean executeInBgThread, int ConnectionNumber, RegisterType RegName, int RegNumber)
        {
            var axes = this.AxisEnumerator;
            // This builds "RET = MODBUSREGINT32(<connection>, <type>, <number>)". The leading
            // field selects the connection.
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGINT32(");
            sb.Append(ToString(ConnectionNumber));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that yields the connection register's 32-bit value. Errors
                // surface here.
                return (int) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the connection read on another thread and discards its result.
                // TaskNumber is read inside the lambda, at run time.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only in background mode. The worker's result is discarded, so this 0 is not
            // the connection register's content.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Int32 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.Int32</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [-2147483648,2147483647]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterInt32(Boolean executeInBgThread, int Axis, RegisterType RegName, int RegNumber, int Value)
        {
            // The ordinal becomes an axis name on the calling thread, before any thread starts, so
            // a failing lookup surfaces here in both modes. Only the name is sent, in
            // "MODBUSREGINT32 <axis>, <type>, <number>, <value>".
            var AxisString = Controller.Information.Axes[Axis].Name;
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGINT32 ");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb already holds the resolved axis name, so the worker needs no
                // lookup. TaskNumber is read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Int32 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.String</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [-2147483648,2147483647]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterInt32(Boolean executeInBgThread, string Axis, RegisterType RegName, int RegNumber, int Value)
        {
            // The name goes into the text as given, with no Axes lookup. This differs from the int
            // overload only in skipping the ordinal-to-name step.
            var AxisString = Axis;
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGINT32 ");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb is complete and unchanged from here on. TaskNumber and
                // Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Int32 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.Int32</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadDriveRegisterInt32(Boolean executeInBgThread, int Axis, RegisterType RegName, int RegNumber)
        {
            // The ordinal is resolved on the calling thread before dispatch, so a failing Axes
            // lookup reaches this caller in either mode. The text becomes "RET =
            // MODBUSREGINT32(<axis>, <type>, <number>)".
            var AxisString = Controller.Information.Axes[Axis].Name;
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGINT32(");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that returns the drive's 32-bit value, cast to int. Errors
                // reach this caller.
                return (int) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the drive read on another thread and ignores its result. The axis name
                // was resolved into sb before dispatch, while TaskNumber is read when the worker
                // runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only when executeInBgThread is true. The drive's 32-bit value stays on the
            // worker, so this 0 is a placeholder.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Int32 Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.String</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadDriveRegisterInt32(Boolean executeInBgThread, string Axis, RegisterType RegName, int RegNumber)
        {
            // The axis name is used as given, and no lookup is made here. The text becomes "RET =
            // MODBUSREGINT32(<axis>, <type>, <number>)".
            var AxisString = Axis;
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGINT32(");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that yields the drive's 32-bit value. Errors from the run
                // or the cast surface here.
                return (int) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the drive read on another thread and discards its result. TaskNumber
                // and Controller.Commands are evaluated at run time.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only in background mode. Nothing read on the worker returns here, so this 0
            // says nothing about the drive register.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Float Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Single</para>
        /// <para>Valid Range: [-3.40282E+38,3.40282E+38]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterFloat(Boolean executeInBgThread, RegisterType RegName, int RegNumber, float Value)
        {
            var axes = this.AxisEnumerator;
            // This builds "MODBUSREGSINGLE <type>, <number>, <value>". The float methods use the
            // SINGLE keyword. The digits sent for Value are whatever ToString gives for a float.
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGSINGLE ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The lambda captures sb, which is complete and never changed after this point.
                // TaskNumber and Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Float Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="ConnectionNumber">
        /// <para>ConnectionNumber: Controller connection number. Use quotation marks around this argument to denote a string.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 0]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Single</para>
        /// <para>Valid Range: [-3.40282E+38,3.40282E+38]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterFloat(Boolean executeInBgThread, int ConnectionNumber, RegisterType RegName, int RegNumber, float Value)
        {
            var axes = this.AxisEnumerator;
            // This builds "MODBUSREGSINGLE <connection>, <type>, <number>, <value>". The
            // connection is the extra leading field.
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGSINGLE ");
            sb.Append(ToString(ConnectionNumber));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb already holds the full connection-level text. The task number is
                // read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Float Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public float ReadRegisterFloat(Boolean executeInBgThread, RegisterType RegName, int RegNumber)
        {
            var axes = this.AxisEnumerator;
            // This builds "RET = MODBUSREGSINGLE(<type>, <number>)", the assignment form of the
            // float read.
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGSINGLE(");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that returns the register value. The result is cast to
                // float, and errors from the run or the cast reach this caller.
                return (float) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the float read on another thread and ignores its result. TaskNumber
                // and Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only when executeInBgThread is true. The float read on the worker is
            // dropped, so this 0 (0f) looks the same as a register holding 0.0.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Float Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="ConnectionNumber">
        /// <para>ConnectionNumber: Controller connection number. Use quotation marks around this argument to denote a string.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 0]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public float ReadRegisterFloat(Boolean executeInBgThread, int ConnectionNumber, RegisterType RegName, int RegNumber)
        {
            var axes = this.AxisEnumerator;
            // This builds "RET = MODBUSREGSINGLE(<connection>, <type>, <number>)". The leading
            // field selects the connection.
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGSINGLE(");
            sb.Append(ToString(ConnectionNumber));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that yields the connection register's float value. Errors
                // surface here.
                return (float) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the connection float read on another thread and discards its result.
                // TaskNumber is read inside the lambda, at run time.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only in background mode. The worker's float result is discarded, so this 0
            // carries no register value.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Float Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.Int32</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Single</para>
        /// <para>Valid Range: [-3.40282E+38,3.40282E+38]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterFloat(Boolean executeInBgThread, int Axis, RegisterType RegName, int RegNumber, float Value)
        {
            // The ordinal becomes an axis name on the calling thread, before any thread starts, so
            // a failing lookup surfaces here in both modes. Only the name is sent, in
            // "MODBUSREGSINGLE <axis>, <type>, <number>, <value>".
            var AxisString = Controller.Information.Axes[Axis].Name;
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGSINGLE ");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb already holds the resolved axis name, so the worker needs no
                // lookup. TaskNumber is read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Float Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.String</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Single</para>
        /// <para>Valid Range: [-3.40282E+38,3.40282E+38]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterFloat(Boolean executeInBgThread, string Axis, RegisterType RegName, int RegNumber, float Value)
        {
            // The name goes into the text as given, with no Axes lookup. This differs from the int
            // overload only in skipping the ordinal-to-name step.
            var AxisString = Axis;
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGSINGLE ");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb is complete and unchanged from here on. TaskNumber and
                // Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Float Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.Int32</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public float ReadDriveRegisterFloat(Boolean executeInBgThread, int Axis, RegisterType RegName, int RegNumber)
        {
            // The ordinal is resolved on the calling thread before dispatch, so a failing Axes
            // lookup reaches this caller in either mode. The text becomes "RET =
            // MODBUSREGSINGLE(<axis>, <type>, <number>)".
            var AxisString = Controller.Information.Axes[Axis].Name;
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGSINGLE(");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that returns the drive register's value, cast to float.
                // Errors reach this caller.
                return (float) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the drive float read on another thread and ignores its result. The
                // axis name is already in sb, and TaskNumber is read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only when executeInBgThread is true. The drive's float stays on the worker,
            // so this 0 is a placeholder and not the register's content.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Float Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.String</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public float ReadDriveRegisterFloat(Boolean executeInBgThread, string Axis, RegisterType RegName, int RegNumber)
        {
            // The axis name is used as given, and no lookup is made here. The text becomes "RET =
            // MODBUSREGSINGLE(<axis>, <type>, <number>)".
            var AxisString = Axis;
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGSINGLE(");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that yields the drive's float value. Errors from the run
                // or the cast surface here.
                return (float) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the drive float read on another thread and discards its result.
                // TaskNumber and Controller.Commands are evaluated at run time.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only in background mode. Nothing read on the worker returns here, so this 0
            // says nothing about the drive register.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Double Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Double</para>
        /// <para>Valid Range: [-1.79769313486232E+308,1.79769313486232E+308]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterDouble(Boolean executeInBgThread, RegisterType RegName, int RegNumber, double Value)
        {
            var axes = this.AxisEnumerator;
            // This builds "MODBUSREGDOUBLE <type>, <number>, <value>", the controller-level double
            // write. Fields are positional.
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGDOUBLE ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The lambda captures sb, which is complete and never changed after this point.
                // TaskNumber and Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Double Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="ConnectionNumber">
        /// <para>ConnectionNumber: Controller connection number. Use quotation marks around this argument to denote a string.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 0]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Double</para>
        /// <para>Valid Range: [-1.79769313486232E+308,1.79769313486232E+308]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteRegisterDouble(Boolean executeInBgThread, int ConnectionNumber, RegisterType RegName, int RegNumber, double Value)
        {
            var axes = this.AxisEnumerator;
            // This builds "MODBUSREGDOUBLE <connection>, <type>, <number>, <value>". The
            // connection is the extra leading field.
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGDOUBLE ");
            sb.Append(ToString(ConnectionNumber));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb already holds the full connection-level text. The task number is
                // read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Double Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public double ReadRegisterDouble(Boolean executeInBgThread, RegisterType RegName, int RegNumber)
        {
            var axes = this.AxisEnumerator;
            // This builds "RET = MODBUSREGDOUBLE(<type>, <number>)", the assignment form of the
            // double read.
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGDOUBLE(");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that returns the register value. The result is cast to
                // double, and errors from the run or the cast reach this caller.
                return (double) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the double read on another thread and ignores its result. TaskNumber
                // and Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only when executeInBgThread is true. The double read on the worker is
            // dropped, so this 0 looks the same as a register holding 0.0.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Double Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="ConnectionNumber">
        /// <para>ConnectionNumber: Controller connection number. Use quotation marks around this argument to denote a string.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 0]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public double ReadRegisterDouble(Boolean executeInBgThread, int ConnectionNumber, RegisterType RegName, int RegNumber)
        {
            var axes = this.AxisEnumerator;
            // This builds "RET = MODBUSREGDOUBLE(<connection>, <type>, <number>)". The leading
            // field selects the connection.
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGDOUBLE(");
            sb.Append(ToString(ConnectionNumber));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that yields the connection register's double value. Errors
                // surface here.
                return (double) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the connection double read on another thread and discards its result.
                // TaskNumber is read inside the lambda, at run time.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only in background mode. The worker's double result is discarded, so this 0
            // carries no register value.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Double Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.Int32</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Double</para>
        /// <para>Valid Range: [-1.79769313486232E+308,1.79769313486232E+308]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterDouble(Boolean executeInBgThread, int Axis, RegisterType RegName, int RegNumber, double Value)
        {
            // The ordinal becomes an axis name on the calling thread, before any thread starts, so
            // a failing lookup surfaces here in both modes. Only the name is sent, in
            // "MODBUSREGDOUBLE <axis>, <type>, <number>, <value>".
            var AxisString = Controller.Information.Axes[Axis].Name;
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGDOUBLE ");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb already holds the resolved axis name, so the worker needs no
                // lookup. TaskNumber is read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write Double Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.String</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Value to write to the register.</para>
        /// <para>Type: Double</para>
        /// <para>Valid Range: [-1.79769313486232E+308,1.79769313486232E+308]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveRegisterDouble(Boolean executeInBgThread, string Axis, RegisterType RegName, int RegNumber, double Value)
        {
            // The name goes into the text as given, with no Axes lookup. This differs from the int
            // overload only in skipping the ordinal-to-name step.
            var AxisString = Axis;
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSREGDOUBLE ");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb is complete and unchanged from here on. TaskNumber and
                // Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Double Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.Int32</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public double ReadDriveRegisterDouble(Boolean executeInBgThread, int Axis, RegisterType RegName, int RegNumber)
        {
            // The ordinal is resolved on the calling thread before dispatch, so a failing Axes
            // lookup reaches this caller in either mode. The text becomes "RET =
            // MODBUSREGDOUBLE(<axis>, <type>, <number>)".
            var AxisString = Controller.Information.Axes[Axis].Name;
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGDOUBLE(");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that returns the drive register's value, cast to double.
                // Errors reach this caller.
                return (double) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the drive double read on another thread and ignores its result. The
                // axis name is already in sb, and TaskNumber is read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only when executeInBgThread is true. The drive's double stays on the worker,
            // so this 0 is a placeholder.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read Double Register Value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.String</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="RegName">
        /// <para>RegName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="RegNumber">
        /// <para>RegNumber: The register number in the map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4095]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public double ReadDriveRegisterDouble(Boolean executeInBgThread, string Axis, RegisterType RegName, int RegNumber)
        {
            // The axis name is used as given, and no lookup is made here. The text becomes "RET =
            // MODBUSREGDOUBLE(<axis>, <type>, <number>)".
            var AxisString = Axis;
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSREGDOUBLE(");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(RegName));
            sb.Append(", ");
            sb.Append(ToString(RegNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that yields the drive's double value. Errors from the run
                // or the cast surface here.
                return (double) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the drive double read on another thread and discards its result.
                // TaskNumber and Controller.Commands are evaluated at run time.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only in background mode. Nothing read on the worker returns here, so this 0
            // says nothing about the drive register.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write bit value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="BitName">
        /// <para>BitName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="BitNumber">
        /// <para>BitNumber: The bit number in the register map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4096]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Bit value.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 1]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteBit(Boolean executeInBgThread, RegisterType BitName, int BitNumber, int Value)
        {
            var axes = this.AxisEnumerator;
            // This builds "MODBUSBIT <type>, <bit>, <value>". A bit number takes the place of the
            // register number, and Value is documented as 0 or 1.
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSBIT ");
            sb.Append(ToString(BitName));
            sb.Append(", ");
            sb.Append(ToString(BitNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The lambda captures sb, which is complete and never changed after this point.
                // TaskNumber and Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write bit value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="ConnectionNumber">
        /// <para>ConnectionNumber: Controller connection number. Use quotation marks around this argument to denote a string.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 0]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="BitName">
        /// <para>BitName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="BitNumber">
        /// <para>BitNumber: The bit number in the register map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4096]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Bit value.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 1]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteBit(Boolean executeInBgThread, int ConnectionNumber, RegisterType BitName, int BitNumber, int Value)
        {
            var axes = this.AxisEnumerator;
            // This builds "MODBUSBIT <connection>, <type>, <bit>, <value>". The connection is the
            // extra leading field.
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSBIT ");
            sb.Append(ToString(ConnectionNumber));
            sb.Append(", ");
            sb.Append(ToString(BitName));
            sb.Append(", ");
            sb.Append(ToString(BitNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb already holds the full connection-level text. The task number is
                // read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read bit value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="BitName">
        /// <para>BitName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="BitNumber">
        /// <para>BitNumber: The bit number in the register map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4096]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadBit(Boolean executeInBgThread, RegisterType BitName, int BitNumber)
        {
            var axes = this.AxisEnumerator;
            // This builds "RET = MODBUSBIT(<type>, <bit>)", the assignment form of the bit read.
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSBIT(");
            sb.Append(ToString(BitName));
            sb.Append(", ");
            sb.Append(ToString(BitNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that returns the bit's state, cast to int. Errors from the
                // run or the cast reach this caller.
                return (int) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the bit read on another thread and ignores its result. TaskNumber and
                // Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only when executeInBgThread is true. The bit read on the worker is dropped,
            // so this 0 looks the same as a bit that is really clear.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read bit value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="ConnectionNumber">
        /// <para>ConnectionNumber: Controller connection number. Use quotation marks around this argument to denote a string.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 0]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="BitName">
        /// <para>BitName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="BitNumber">
        /// <para>BitNumber: The bit number in the register map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4096]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadBit(Boolean executeInBgThread, int ConnectionNumber, RegisterType BitName, int BitNumber)
        {
            var axes = this.AxisEnumerator;
            // This builds "RET = MODBUSBIT(<connection>, <type>, <bit>)". The leading field
            // selects the connection.
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSBIT(");
            sb.Append(ToString(ConnectionNumber));
            sb.Append(", ");
            sb.Append(ToString(BitName));
            sb.Append(", ");
            sb.Append(ToString(BitNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that yields the connection bit's state. Errors surface
                // here.
                return (int) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the connection bit read on another thread and discards its result.
                // TaskNumber is read inside the lambda, at run time.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only in background mode. The worker's bit value is discarded, so this 0 is
            // not the bit's state.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write bit value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.Int32</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="BitName">
        /// <para>BitName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="BitNumber">
        /// <para>BitNumber: The bit number in the register map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4096]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Bit value.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 1]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveBit(Boolean executeInBgThread, int Axis, RegisterType BitName, int BitNumber, int Value)
        {
            // The ordinal becomes an axis name on the calling thread, before any thread starts, so
            // a failing lookup surfaces here in both modes. Only the name is sent, in "MODBUSBIT
            // <axis>, <type>, <bit>, <value>".
            var AxisString = Controller.Information.Axes[Axis].Name;
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSBIT ");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(BitName));
            sb.Append(", ");
            sb.Append(ToString(BitNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb already holds the resolved axis name, so the worker needs no
                // lookup. TaskNumber is read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Write bit value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.String</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="BitName">
        /// <para>BitName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="BitNumber">
        /// <para>BitNumber: The bit number in the register map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4096]</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="Value">
        /// <para>Value: Bit value.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 1]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public void WriteDriveBit(Boolean executeInBgThread, string Axis, RegisterType BitName, int BitNumber, int Value)
        {
            // The name goes into the text as given, with no Axes lookup. This differs from the int
            // overload only in skipping the ordinal-to-name step.
            var AxisString = Axis;
            var sb = new System.Text.StringBuilder();
            sb.Append("MODBUSBIT ");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(BitName));
            sb.Append(", ");
            sb.Append(ToString(BitNumber));
            sb.Append(", ");
            sb.Append(ToString(Value));
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The captured sb is complete and unchanged from here on. TaskNumber and
                // Controller.Commands are evaluated when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read bit value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.Int32</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="BitName">
        /// <para>BitName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="BitNumber">
        /// <para>BitNumber: The bit number in the register map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4096]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadDriveBit(Boolean executeInBgThread, int Axis, RegisterType BitName, int BitNumber)
        {
            // The ordinal is resolved on the calling thread before dispatch, so a failing Axes
            // lookup reaches this caller in either mode. The text becomes "RET = MODBUSBIT(<axis>,
            // <type>, <bit>)".
            var AxisString = Controller.Information.Axes[Axis].Name;
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSBIT(");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(BitName));
            sb.Append(", ");
            sb.Append(ToString(BitNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that returns the drive bit's state, cast to int. Errors
                // reach this caller.
                return (int) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the drive bit read on another thread and ignores its result. The axis
                // name is already in sb, and TaskNumber is read when the worker runs.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only when executeInBgThread is true. The drive bit read on the worker is
            // dropped, so this 0 looks the same as a clear bit.
            return 0;
        }

        /// <remarks><para>This command is obsolete. The new Modbus implementation does not require this command. Refer to the
        /// Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200
        /// Help file.
        /// </para><para>Read bit value.</para>
        /// <para>Executes command synchronously.</para></remarks>
        /// <param name="executeInBgThread">When true the command executes in a asynch bg thread.</param>
        /// <param name="Axis">
        /// <para>Axis: Name(String) or ordinal axis number(int) to apply the command to.</para>
        /// <para>Type: System.String</para>
        /// <para>Valid Range: Any axis indexer, such as X, Y1, N3, etc.</para>
        /// <para>Units:</para>
        /// </param>
        /// <param name="BitName">
        /// <para>BitName: Register Type</para>
        /// <para>Type: RegisterType</para>
        /// <para>Valid Range: *See below*</para>
        /// <para>Units: None</para>
        /// <para>Register Type.  The valid values are as follows.</para>
        /// <para>0 - REQ</para>
        /// <para>1 - STA</para>
        /// <para>2 - HUB</para>
        /// <para>3 - MOD</para>
        /// <para>4 - MON</para>
        /// </param>
        /// <param name="BitNumber">
        /// <para>BitNumber: The bit number in the register map.</para>
        /// <para>Type: Int</para>
        /// <para>Valid Range: [0, 4096]</para>
        /// <para>Units:</para>
        /// </param>
        /// <exception cref="AxisException">One or more specified axes has faulted, is disabled, is not attached to any task, or is attached to another task.</exception>
        [Obsolete("This command is obsolete. The new Modbus implementation does not require this command. Refer to the Fieldbus Mapping Dialog help topic for more information. For more information, refer to the main A3200 Help file.")]
        public int ReadDriveBit(Boolean executeInBgThread, string Axis, RegisterType BitName, int BitNumber)
        {
            // The axis name is used as given, and no lookup is made here. The text becomes "RET =
            // MODBUSBIT(<axis>, <type>, <bit>)".
            var AxisString = Axis;
            var sb = new System.Text.StringBuilder();
            sb.Append(Global.ImmediateCommandsReturnVariableName);
            sb.Append(" = MODBUSBIT(");
            sb.Append(ToString(AxisString));
            sb.Append(", ");
            sb.Append(ToString(BitName));
            sb.Append(", ");
            sb.Append(ToString(BitNumber));
            sb.Append(")");
            if (!executeInBgThread)
            {
                // This is the only path that yields the drive bit's state. Errors from the run or
                // the cast surface here.
                return (int) ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // This runs the drive bit read on another thread and discards its result.
                // TaskNumber and Controller.Commands are evaluated at run time.
                InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => { ((Garvaren.A3200.Commands.RootCommands)Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); return;}));
            }
            // Reached only in background mode. Nothing read on the worker returns here, so this 0
            // says nothing about the drive bit.
            return 0;
        }
    }
}
