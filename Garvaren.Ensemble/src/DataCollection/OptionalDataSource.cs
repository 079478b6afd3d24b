using System;
using System.ComponentModel;
using System.Text;

namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// Available optional data sources.
    /// </summary>
    public enum OptionalDataSource
    {
        /// <summary>
        /// Unknown case, most likely uninitalized.
        /// </summary>
        None = 0,
        /// <summary>
        /// The encoder sine signal.
        /// </summary>
        [CustomDisplayName("Encoder Sine")]
        EncoderSine = 26,   
        /// <summary>
        /// The encoder cosine signal.
        /// </summary>
        [CustomDisplayName("Encoder Cosine")]
        EncoderCosine = 27,
        /// <summary>
        /// Loop transmission variable before.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Loop Transmission Before")]
        LoopTransmissionBefore = 28,
        /// <summary>
        /// Loop transmission variable after.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Loop Transmission After")]
        LoopTransmissionAfter = 29,
        /// <summary>
        /// Amplifier temperature monitor output.
        /// </summary>
        [CustomDisplayName("Amplifier Temperature")]
        AmplifierTemperature = 33,               
        /// <summary>
        /// Analog input 2.
        /// <remarks>Only available with 64 pin or unpackaged drives.</remarks>
        /// </summary>
        [CustomDisplayName("Analog Input 2")]
        AnalogInput2 = 34,               
        /// <summary>
        /// Analog input 3.
        /// <remarks>Only available with 64 pin or unpackaged drives.</remarks>
        /// </summary>
        [CustomDisplayName("Analog Input 3")]
        AnalogInput3 = 35,               
        /// <summary>
        /// Analog output 2.
        /// <remarks>Only available with 64 pin or unpackaged drives.</remarks>
        /// </summary>
        [CustomDisplayName("Analog Output 2")]
        AnalogOutput2 = 36,               
        /// <summary>
        /// Analog output 3.
        /// <remarks>Only available with 64 pin or unpackaged drives.</remarks>
        /// </summary>
        [CustomDisplayName("Analog Output 3")]
        AnalogOutput3 = 37,               
        /// <summary>
        /// PSO status value.
        /// <remarks>Only available with Epaq 3.5 and Ensemble drives.</remarks>
        /// </summary>
        [CustomDisplayName("PSO Status")]
        PSOStatus = 38,               
        /// <summary>
        /// PSO Counter 1 value.
        /// </summary>
        [CustomDisplayName("PSO Counter 1")]
        PSOCounter1 = 39,               
        /// <summary>
        /// PSO Counter 2 value.
        /// </summary>
        [CustomDisplayName("PSO Counter 2")]
        PSOCounter2 = 40,               
        /// <summary>
        /// PSO Counter 3 value.
        /// </summary>
        [CustomDisplayName("PSO Counter 3")]
        PSOCounter3 = 41,               
        /// <summary>
        /// PSO Window 1
        /// </summary>
        [CustomDisplayName("PSO Window 1")]
        PSOWindow1 = 42,               
        /// <summary>
        /// PSO Window 2
        /// </summary>
        [CustomDisplayName("PSO Window 2")]
        PSOWindow2 = 43,     
        /// <summary>
        /// Data acquisition samples.
        /// </summary>
        [CustomDisplayName("Data Acquisition Samples")]
        DataAcquisitionSamples = 44,          
        /// <summary>
        /// Phase A current feedback.
        /// </summary>
        [CustomDisplayName("Phase A Current Feedback")]
        PhaseACurrentFeedback = 45,                   
        /// <summary>
        /// Phase B current feedback.
        /// </summary>
        [CustomDisplayName("Phase B Current Feedback")]
        PhaseBCurrentFeedback = 46,                   
        /// <summary>
        /// Raw position values from all three transducers for correction.
        /// </summary>
        [CustomDisplayName("Position Calibration All")]
        PositionCalibrationAll = 49,         
        /// <summary>
        /// The resolver channel #1 value.
        /// </summary>
        [CustomDisplayName("Resolver Channel 1")]
        ResolverChannel1 = 50,         
        /// <summary>
        /// The resolver channel #2 value.
        /// </summary>
        [CustomDisplayName("Resolver Channel 2")]
        ResolverChannel2 = 51,        
        /// <summary>
        /// EnDat Absolute Position.
        /// </summary>
        [CustomDisplayName("EnDat Absolute Position")]
        EnDatAbsolutePosition = 52,
        /// <summary>
        /// Drive tick timer value.
        /// <remarks>Only available with Epaq 3.5 and Ensemble drives.</remarks>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [CustomDisplayName("Drive Timer")]
        DriveTimer = 53,  
        /// <summary>
        /// The phase A voltage.
        /// </summary>
        [CustomDisplayName("Phase A Voltage Command")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        PhaseAVoltageCommand = 54,
        /// <summary>
        /// The phase B voltage.
        /// </summary>
        [CustomDisplayName("Phase B Voltage Command")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        PhaseBVoltageCommand = 55,
        /// <summary>
        /// The phase C Voltage.
        /// </summary>
        [CustomDisplayName("Phase C Voltage Command")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        PhaseCVoltageCommand = 56,
        /// <summary>
        /// The amplifier peak current value.
        /// </summary>
        [CustomDisplayName("Amplifier Peak Current")]
        AmplifierPeakCurrent = 57,
        /// <summary>
        /// The FPGA version value.
        /// </summary>
        [CustomDisplayName("FPGA Version")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        FPGAVersion = 58,
        /// <summary>
        /// A constant for the drive type id.
        /// </summary>
        [CustomDisplayName("Drive Type ID")]
        DriveTypeID = 59,
        /// <summary>
        /// Accesses the _LNC[1] register.
        /// </summary>
        [CustomDisplayName("PSO Window 1 Array Index")]
        PSOWindow1ArrayIndex = 60,
        /// <summary>
        /// Accesses the _LNC[2] register.
        /// </summary>
        [CustomDisplayName("PSO Window 2 Array Index")]
        PSOWindow2ArrayIndex = 61,
        /// <summary>
        /// Accesses the _LNC[3] register.
        /// </summary>
        [CustomDisplayName("PSO Distance Array Index")]
        PSODistanceArrayIndex = 62,
        /// <summary>
        /// Accesses the _LNC[4] register.
        /// </summary>
        [CustomDisplayName("PSO Bit Array Index")]
        PSOBitArrayIndex = 63,
        /// <summary>
        /// The Mx Encoder Absolute Position
        /// </summary>
        [CustomDisplayName("MX Absolute Position")]
        MXAbsolutePosition = 64,
        /// <summary>
        /// The servo update rate in kHz.
        /// </summary>
        [CustomDisplayName("Servo Update Rate")]
        ServoUpdateRate = 65,
        /// <summary>
        /// The firmware version major.
        /// </summary>
        [CustomDisplayName("Firmware Version Major")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        FirmwareVersionMajor = 66,
        /// <summary>
        /// The firmware version minor.
        /// </summary>
        [CustomDisplayName("Firmware Version Minor")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        FirmwareVersionMinor = 67,
        /// <summary>
        /// The firmware version patch
        /// </summary>
        [CustomDisplayName("Firmware Version Patch")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        FirmwareVersionPatch = 68,
        /// <summary>
        /// The firmware version build
        /// </summary>
        [CustomDisplayName("Firmware Version Build")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        FirmwareVersionBuild = 69,
        /// <summary>
        /// The boot loaded drive timer max value.
        /// </summary>
        [CustomDisplayName("Drive Timer Max")]
        DriveTimerMax = 70,
        /// <summary>
        /// The marker recapture distance.
        /// </summary>
        [CustomDisplayName("Marker Search Distance")]
        MarkerSearchDistance = 71,
        /// <summary>
        /// The latched marker position.
        /// </summary>
        [CustomDisplayName("Latched Marker Position")]
        LatchedMarkerPosition = 72,
        /// <summary>
        /// Ethernet debugging information.
        /// </summary>
        [CustomDisplayName("Ethernet Debugging Information")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        EthernetDebuggingInformation = 73,
        /// <summary>
        /// The current resolute position when a resolute is attached.
        /// </summary>
        [CustomDisplayName("Resolute Absolute Position")]
        ResoluteAbsolutePosition = 74,
        /// <summary>
        /// The position feedback at the time of a fault.
        /// </summary>
        [CustomDisplayName("Fault Position Feedback")]
        FaultPositionFeedback = 75,
        /// <summary>
        /// The commutating feedback angle.
        /// </summary>
        [CustomDisplayName("Motor Commutation Angle")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        MotorCommutationAngle = 76,
        /// <summary>
        /// Analog output installed on an IO Board.
        /// </summary>
        [CustomDisplayName("Analog Output 4")]
        AnalogOutput4 = 77,
        /// <summary>
        /// The feedback of the piezo mechanism.
        /// </summary>
        [CustomDisplayName("Piezo Voltage Feedback")]
        PiezoVoltageFeedback = 78,
        /// <summary>
        /// The commanded voltage for the piezo mechanism.
        /// </summary>
        [CustomDisplayName("Piezo Voltage Command")]
        PiezoVoltageCommand = 79,
        /// <summary>
        /// The position command variable from the active program.
        /// </summary>
        [CustomDisplayName("Program Position Command")]
        ProgramPositionCommand = 80,
        /// <summary>
        /// The position feedback variable from the active program.
        /// </summary>
        [CustomDisplayName("Program Position Feedback")]
        ProgramPositionFeedback = 81,        
        /// <summary>
        /// Status reporting on whether an IO board is installed.
        /// </summary>
        [CustomDisplayName("IO Board Installed")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IOBoardInstalled = 83,
        /// <summary>
        /// The maximum voltage
        /// </summary>
        [CustomDisplayName("Maximum Voltage")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        MaximumVoltage = 84,       
        /// <summary>
        /// The bus voltage
        /// </summary>
        [CustomDisplayName("Bus Voltage")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        BusVoltage = 85,       
        /// <summary>
        /// The flash config status
        /// </summary>
        [CustomDisplayName("FlashConfigStatus")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        FlashConfigStatus = 86,
        /// <summary>
        /// The amount of time that has elapsed since the last drive reset.
        /// </summary>
        [CustomDisplayName("Time Since Reset")]
        TimeSinceReset = 87,
        /// <summary>
        /// Whether the command output is normal or dithered
        /// </summary>
        [CustomDisplayName("Command Output Type")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        CommandOutputType = 88,
        /// <summary>
        /// The final commanded current to the loop controller
        /// </summary>
        [CustomDisplayName("Drive Feedforward Current")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        DriveFeedforwardCurrent = 89,
        /// <summary>
        /// The maximum row requested on the ELCD
        /// </summary>
        [CustomDisplayName("String Display Height")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        StringDisplayHeight = 90,
        /// <summary>
        /// The maximum column requested on the ELCD
        /// </summary>
        [CustomDisplayName("String Display Width")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        StringDisplayWidth = 91,
        /// <summary>
        /// The board revision
        /// </summary>
        [CustomDisplayName("Board Revision")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        BoardRevision = 92,
        /// <summary>
        /// The firmware revision
        /// </summary>
        [CustomDisplayName("Firmware Revision")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        FirmwareRevision = 93,
        /// <summary>
        /// The raw position after velocity calculations but before 
        /// matrix transformations
        /// </summary>
        [CustomDisplayName("Position Command Raw")]        
        PositionCommandRaw = 94,
        /// <summary>
        /// The output of the capacitance sensor as raw feedback
        /// </summary>
        [CustomDisplayName("Capacitance Sensor Raw Position")]
        CapacitanceSensorRawPosition = 98,
        /// <summary>
        /// The position at which accuracy correction is going to start correcting
        /// </summary>
        [CustomDisplayName("Accuracy Correction Starting Position")]
        AccuracyCorrectionStartingPosition = 99,
        /// <summary>
        /// The position at which accuracy correction is going to stop correcting 
        /// </summary>
        [CustomDisplayName("Accuracy Correction Ending Position")]
        AccuracyCorrectionEndingPosition = 100 
    }
}
