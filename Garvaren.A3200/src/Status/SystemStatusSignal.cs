/*
 * Names the system-wide status signals by fixed integer codes, from 0x33 (51) up to 0x1aa (426),
 * and attaches a display string to each through CustomDisplayName. The explicit numbers are what
 * identify each member, so declaration order does not matter. Changing a value changes which code
 * a member stands for. An int that matches no member still casts to this type without error, and
 * its ToString() is just the number. Members marked EditorBrowsable(Never) stay fully usable but
 * are hidden from IntelliSense in projects that reference this assembly. No code here is also used
 * by TaskStatusSignal.
 */
namespace Garvaren.A3200.Status
{
    using System;
    using System.ComponentModel;

    public enum SystemStatusSignal
    {
        /// <summary>
        /// Codes 0x33 through 0x36 (51 to 54) run in sequence, and 0x37 is skipped before Timer, so
        /// Enum.IsDefined(typeof(SystemStatusSignal), 0x37) is false.
        /// </summary>
        [CustomDisplayName("Virtual Binary Input")]
        VirtualBinaryInput = 0x33,
        [CustomDisplayName("Virtual Binary Output")]
        VirtualBinaryOutput = 0x34,
        [CustomDisplayName("Virtual Register Input")]
        VirtualRegisterInput = 0x35,
        [CustomDisplayName("Virtual Register Output")]
        VirtualRegisterOutput = 0x36,
        [CustomDisplayName("Timer")]
        Timer = 0x38,
        [CustomDisplayName("Timer Performance")]
        TimerPerformance = 0x39,
        [CustomDisplayName("Global Variable")]
        GlobalVariable = 0x4a,
        /// <summary>
        /// Hidden from IntelliSense but still a public member that can be cast to and from its
        /// code. Whether EditorBrowsable comes before or after CustomDisplayName has no effect.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Library Command")]
        LibraryCommand = 0x94,
        /// <summary>
        /// DataCollectionSampleTime at 0x95 directly follows LibraryCommand at 0x94. The related
        /// DataCollectionSampleIndex jumps to 0xa1 (161), and DataCollectionStatus jumps to 0xff
        /// (255).
        /// </summary>
        [CustomDisplayName("Data Collection Sample Time")]
        DataCollectionSampleTime = 0x95,
        [CustomDisplayName("Data Collection Sample Index")]
        DataCollectionSampleIndex = 0xa1,
        /// <summary>
        /// The four ZYGO position codes are consecutive, 0xa4 to 0xa7, so position n has code 0xa4
        /// + n - 1; for example, ZYGOPosition3 is 0xa4 + 2 = 0xa6.
        /// </summary>
        [CustomDisplayName("ZYGO Position 1")]
        ZYGOPosition1 = 0xa4,
        [CustomDisplayName("ZYGO Position 2")]
        ZYGOPosition2 = 0xa5,
        [CustomDisplayName("ZYGO Position 3")]
        ZYGOPosition3 = 0xa6,
        [CustomDisplayName("ZYGO Position 4")]
        ZYGOPosition4 = 0xa7,
        /// <summary>
        /// Written in decimal: 170 equals 0xaa, which puts it directly before
        /// PCModbusSlaveConnected at 0xab. Mixing number bases changes nothing at run time.
        /// </summary>
        [CustomDisplayName("PC Modbus Master Connected")]
        PCModbusMasterConnected = 170,
        [CustomDisplayName("PC Modbus Slave Connected")]
        PCModbusSlaveConnected = 0xab,
        /// <summary>
        /// Master and slave codes come in adjacent pairs: 0xae and 0xaf for the error codes, then
        /// 0xb0 and 0xb1 for the error locations.
        /// </summary>
        [CustomDisplayName("PC Modbus Master Error Code")]
        PCModbusMasterErrorCode = 0xae,
        [CustomDisplayName("PC Modbus Slave Error Code")]
        PCModbusSlaveErrorCode = 0xaf,
        [CustomDisplayName("PC Modbus Master Error Location")]
        PCModbusMasterErrorLocation = 0xb0,
        [CustomDisplayName("PC Modbus Slave Error Location")]
        PCModbusSlaveErrorLocation = 0xb1,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Stop Watch Timer")]
        StopWatchTimer = 0xc5,
        [CustomDisplayName("Scopetrig ID")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ScopetrigID = 0xd1,
        [CustomDisplayName("Estimated Processor Usage")]
        EstimatedProcessorUsage = 0xec,
        /// <summary>
        /// 0xff (255) is the last code that fits in a byte. In an unchecked context, a byte cast of
        /// any later member wraps; for example, (byte)SignalLogState is 270 - 256 = 14.
        /// </summary>
        [CustomDisplayName("Data Collection Status")]
        DataCollectionStatus = 0xff,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Signal Log State")]
        SignalLogState = 270,
        /// <summary>
        /// The Fieldbus connection and error codes run without a gap from 0x11c to 0x120 (284 to
        /// 288), and SafeZoneViolationMask continues the run at 0x121.
        /// </summary>
        [CustomDisplayName("Fieldbus Connected")]
        FieldbusConnected = 0x11c,
        [CustomDisplayName("Fieldbus Error Code")]
        FieldbusErrorCode = 0x11d,
        [CustomDisplayName("Fieldbus Error Location")]
        FieldbusErrorLocation = 0x11e,
        [CustomDisplayName("Fieldbus Active Connections")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        FieldbusActiveConnections = 0x11f,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Fieldbus Inactive Connections")]
        FieldbusInactiveConnections = 0x120,
        /// <summary>
        /// No member lies between 0x121 (289) and 0x141 (321), a gap of 32. An int in that range,
        /// such as 300, casts to an unnamed value that prints as "300".
        /// </summary>
        [CustomDisplayName("Safe Zone Violation Mask")]
        SafeZoneViolationMask = 0x121,
        [CustomDisplayName("Safe Zone Active Mask")]
        SafeZoneActiveMask = 0x141,
        /// <summary>
        /// Every code from 0x154 (340) to 0x165 (357) belongs to a member, and each of these
        /// Fieldbus and Modbus block members is hidden from IntelliSense.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Fieldbus Inputs")]
        FieldbusInputs = 0x154,
        [CustomDisplayName("Fieldbus Outputs")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        FieldbusOutputs = 0x155,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Modbus Master Input Words")]
        ModbusMasterInputWords = 0x156,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Modbus Master Output Words")]
        ModbusMasterOutputWords = 0x157,
        [CustomDisplayName("Modbus Master Input Bits")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ModbusMasterInputBits = 0x158,
        [CustomDisplayName("Modbus Master Output Bits")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ModbusMasterOutputBits = 0x159,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Modbus Master Output Status Bits")]
        ModbusMasterOutputStatusBits = 0x15a,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Modbus Master Output Status Words")]
        ModbusMasterOutputStatusWords = 0x15b,
        [CustomDisplayName("Modbus Slave Input Words")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ModbusSlaveInputWords = 0x15c,
        [CustomDisplayName("Modbus Slave Output Words")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ModbusSlaveOutputWords = 0x15d,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Modbus Slave Input Bits")]
        ModbusSlaveInputBits = 0x15e,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Modbus Slave Output Bits")]
        ModbusSlaveOutputBits = 0x15f,
        /// <summary>
        /// Each Drive Modbus master code equals the matching Modbus master code plus 0x0a, in the
        /// same order. For example, DriveModbusMasterInputBits 0x162 = ModbusMasterInputBits 0x158
        /// + 0x0a.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Drive Modbus Master Input Words")]
        DriveModbusMasterInputWords = 0x160,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Drive Modbus Master Output Words")]
        DriveModbusMasterOutputWords = 0x161,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Drive Modbus Master Input Bits")]
        DriveModbusMasterInputBits = 0x162,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Drive Modbus Master Output Bits")]
        DriveModbusMasterOutputBits = 0x163,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Drive Modbus Master Output Status Bits")]
        DriveModbusMasterOutputStatusBits = 0x164,
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Drive Modbus Master Output Status Words")]
        DriveModbusMasterOutputStatusWords = 0x165,
        /// <summary>
        /// SystemParameter at 0x17b (379) is the only code between the Drive Modbus block, which
        /// ends at 0x165, and the ThermoComp block, which starts at 0x1a4.
        /// </summary>
        [CustomDisplayName("System Parameter")]
        SystemParameter = 0x17b,
        /// <summary>
        /// 420 in decimal is 0x1a4, so the ThermoComp codes run from 0x1a4 to 0x1a7 (420 to 423).
        /// Only ThermoCompStatus is left visible to IntelliSense.
        /// </summary>
        [CustomDisplayName("ThermoComp Sensor Temperature")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ThermoCompSensorTemperature = 420,
        [CustomDisplayName("ThermoComp Controlling Temperature")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ThermoCompControllingTemperature = 0x1a5,
        [CustomDisplayName("ThermoComp Compensating Temperature")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ThermoCompCompensatingTemperature = 0x1a6,
        [CustomDisplayName("ThermoComp Status")]
        ThermoCompStatus = 0x1a7,
        /// <summary>
        /// 0x1aa (426) is the highest code in this enum, and neither 0x1a8 nor 0x1a9 is a member.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Stepper Verification Mask")]
        StepperVerificationMask = 0x1aa
    }
}
