/*
 * Enumerates the status values that data collection can name, each carrying a readable label
 * through CustomDisplayName. Members are grouped by category rather than listed by number. Every
 * member sets its value explicitly, so moving a member does not change its number. The values run
 * from 0 to 0x34, with 32 and 37 unassigned and no value used twice.
 */
namespace Garvaren.Ensemble.DataCollection
{
    using Garvaren.Ensemble;
    using System;
    using System.Runtime.CompilerServices;

    internal enum StatusItem
    {
        /// <summary>
        /// Same-named members of OptionalDriveInfo carry different numbers: AmplifierTemperature is
        /// 0x11 here and 0x21 there. Casting one enum to the other therefore selects a different
        /// item.
        /// </summary>
        [CustomDisplayName("Amplifier Temperature")]
        AmplifierTemperature = 0x11,
        [CustomDisplayName("Analog Input 0")]
        AnalogInput0 = 5,
        [CustomDisplayName("Analog Input 1")]
        AnalogInput1 = 6,
        /// <summary>
        /// Inputs 0 and 1 are 5 and 6, but inputs 2 and 3 jump to 0x26 and 0x27, so adding an input
        /// index to AnalogInput0 does not reach the right member. The analog outputs break the same
        /// way at 40 and 50.
        /// </summary>
        [CustomDisplayName("Analog Input 2")]
        AnalogInput2 = 0x26,
        [CustomDisplayName("Analog Input 3")]
        AnalogInput3 = 0x27,
        [CustomDisplayName("Analog Output 0")]
        AnalogOutput0 = 7,
        [CustomDisplayName("Analog Output 1")]
        AnalogOutput1 = 8,
        [CustomDisplayName("Analog Output 2")]
        AnalogOutput2 = 40,
        [CustomDisplayName("Analog Output 3")]
        AnalogOutput3 = 0x29,
        [CustomDisplayName("Analog Output 4")]
        AnalogOutput4 = 50,
        [CustomDisplayName("Axis Fault")]
        AxisFault = 4,
        [CustomDisplayName("Axis Status")]
        AxisStatus = 3,
        [CustomDisplayName("Debug Flags")]
        DebugFlags = 0x12,
        [CustomDisplayName("Digital Input 0")]
        DigitalInput0 = 9,
        [CustomDisplayName("Digital Input 1")]
        DigitalInput1 = 10,
        [CustomDisplayName("Digital Input 2")]
        DigitalInput2 = 11,
        [CustomDisplayName("Digital Output 0")]
        DigitalOutput0 = 12,
        [CustomDisplayName("Digital Output 1")]
        DigitalOutput1 = 13,
        [CustomDisplayName("Digital Output 2")]
        DigitalOutput2 = 14,
        [CustomDisplayName("Packet Time")]
        PacketTime = 0x19,
        /// <summary>
        /// Plane status n is 0x1c plus n, so plane 2 gives 0x1e, which is 30.
        /// </summary>
        [CustomDisplayName("Plane Status 0")]
        PlaneStatus0 = 0x1c,
        [CustomDisplayName("Plane Status 1")]
        PlaneStatus1 = 0x1d,
        [CustomDisplayName("Plane Status 2")]
        PlaneStatus2 = 30,
        [CustomDisplayName("Plane Status 3")]
        PlaneStatus3 = 0x1f,
        [CustomDisplayName("Position Command")]
        PositionCommand = 0,
        [CustomDisplayName("Position Feedback")]
        PositionFeedback = 1,
        [CustomDisplayName("Position Feedback Auxiliary")]
        PositionFeedbackAuxiliary = 2,
        [CustomDisplayName("Absolute Feedback")]
        AbsoluteFeedback = 0x1b,
        [CustomDisplayName("Velocity Command")]
        VelocityCommand = 0x2a,
        [CustomDisplayName("Velocity Feedback")]
        VelocityFeedback = 0x2b,
        [CustomDisplayName("Position Error")]
        PositionError = 0x2e,
        [CustomDisplayName("Current Error")]
        CurrentError = 0x2f,
        [CustomDisplayName("Velocity Error")]
        VelocityError = 0x2d,
        [CustomDisplayName("Acceleration Command")]
        AccelerationCommand = 0x2c,
        [CustomDisplayName("Acceleration Error")]
        AccelerationError = 0x31,
        [CustomDisplayName("Acceleration Feedback")]
        AccelerationFeedback = 0x30,
        [CustomDisplayName("Current Command")]
        CurrentCommand = 15,
        [CustomDisplayName("Current Feedback")]
        CurrentFeedback = 0x10,
        [CustomDisplayName("Program Position Command")]
        ProgramPositionCommand = 0x13,
        /// <summary>
        /// Task state n is 0x20 plus n, so task 1 gives 0x21 and task 4 gives 0x24.
        /// </summary>
        [CustomDisplayName("Task State 1")]
        TaskState1 = 0x21,
        [CustomDisplayName("Task State 2")]
        TaskState2 = 0x22,
        [CustomDisplayName("Task State 3")]
        TaskState3 = 0x23,
        [CustomDisplayName("Task State 4")]
        TaskState4 = 0x24,
        /// <summary>
        /// The library entry takes 20, and the program count for task n is 20 plus n, so task 3
        /// gives 0x17, which is 23.
        /// </summary>
        [CustomDisplayName("Program Count Task Library")]
        ProgramCountTaskLibrary = 20,
        [CustomDisplayName("Program Count Task 1")]
        ProgramCountTask1 = 0x15,
        [CustomDisplayName("Program Count Task 2")]
        ProgramCountTask2 = 0x16,
        [CustomDisplayName("Program Count Task 3")]
        ProgramCountTask3 = 0x17,
        [CustomDisplayName("Program Count Task 4")]
        ProgramCountTask4 = 0x18,
        [CustomDisplayName("Program Position Feedback")]
        ProgramPositionFeedback = 0x1a,
        [CustomDisplayName("Piezo Voltage Feedback")]
        PiezoVoltageFeedback = 0x33,
        [CustomDisplayName("Piezo Voltage Command")]
        PiezoVoltageCommand = 0x34
    }
}
