namespace Garvaren.A3200.DataCollection
{
    using Garvaren.Common;

    /// <summary>
    /// Signals sampled at controller level rather than per axis. Each value is the numeric id
    /// handed to the controller, so existing numbers must never be renumbered or reused. The gaps
    /// between them belong to signals defined elsewhere. The CustomDisplayName text is what users
    /// see, so it can change without affecting the id.
    /// </summary>
    public enum SystemDataSignal : int
    {
        /// <summary>
        /// Indicates the state of the virtual binary input. Specify the bit number and task index to retrieve a specific bit.
        /// </summary>
        [CustomDisplayName("Virtual Binary Input")]
        VirtualBinaryInput = 51,
        /// <summary>
        /// Indicates the state of the virtual binary output. Specify the bit number and task index to retrieve specific value.
        /// </summary>
        [CustomDisplayName("Virtual Binary Output")]
        VirtualBinaryOutput = 52,
        /// <summary>
        /// Indicates the value of the virtual register input upon read. Specify the register number and task index looking up a specific value.
        /// </summary>
        [CustomDisplayName("Virtual Register Input")]
        VirtualRegisterInput = 53,
        /// <summary>
        /// Indicates the value of the virtual register upon read. Specify the register number and task index looking up a specific value.
        /// </summary>
        [CustomDisplayName("Virtual Register Output")]
        VirtualRegisterOutput = 54,
        /// <summary>
        /// Indicates the value of the system timer.
        /// </summary>
        [CustomDisplayName("Timer")]
        Timer = 56,
        /// <summary>
        /// Indicates the processor usage of the system.
        /// </summary>
        [CustomDisplayName("Timer Performance")]
        TimerPerformance = 57,
        /// <summary>
        /// Specify the name of the variable to monitor.
        /// </summary>
        [CustomDisplayName("Global Variable")]
        GlobalVariable = 74,
        /// <summary>
        /// Build a custom signal based on library commands and/or functions.
        /// </summary>
        [CustomDisplayName("Library Command")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        LibraryCommand = 148,
        /// <summary>
        /// Indicated the nominal sample time of the data collection task.
        /// </summary>
        [CustomDisplayName("Data Collection Sample Time")]
        DataCollectionSampleTime = 149,
        /// <summary>
        /// Index of the current sample within the data collection run. It pairs with
        /// DataCollectionSampleTime when samples need lining up by position rather than by time.
        /// </summary>
        [CustomDisplayName("Data Collection Sample Index")]
        DataCollectionSampleIndex = 161,
        /// <summary>
        /// Latest Zygo comparative position measuring interferometer position 1.
        /// </summary>
        [CustomDisplayName("ZYGO Position 1")]
        ZYGOPosition1 = 164,
        /// <summary>
        /// Latest Zygo comparative position measuring interferometer position 2.
        /// </summary>
        [CustomDisplayName("ZYGO Position 2")]
        ZYGOPosition2 = 165,
        /// <summary>
        /// Latest Zygo comparative position measuring interferometer position 3.
        /// </summary>
        [CustomDisplayName("ZYGO Position 3")]
        ZYGOPosition3 = 166,
        /// <summary>
        /// Latest Zygo comparative position measuring interferometer position 4.
        /// </summary>
        [CustomDisplayName("ZYGO Position 4")]
        ZYGOPosition4 = 167,
        /// <summary>
        /// Modbus/TCP master connection state.
        /// </summary>
        [CustomDisplayName("PC Modbus Master Connected")]
        PCModbusMasterConnected = 170,
        /// <summary>
        /// Modbus/TCP slave connection state.
        /// </summary>
        [CustomDisplayName("PC Modbus Slave Connected")]
        PCModbusSlaveConnected = 171,
        /// <summary>
        /// Error code for last Modbus/TCP master error.
        /// </summary>
        [CustomDisplayName("PC Modbus Master Error Code")]
        PCModbusMasterErrorCode = 174,
        /// <summary>
        /// Error code for last Modbus/TCP slave error.
        /// </summary>
        [CustomDisplayName("PC Modbus Slave Error Code")]
        PCModbusSlaveErrorCode = 175,
        /// <summary>
        /// Last modbus/TCP master error.
        /// </summary>
        [CustomDisplayName("PC Modbus Master Error Location")]
        PCModbusMasterErrorLocation = 176,
        /// <summary>
        /// Last modbus/TCP slave error.
        /// </summary>
        [CustomDisplayName("PC Modbus Slave Error Location")]
        PCModbusSlaveErrorLocation = 177,
        /// <summary>
        /// Hidden from IntelliSense by EditorBrowsable Never, but still a valid id. Removing the
        /// member would break any stored configuration or code that uses its number.
        /// </summary>
        [CustomDisplayName("Stop Watch Timer")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        StopWatchTimer = 197,
        /// <summary>
        /// Hidden id tied to the scope trigger mechanism. ScopeTrigId and the ScopeTrig trigger
        /// types in DataSignalConfig.cs work with the same feature.
        /// </summary>
        [CustomDisplayName("Scopetrig ID")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ScopetrigID = 209,
        /// <summary>
        /// Latest processor percentage utilization.
        /// </summary>
        [CustomDisplayName("Estimated Processor Usage")]
        EstimatedProcessorUsage = 236,
        /// <summary>
        /// Flags indicating offline data collection status.
        /// </summary>
        [CustomDisplayName("Data Collection Status")]
        DataCollectionStatus = 255,
        /// <summary>
        /// Hidden signal. Its number, 270, sits between DataCollectionStatus and the fieldbus
        /// group, and it must keep that value.
        /// </summary>
        [CustomDisplayName("Signal Log State")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        SignalLogState = 270,
        /// <summary>
        /// State of the fieldbus connection.
        /// </summary>
        [CustomDisplayName("Fieldbus Connected")]
        FieldbusConnected = 284,
        /// <summary>
        /// Error code of the most recent failure.
        /// </summary>
        [CustomDisplayName("Fieldbus Error Code")]
        FieldbusErrorCode = 285,
        /// <summary>
        /// Error location of the most recent failure.
        /// </summary>
        [CustomDisplayName("Fieldbus Error Location")]
        FieldbusErrorLocation = 286,
        /// <summary>
        /// Hidden fieldbus connection counter. It follows FieldbusErrorLocation at 286 and takes
        /// the next free id in that run.
        /// </summary>
        [CustomDisplayName("Fieldbus Active Connections")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        FieldbusActiveConnections = 287,
        /// <summary>
        /// Hidden companion to FieldbusActiveConnections, at the next consecutive id.
        /// </summary>
        [CustomDisplayName("Fieldbus Inactive Connections")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        FieldbusInactiveConnections = 288,
        /// <summary>
        /// Bit mask of safe zones, one bit per zone. Unlike the neighbouring fieldbus entries it is
        /// left visible to IntelliSense.
        /// </summary>
        [CustomDisplayName("Safe Zone Violation Mask")]
        SafeZoneViolationMask = 289,
        /// <summary>
        /// Mask in the same layout as SafeZoneViolationMask. Its id, 321, is far from 289, so the
        /// two are not adjacent in numbering.
        /// </summary>
        [CustomDisplayName("Safe Zone Active Mask")]
        SafeZoneActiveMask = 321,
        /// <summary>
        /// Hidden fieldbus input and output pair at 340 and 341. They lead the run of consecutive
        /// ids that ends at 357.
        /// </summary>
        [CustomDisplayName("Fieldbus Inputs")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        FieldbusInputs = 340,
        /// <summary>
        /// Hidden output half of the fieldbus pair that starts at 340.
        /// </summary>
        [CustomDisplayName("Fieldbus Outputs")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        FieldbusOutputs = 341,
        /// <summary>
        /// The Modbus master group runs from 342 to 347 in the order input words, output words,
        /// input bits, output bits, output status bits, output status words. The slave group at 348
        /// to 351 and the drive group at 352 to 357 follow the same order.
        /// </summary>
        [CustomDisplayName("Modbus Master Input Words")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ModbusMasterInputWords = 342,
        /// <summary>
        /// Hidden; second entry of the master group, at 343.
        /// </summary>
        [CustomDisplayName("Modbus Master Output Words")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ModbusMasterOutputWords = 343,
        /// <summary>
        /// Hidden; third entry of the master group, at 344.
        /// </summary>
        [CustomDisplayName("Modbus Master Input Bits")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ModbusMasterInputBits = 344,
        /// <summary>
        /// Hidden; fourth entry of the master group, at 345.
        /// </summary>
        [CustomDisplayName("Modbus Master Output Bits")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ModbusMasterOutputBits = 345,
        /// <summary>
        /// Hidden; fifth entry of the master group, at 346.
        /// </summary>
        [CustomDisplayName("Modbus Master Output Status Bits")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ModbusMasterOutputStatusBits = 346,
        /// <summary>
        /// Hidden; last entry of the master group, at 347.
        /// </summary>
        [CustomDisplayName("Modbus Master Output Status Words")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ModbusMasterOutputStatusWords = 347,
        /// <summary>
        /// The slave group has only the four word and bit entries, from 348 to 351, and no status
        /// entries.
        /// </summary>
        [CustomDisplayName("Modbus Slave Input Words")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ModbusSlaveInputWords = 348,
        /// <summary>
        /// Hidden; slave output words, at 349.
        /// </summary>
        [CustomDisplayName("Modbus Slave Output Words")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ModbusSlaveOutputWords = 349,
        /// <summary>
        /// Hidden; slave input bits, at 350.
        /// </summary>
        [CustomDisplayName("Modbus Slave Input Bits")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ModbusSlaveInputBits = 350,
        /// <summary>
        /// Hidden; slave output bits, at 351, which ends the slave group.
        /// </summary>
        [CustomDisplayName("Modbus Slave Output Bits")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ModbusSlaveOutputBits = 351,
        /// <summary>
        /// The drive Modbus master group, from 352 to 357, repeats the six-entry order of the PC
        /// master group that starts at 342.
        /// </summary>
        [CustomDisplayName("Drive Modbus Master Input Words")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveModbusMasterInputWords = 352,
        /// <summary>
        /// Hidden; drive master output words, at 353.
        /// </summary>
        [CustomDisplayName("Drive Modbus Master Output Words")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveModbusMasterOutputWords = 353,
        /// <summary>
        /// Hidden; drive master input bits, at 354.
        /// </summary>
        [CustomDisplayName("Drive Modbus Master Input Bits")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveModbusMasterInputBits = 354,
        /// <summary>
        /// Hidden; drive master output bits, at 355.
        /// </summary>
        [CustomDisplayName("Drive Modbus Master Output Bits")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveModbusMasterOutputBits = 355,
        /// <summary>
        /// Hidden; drive master output status bits, at 356.
        /// </summary>
        [CustomDisplayName("Drive Modbus Master Output Status Bits")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveModbusMasterOutputStatusBits = 356,
        /// <summary>
        /// Hidden; drive master output status words, at 357, which ends the group.
        /// </summary>
        [CustomDisplayName("Drive Modbus Master Output Status Words")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveModbusMasterOutputStatusWords = 357,
        /// <summary>
        /// System parameter read as a signal. It carries no EditorBrowsable attribute, so it stays
        /// visible.
        /// </summary>
        [CustomDisplayName("System Parameter")]
        SystemParameter = 379,
        /// <summary>
        /// Current thermal sensor temperature.
        /// </summary>
        [CustomDisplayName("ThermoComp Sensor Temperature")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ThermoCompSensorTemperature = 420,
        /// <summary>
        /// Temperature at which the axis distances are currently being controlled.
        /// </summary>
        [CustomDisplayName("ThermoComp Controlling Temperature")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ThermoCompControllingTemperature = 421,
        /// <summary>
        /// Temperature being compensated by ThermoComp that is advertised as a position to the controller.
        /// </summary>
        [CustomDisplayName("ThermoComp Compensating Temperature")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ThermoCompCompensatingTemperature = 422,
        /// <summary>
        /// Status flags for the ThermoComp file loaded at this instant.
        /// </summary>
        [CustomDisplayName("ThermoComp Status")]
        ThermoCompStatus = 423,
        /// <summary>
        /// Hidden mask signal and the highest id in this enum, at 426.
        /// </summary>
        [CustomDisplayName("Stepper Verification Mask")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        StepperVerificationMask = 426,
    }

    /// <summary>
    /// Per-axis signals read from the drive side. Values are controller ids, as in
    /// SystemDataSignal, and must stay fixed. No underlying type is declared, so this enum defaults
    /// to int, the same as SystemDataSignal's explicit int.
    /// </summary>
    public enum AxisExtendedDataSignal
    {
        /// <summary>
        /// The amount of current feedback voltage from the drive.
        /// </summary>
        [CustomDisplayName("Current Feedback")]
        CurrentFeedback = 7,
        /// <summary>
        /// The current command output voltage by the drive.
        /// </summary>
        [CustomDisplayName("Current Command")]
        CurrentCommand = 8,
        /// <summary>
        /// The analog input signal value at channel 0.
        /// </summary>
        [CustomDisplayName("Analog Input 0")]
        AnalogInput0 = 10,
        /// <summary>
        /// The analog input signal value at channel 1.
        /// </summary>
        [CustomDisplayName("Analog Input 1")]
        AnalogInput1 = 11,
        /// <summary>
        /// The amount of Phase A motor current feedback from the amplifier.
        /// </summary>
        [CustomDisplayName("Phase A Current Feedback")]
        PhaseACurrentFeedback = 24,
        /// <summary>
        /// The amount of Phase B motor current feedback from the amplifier.
        /// </summary>
        [CustomDisplayName("Phase B Current Feedback")]
        PhaseBCurrentFeedback = 25,
        /// <summary>
        /// First encoder fault signal.
        /// </summary>
        [CustomDisplayName("Encoder Sine")]
        EncoderSine = 26,
        /// <summary>
        /// Second encoder fault signal.
        /// </summary>
        [CustomDisplayName("Encoder Cosine")]
        EncoderCosine = 27,
        /// <summary>
        /// The analog input signal value at channel 2.
        /// </summary>
        [CustomDisplayName("Analog Input 2")]
        AnalogInput2 = 28,
        /// <summary>
        /// The analog input signal value at channel 3.
        /// </summary>
        [CustomDisplayName("Analog Input 3")]
        AnalogInput3 = 29,
        /// <summary>
        /// The loop transmission data recorded PRIOR to the velocity loop in the servo control.
        /// </summary>
        [CustomDisplayName("Loop Transmission Before")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        LoopTransmissionBefore = 30,
        /// <summary>
        /// The loop transmission data recorded AFTER the velocity loop in the servo control.
        /// </summary>
        [CustomDisplayName("Loop Transmission After")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        LoopTransmissionAfter = 31,
        /// <summary>
        /// The ZHS difference signal.
        /// </summary>
        [CustomDisplayName("ZHS Difference")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ZHSDifference = 32,
        /// <summary>
        /// The ZHS sum signal.
        /// </summary>
        [CustomDisplayName("ZHS Sum")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ZHSSum = 33,
        /// <summary>
        /// The ZHS unfiltered signal.
        /// </summary>
        [CustomDisplayName("ZHS Unfiltered")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ZHSUnfiltered = 34,
        /// <summary>
        /// The ZHS filtered sum signal.
        /// </summary>
        [CustomDisplayName("ZHS Filtered")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ZHSFiltered = 35,
        /// <summary>
        /// The analog output signal that is applied to the motor drive at channel 0.
        /// </summary>
        [CustomDisplayName("Analog Output 0")]
        AnalogOutput0 = 36,
        /// <summary>
        /// The analog output signal that is applied to the motor drive at channel 1.
        /// </summary>
        [CustomDisplayName("Analog Output 1")]
        AnalogOutput1 = 37,
        /// <summary>
        /// The analog output signal that is applied to the motor drive at channel 2.
        /// </summary>
        [CustomDisplayName("Analog Output 2")]
        AnalogOutput2 = 38,
        /// <summary>
        /// The analog output signal that is applied to the motor drive at channel 3.
        /// </summary>
        [CustomDisplayName("Analog Output 3")]
        AnalogOutput3 = 39,
        /// <summary>
        /// An integer value stored in drive memory.
        /// </summary>
        [CustomDisplayName("Drive Memory Int32")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveMemoryInt32 = 40,
        /// <summary>
        /// An floating point value stored in drive memory.
        /// </summary>
        [CustomDisplayName("Drive Memory Float")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveMemoryFloat = 41,
        /// <summary>
        /// An double precision floating point value stored in drive memory.
        /// </summary>
        [CustomDisplayName("Drive Memory Double")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveMemoryDouble = 42,
        /// <summary>
        /// Position sync output diagnostics status signals per bead inside drive.
        /// </summary>
        [CustomDisplayName("PSO Status")]
        PSOStatus = 43,
        /// <summary>
        /// Driver housekeeping task timer used to measure the average execution time.
        /// </summary>
        [CustomDisplayName("Drive Timer")]
        DriveTimer = 44,
        /// <summary>
        /// The position feedback of the motor.
        /// </summary>
        [CustomDisplayName("Position Feedback Drive")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        PositionFeedbackDrive = 88,
        /// <summary>
        /// The unscaled drive command for the axis.
        /// </summary>
        [CustomDisplayName("Position Command Drive")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        PositionCommandDrive = 98,
        /// <summary>
        /// Hidden drive memory readers. Int16 and Int8 sit at 157 and 158, apart from the Int32,
        /// Float and Double readers at 40 to 42.
        /// </summary>
        [CustomDisplayName("Drive Memory Int16")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveMemoryInt16 = 157,
        /// <summary>
        /// Hidden 8-bit variant of the drive memory reader.
        /// </summary>
        [CustomDisplayName("Drive Memory Int8")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveMemoryInt8 = 158,
        /// <summary>
        /// The pointer variants, from 202 to 206, come in the order Int32, Int16, Int8, Float,
        /// Double. They are hidden like the direct readers.
        /// </summary>
        [CustomDisplayName("Drive Memory Int32 Pointer")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveMemoryInt32Pointer = 202,
        /// <summary>
        /// Hidden; Int16 pointer variant, at 203.
        /// </summary>
        [CustomDisplayName("Drive Memory Int16 Pointer")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveMemoryInt16Pointer = 203,
        /// <summary>
        /// Hidden; Int8 pointer variant, at 204.
        /// </summary>
        [CustomDisplayName("Drive Memory Int8 Pointer")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveMemoryInt8Pointer = 204,
        /// <summary>
        /// Hidden; Float pointer variant, at 205.
        /// </summary>
        [CustomDisplayName("Drive Memory Float Pointer")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveMemoryFloatPointer = 205,
        /// <summary>
        /// Hidden; Double pointer variant, at 206.
        /// </summary>
        [CustomDisplayName("Drive Memory Double Pointer")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveMemoryDoublePointer = 206,
        /// <summary>
        /// PSO counter value. This is the calculated PSO trigger count for the embedded PSO logic.
        /// </summary>
        [CustomDisplayName("PSO Counter 1")]
        PSOCounter1 = 229,
        /// <summary>
        /// PSO counter value. This is the calculated PSO trigger count for the embedded PSO logic.
        /// </summary>
        [CustomDisplayName("PSO Counter 2")]
        PSOCounter2 = 230,
        /// <summary>
        /// PSO counter value. This is the calculated PSO trigger count for the embedded PSO logic.
        /// </summary>
        [CustomDisplayName("PSO Counter 3")]
        PSOCounter3 = 231,
        /// <summary>
        /// The value showing the state of the PSO window 1, where set to 1 the bead will provide output cycles.
        /// </summary>
        [CustomDisplayName("PSO Window 1")]
        PSOWindow1 = 232,
        /// <summary>
        /// The value showing the state of the PSO window 2, where set to 1 the bead will provide output cycles.
        /// </summary>
        [CustomDisplayName("PSO Window 2")]
        PSOWindow2 = 233,
        /// <summary>
        /// Amount of samples the amplifier's data acquisition system has taken.
        /// </summary>
        [CustomDisplayName("Data Acquisition Samples")]
        DataAcquisitionSamples = 234,
        /// <summary>
        /// Voltage value from the position detection system of gantry position and galvo board.
        /// </summary>
        [CustomDisplayName("Position Detector Voltage")]
        PositionDetectorVoltage = 235,
        /// <summary>
        /// Commanded position of the axis which is outputted to the galvo board.
        /// </summary>
        [CustomDisplayName("Position Command Galvo")]
        PositionCommandGalvo = 237,
        /// <summary>
        /// Current position of the axis using the first input of the resolver.
        /// </summary>
        [CustomDisplayName("Resolver Channel 1")]
        ResolverChannel1 = 267,
        /// <summary>
        /// Current position of the axis using the second input of the resolver.
        /// </summary>
        [CustomDisplayName("Resolver Channel 2")]
        ResolverChannel2 = 268,
        /// <summary>
        /// Current position of the axis using the EnDat position feedback device absolute position.
        /// </summary>
        [CustomDisplayName("EnDat Absolute Position")]
        EnDatAbsolutePosition = 269,
        /// <summary>
        /// The value of the control effort of the axis filtered through the notch and lead lag filters to the motor command.
        /// </summary>
        [CustomDisplayName("Control Effort")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ControlEffort = 282,
        /// <summary>
        /// The drive Modbus typed-access entries run from 290 to 299 as input and output pairs for
        /// Bit, Int16, Int32, Single and Double. Each type takes an even id for input and the next
        /// odd id for output.
        /// </summary>
        [CustomDisplayName("ModbusBit MasterInputBits")]
        ModbusBitMasterInputBits = 290,
        /// <summary>
        /// Output counterpart of 290.
        /// </summary>
        [CustomDisplayName("ModbusBit MasterOutputBits")]
        ModbusBitMasterOutputBits = 291,
        /// <summary>
        /// Int16 register pair, at 292 and 293.
        /// </summary>
        [CustomDisplayName("ModbusRegInt16 MasterInputWords")]
        ModbusRegInt16MasterInputWords = 292,
        /// <summary>
        /// Output counterpart of 292.
        /// </summary>
        [CustomDisplayName("ModbusRegInt16 MasterOutputWords")]
        ModbusRegInt16MasterOutputWords = 293,
        /// <summary>
        /// Int32 register pair, at 294 and 295.
        /// </summary>
        [CustomDisplayName("ModbusRegInt32 MasterInputWords")]
        ModbusRegInt32MasterInputWords = 294,
        /// <summary>
        /// Output counterpart of 294.
        /// </summary>
        [CustomDisplayName("ModbusRegInt32 MasterOutputWords")]
        ModbusRegInt32MasterOutputWords = 295,
        /// <summary>
        /// Single register pair, at 296 and 297.
        /// </summary>
        [CustomDisplayName("ModbusRegSingle MasterInputWords")]
        ModbusRegSingleMasterInputWords = 296,
        /// <summary>
        /// Output counterpart of 296.
        /// </summary>
        [CustomDisplayName("ModbusRegSingle MasterOutputWords")]
        ModbusRegSingleMasterOutputWords = 297,
        /// <summary>
        /// Double register pair, at 298 and 299.
        /// </summary>
        [CustomDisplayName("ModbusRegDouble MasterInputWords")]
        ModbusRegDoubleMasterInputWords = 298,
        /// <summary>
        /// Output counterpart of 298, which ends the typed-access block.
        /// </summary>
        [CustomDisplayName("ModbusRegDouble MasterOutputWords")]
        ModbusRegDoubleMasterOutputWords = 299,
        /// <summary>
        /// The amount of Phase A motor voltage command output from the amplifier.
        /// </summary>
        [CustomDisplayName("Phase A Voltage Command")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        PhaseAVoltageCommand = 300,
        /// <summary>
        /// The amount of Phase B motor voltage command output from the amplifier.
        /// </summary>
        [CustomDisplayName("Phase B Voltage Command")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        PhaseBVoltageCommand = 301,
        /// <summary>
        /// Phase C voltage command value.The amplifier will use Phase A and Phase B to calculate this value. The signal is available to a user software layer to see how a command would change under current conditions.
        /// </summary>
        [CustomDisplayName("Phase C Voltage Command")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        PhaseCVoltageCommand = 302,
        /// <summary>
        /// The amount of current that can be sent from the amplifier to the motor.
        /// </summary>
        [CustomDisplayName("Amplifier Peak Current")]
        AmplifierPeakCurrent = 303,
        /// <summary>
        /// The version of the FPGA firmware being used.
        /// </summary>
        [CustomDisplayName("FPGA Version")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        FPGAVersion = 304,
        /// <summary>
        /// The type ID of the drive being commanded.
        /// </summary>
        [CustomDisplayName("Drive Type ID")]
        DriveTypeID = 305,
        /// <summary>
        /// The value showing the state of the PSO window 1 array, where set to 1 the bead will provide output cycles.
        /// </summary>
        [CustomDisplayName("PSO Window 1 Array Index")]
        PSOWindow1ArrayIndex = 306,
        /// <summary>
        /// The value showing the state of the PSO window 2 array, where set to 1 the bead will provide output cycles.
        /// </summary>
        [CustomDisplayName("PSO Window 2 Array Index")]
        PSOWindow2ArrayIndex = 307,
        /// <summary>
        /// The driver trigger count when the position sync output was fired.
        /// </summary>
        [CustomDisplayName("PSO Distance Array Index")]
        PSODistanceArrayIndex = 308,
        /// <summary>
        /// The temperature value of the amplifier.
        /// </summary>
        [CustomDisplayName("Amplifier Temperature")]
        AmplifierTemperature = 309,
        /// <summary>
        /// The trigger count value used for the pso bit array.
        /// </summary>
        [CustomDisplayName("PSO Bit Array Index")]
        PSOBitArrayIndex = 310,
        /// <summary>
        /// Current position of the axis using the incremental position feedback device in units.
        /// </summary>
        [CustomDisplayName("MX Absolute Position")]
        MXAbsolutePosition = 311,
        /// <summary>
        /// The axis servo update rate. It is left visible, though its neighbours in the 304 to 318
        /// range are mostly hidden.
        /// </summary>
        [CustomDisplayName("Servo Update Rate")]
        ServoUpdateRate = 312,
        /// <summary>
        /// The elapsed time inms for an axis to be at a desired position with in tolerance for a specified time.
        /// </summary>
        [CustomDisplayName("Settling Time")]
        SettlingTime = 313,
        /// <summary>
        /// The errors generated within the driver for an axis.
        /// </summary>
        [CustomDisplayName("Internal Error Code")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        InternalErrorCode = 314,
        /// <summary>
        /// The major revision number of the firmware file.
        /// </summary>
        [CustomDisplayName("Firmware Version Major")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        FirmwareVersionMajor = 315,
        /// <summary>
        /// The minor revision number of the firmware file.
        /// </summary>
        [CustomDisplayName("Firmware Version Minor")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        FirmwareVersionMinor = 316,
        /// <summary>
        /// The patch revision number of the firmware file.
        /// </summary>
        [CustomDisplayName("Firmware Version Patch")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        FirmwareVersionPatch = 317,
        /// <summary>
        /// The build number of the firmware file.
        /// </summary>
        [CustomDisplayName("Firmware Version Build")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        FirmwareVersionBuild = 318,
        /// <summary>
        /// The average execution time of the drive timer interrupt service routine, this value can be reset.
        /// </summary>
        [CustomDisplayName("Drive Timer Max")]
        DriveTimerMax = 319,
        /// <summary>
        /// The amount of distance to finding a absolute encoder index marker.
        /// </summary>
        [CustomDisplayName("Marker Search Distance")]
        MarkerSearchDistance = 320,
        /// <summary>
        /// Current position of the galvo axis commanded by the ScanLinx processor.
        /// </summary>
        [CustomDisplayName("Position Feedback Galvo")]
        PositionFeedbackGalvo = 327,
        /// <summary>
        /// Absolute position of the latched encoder index marker.
        /// </summary>
        [CustomDisplayName("Latched Marker Position")]
        LatchedMarkerPosition = 331,
        /// <summary>
        /// The current temperature of the amplifier being read from thermal sensor on the Npaq amplifer module.
        /// </summary>
        [CustomDisplayName("Temperature Sensor")]
        TemperatureSensor = 332,
        /// <summary>
        /// Hidden diagnostic signal.
        /// </summary>
        [CustomDisplayName("Ethernet Debugging Information")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        EthernetDebuggingInformation = 365,
        /// <summary>
        /// Hidden status signal.
        /// </summary>
        [CustomDisplayName("Npaq Syncout Status")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        NpaqSyncoutStatus = 366,
        /// <summary>
        /// The position feedback of the Resolute absolute encoder in user units.
        /// </summary>
        [CustomDisplayName("Resolute Absolute Position")]
        ResoluteAbsolutePosition = 369,
        /// <summary>
        /// The position feedback scaled counts at the time a servo error occurs.
        /// </summary>
        [CustomDisplayName("Fault Position Feedback")]
        FaultPositionFeedback = 372,
        /// <summary>
        /// The motor commutation angle, left visible.
        /// </summary>
        [CustomDisplayName("Motor Commutation Angle")]
        MotorCommutationAngle = 373,
        /// <summary>
        /// Hidden flag entry.
        /// </summary>
        [CustomDisplayName("IO Board Installed")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        IOBoardInstalled = 374,
        /// <summary>
        /// Hidden bus voltage. Its negative counterpart, BusVoltageNegative, is at 441 and is not
        /// adjacent.
        /// </summary>
        [CustomDisplayName("Bus Voltage")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        BusVoltage = 375,
        /// <summary>
        /// Piezo compensation voltage value in driver counts.
        /// </summary>
        [CustomDisplayName("Piezo Voltage Command")]
        PiezoVoltageCommand = 376,
        /// <summary>
        /// Piezo position value in driver counts.
        /// </summary>
        [CustomDisplayName("Piezo Voltage Feedback")]
        PiezoVoltageFeedback = 377,
        /// <summary>
        /// Time since reset, left visible.
        /// </summary>
        [CustomDisplayName("Time Since Reset")]
        TimeSinceReset = 387,
        /// <summary>
        /// Hidden maximum voltage entry.
        /// </summary>
        [CustomDisplayName("Maximum Voltage")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        MaximumVoltage = 388,
        /// <summary>
        /// Hidden entry for the command output type.
        /// </summary>
        [CustomDisplayName("Command Output Type")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        CommandOutputType = 389,
        /// <summary>
        /// Hidden feedforward output entry.
        /// </summary>
        [CustomDisplayName("Drive Feedforward Output")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DriveFeedforwardOutput = 404,
        /// <summary>
        /// Hidden tick counter entry.
        /// </summary>
        [CustomDisplayName("Last Tick Counter")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        LastTickCounter = 405,
        /// <summary>
        /// The version and revision number for the amplifier.
        /// </summary>
        [CustomDisplayName("Board Revision")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        BoardRevision = 407,
        /// <summary>
        /// The version and revision number for the amplifier firmware.
        /// </summary>
        [CustomDisplayName("Firmware Revision")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        FirmwareRevision = 408,
        /// <summary>
        /// Command output to the galvo laser from the galvo board `#` DSP.`
        /// </summary>
        [CustomDisplayName("Galvo Laser Output")]
        GalvoLaserOutput = 409,
        /// <summary>
        /// Command output for power correction.
        /// </summary>
        [CustomDisplayName("Galvo Laser Power Correction Output")]
        GalvoLaserPowerCorrectionOutput = 414,
        /// <summary>
        /// Raw position received from the capacitance sensor.
        /// </summary>
        [CustomDisplayName("Capacitance Sensor Raw Position")]
        CapacitanceSensorRawPosition = 415,
        /// <summary>
        /// The detector voltage and galvo position used in a calibration operation.
        /// </summary>
        [CustomDisplayName("Position Calibration Galvo")]
        PositionCalibrationGalvo = 419,
        /// <summary>
        /// Hidden negative bus voltage, paired in meaning with BusVoltage at 375.
        /// </summary>
        [CustomDisplayName("Bus Voltage Negative")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        BusVoltageNegative = 441,
        /// <summary>
        /// Hidden processor temperature entry.
        /// </summary>
        [CustomDisplayName("Processor Temperature")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        ProcessorTemperature = 442,
        /// <summary>
        /// Internal use.
        /// </summary>
        [CustomDisplayName("Internal Error Timestamp")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        InternalErrorTimestamp = 444,
        /// <summary>
        /// Internal use.
        /// </summary>
        [CustomDisplayName("Amplifier Information")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        AmplifierInformation = 445,
        /// <summary>
        /// Analog sensor input.
        /// </summary>
        [CustomDisplayName("Analog Sensor Input")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        AnalogSensorInput = 446,
        /// <summary>
        /// The current temperature of the motor being read from the amplifier. Must have an optional daugtherboard from Garvaren installed.
        /// </summary>
        [CustomDisplayName("Motor Temperature")]
        MotorTemperature = 447,
        /// <summary>
        /// Resolute encoder status bits.
        /// </summary>
        [CustomDisplayName("Resolute Status")]
        ResoluteStatus = 449,
        /// <summary>
        /// PSO external sync frequency
        /// </summary>
        [CustomDisplayName("PSO External Sync Frequency")]
        PSOExternalSyncFrequency = 454,
    }
}
