/*
 * Mirrors one sample of collected axis data in sequential layout: positions, fault and status
 * words, analog and digital I/O, current command and feedback, two optional data values and the
 * program counter.
 */
using System.Runtime.InteropServices;

namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// Collection structure which holds the ensemble FPGA registers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]

    internal struct CollectionResults
    {
        /// <summary>
        /// Field order and types fix the byte layout, so reordering or retyping any field changes
        /// how native data maps onto it.
        /// </summary>
        public double PositionCommand;
        public double PositionFeedback;
        public double PositionFeedbackAuxiliary;
        public uint AxisFault;
        public uint AxisStatus;
        public float AnalogInput0;
        public float AnalogInput1;
        public float AnalogOutput0;
        public float AnalogOutput1;
        public ushort DigitalInput0;
        public ushort DigitalInput1;
        public ushort DigitalOutput0;
        public ushort DigitalOutput1;
        public float CurrentCommand;
        public float CurrentFeedback;
        public double OptionalData1;
        public double OptionalData2;
        public int ProgramCounter;
        public int Reserved;
    }
}
