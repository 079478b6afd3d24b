/*
 * Assigns numeric codes to kinds of value sources: variables, parameters, I/O, status items,
 * fieldbus and Modbus data, and constants.
 */
namespace Garvaren.Automation1.DotNet
{
    internal enum PtrType
    {
        /// <summary>
        /// NULL is 0, which is also the value a field of this enum type holds before anything is
        /// assigned.
        /// </summary>
        NULL = 0,
        CSP_CSPARM_VAR = 1,
        STR_GLOBAL_VAR = 5,
        STR_TASK_VAR = 6,
        STR_PROGRAM_VAR = 7,
        DBL_GLOBAL_VAR = 8,
        DBL_TASK_VAR = 9,
        DBL_PROGRAM_VAR = 10,
        DBL_CSPARM_VAR = 11,
        MASK_CSPARM_VAR = 12,

        /// <summary>
        /// Codes are explicit and have gaps, 2 to 4, 13 to 16 and 36, so a member's value cannot be
        /// derived from its position in the list.
        /// </summary>
        DBL_AXIS_PARM = 17,
        DBL_TASK_PARM = 18,
        DBL_SYSTEM_PARM = 19,

        BYTE_BI_VIO = 20,
        BYTE_BO_VIO = 21,
        WORD_RI_VIO = 22,
        WORD_RO_VIO = 23,

        BYTE_DI_IO = 24,
        BYTE_DO_IO = 25,
        WORD_WI_IO = 26,
        WORD_WO_IO = 27,
        DBL_AI_IO = 28,
        DBL_AO_IO = 29,
        BYTE_PORT_IO = 30,

        DBL_AXISSTAT_ITEM = 31,
        DBL_TASKSTAT_ITEM = 32,
        DBL_SYSTEMSTAT_ITEM = 33,
        DBL_TASK_INFO_VAR = 34,
        DBL_TASKINDEX_VAR = 35,
        DBL_TASK_RETURN_VAR = 37,

        FieldbusInput = 38,
        FieldbusOutput = 39,

        Const_DWORD = 40,
        Const_AxisIndex = 41,
        Const_CSParmIndex = 42,

        ModbusMasterInputWords = 43,
        ModbusMasterOutputWords = 44,
        ModbusMasterInputBits = 45,
        ModbusMasterOutputBits = 46,
        ModbusMasterOutputWordsStatus = 47,
        ModbusMasterOutputBitsStatus = 48,
        ModbusSlaveInputWords = 49,
        ModbusSlaveOutputWords = 50,
        ModbusSlaveInputBits = 51,
        ModbusSlaveOutputBits = 52,

        AxisStatus = 53,
        TaskStatus = 54,
        SystemStatus = 55,

        Const_AxisMask = 56,

        DriveModbusMasterInputWords = 57,
        DriveModbusMasterOutputWords = 58,
        DriveModbusMasterInputBits = 59,
        DriveModbusMasterOutputBits = 60,
        DriveModbusMasterOutputWordsStatus = 61,
        DriveModbusMasterOutputBitsStatus = 62,

        AxisMaskCast = 63,
    }
}
