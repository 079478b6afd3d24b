using System.Collections.Generic;
using System.Linq;

namespace Garvaren.A3200.Variables
{
    /// <summary>
    /// Identifies the context in which a program variable resides.
    /// </summary>
    public enum VariableContext
    {
        /// <summary>
        /// The program bank. This variable type is for user application data that is to be accessed from within their programs. A program access is specific to the program being executed. The user must assign a base address for their application data. This prevents data from being overwritten when the system changes programs.
        /// </summary>
        [CustomDisplayName("Program")]
        Program,
        /// <summary>
        /// The task bank. This variable type is identical to programs except the system does not change the bank contents when the task executes a new program.
        /// </summary>
        [CustomDisplayName("Task")]
        Task,
        /// <summary>
        /// The task system bank. This variable type is intended for system information only and the user cannot access it from within their programs.
        /// </summary>
        [CustomDisplayName("Global")]
        Global,
        /// <summary>
        /// The push down stack. It emulates a C code calling convention and should be used for passing function arguments.
        /// </summary>
        [CustomDisplayName("Stack")]
        Stack,
        /// <summary>
        /// Task information. This variable type provides information about the current state of the task.
        /// </summary>
        [CustomDisplayName("Task Info")]
        TaskInfo = 5,
        /// <summary>
        /// The return value from a function call.
        /// </summary>
        [CustomDisplayName("Task Return")]
        TaskReturn,
        /// <summary>
        /// TaskInfo is pinned to 5, so these members continue from 7 upward. Value 4 is left
        /// unnamed.
        /// </summary>
        [CustomDisplayName("Virtual Binary Input")]
        VirtualBinaryInput,
        [CustomDisplayName("Virtual Binary Output")]
        VirtualBinaryOutput,
        [CustomDisplayName("Virtual Register Input")]
        VirtualRegisterInput,
        [CustomDisplayName("Virtual Register Output")]
        VirtualRegisterOutput,
        /// <summary>
        /// The implicit numbering continues through every Modbus member, so reordering or inserting
        /// any member shifts all later values.
        /// </summary>
        [CustomDisplayName("Modbus Master Input Word")]
        ModbusMasterInputWord,
        [CustomDisplayName("Modbus Master Output Word")]
        ModbusMasterOutputWord,
        [CustomDisplayName("Modbus Master Output Word Status")]
        ModbusMasterOutputWordStatus,
        [CustomDisplayName("Modbus Master Input Bit")]
        ModbusMasterInputBit,
        [CustomDisplayName("Modbus Master Output Bit")]
        ModbusMasterOutputBit,
        [CustomDisplayName("Modbus Master Output Bit Status")]
        ModbusMasterOutputBitStatus,
        [CustomDisplayName("Modbus Slave Input Word")]
        ModbusSlaveInputWord,
        [CustomDisplayName("Modbus Slave Output Word")]
        ModbusSlaveOutputWord,
        [CustomDisplayName("Modbus Slave Input Bit")]
        ModbusSlaveInputBit,
        [CustomDisplayName("Modbus Slave Output Bit")]
        ModbusSlaveOutputBit,
        [CustomDisplayName("Drive Modbus Master Input Word")]
        DriveModbusMasterInputWord,
        [CustomDisplayName("Drive Modbus Master Output Word")]
        DriveModbusMasterOutputWord,
        [CustomDisplayName("Drive Modbus Master Output Word Status")]
        DriveModbusMasterOutputWordStatus,
        [CustomDisplayName("Drive Modbus Master Input Bit")]
        DriveModbusMasterInputBit,
        [CustomDisplayName("Drive Modbus Master Output Bit")]
        DriveModbusMasterOutputBit,
        [CustomDisplayName("Drive Modbus Master Output Bit Status")]
        DriveModbusMasterOutputBitStatus,
        /// <summary>
        /// FieldbusInput and FieldbusOutput take the last two implicit values.
        /// </summary>
        [CustomDisplayName("Fieldbus Input")]
        FieldbusInput,
        [CustomDisplayName("Fieldbus Output")]
        FieldbusOutput,
    }
}
