namespace Garvaren.Automation1.Communication
{
    /// <summary>This class provides access to all status telemetry for an axis.</summary>
    public class AxisIoData
    {
        /// <summary>Returns an array of doubles representing analog inputs (local and expanded) in units of volts.</summary>
        public double[] AnalogIn { get; internal set; } = new double[0];

        /// <summary>Internal default constructor.</summary>
        internal AxisIoData()
        {
        }

        /// <summary>Initializes a new instance of the AxisIoData type.</summary>
        /// <param name="analogIn">Returns an array of doubles representing analog inputs (local and expanded) in units of volts.</param>
        /// <param name="binaryIn">Returns a uint16 bit mask representing the current state of the local binary inputs from DRIVE::BINARYIN (EPIC drives) or DRIVE::AXISOUTPUTPOINT (Ensemble Integrated I/O module). This will have value 0 for Ensemble drives.</param>
        /// <param name="binaryOut">Returns a uint16 bit mask representing the current state of the local binary outputs from DRIVE::BINARYOUT (EPIC drives) or DRIVE::AXISOUTPUTPOINT (Ensemble Integrated I/O module). This will have value 0 for Ensemble drives.</param>
        /// <param name="expBinaryIn">Returns a uint16 bit mask representing the current state of the expansion binary inputs from DRIVE::EXPBINARYIN (EPIC drives and controllers) or DRIVE::IOAXISOUTPUTPOINT (Ensemble expansion I/O module). This will have value 0 for Ensemble drives.</param>
        /// <param name="expBinaryOut">Returns a uint16 bit mask representing the current state of the expansion binary outputs from DRIVE::EXPBINARYOUT (EPIC drives and controllers) or DRIVE::IOAXISOUTPUTPOINT (Ensemble expansion I/O module). This will have value 0 for Model.</param>
        public AxisIoData(double[] analogIn, ushort binaryIn, ushort binaryOut, ushort expBinaryIn, ushort expBinaryOut)
        {
            // The array reference is stored, not copied, so later changes to the caller's array
            // show up here. Passing null replaces the empty default and makes AnalogIn_Length
            // throw.
            AnalogIn = analogIn;
            // Each of the four binary masks is 16 bits wide, one bit per input or output point.
            BinaryIn = binaryIn;
            BinaryOut = binaryOut;
            ExpBinaryIn = expBinaryIn;
            ExpBinaryOut = expBinaryOut;
        }

        internal int AnalogIn_Length
        {
            // This gives the element count of AnalogIn, covering both local and expanded inputs.
            get { return AnalogIn.Length; }
        }

        /// <summary>Returns a uint16 bit mask representing the current state of the local binary inputs from DRIVE::BINARYIN (EPIC drives) or DRIVE::AXISOUTPUTPOINT (Ensemble Integrated I/O module). This will have value 0 for Ensemble drives.</summary>
        public ushort BinaryIn { get; internal set; }

        /// <summary>Returns a uint16 bit mask representing the current state of the local binary outputs from DRIVE::BINARYOUT (EPIC drives) or DRIVE::AXISOUTPUTPOINT (Ensemble Integrated I/O module). This will have value 0 for Ensemble drives.</summary>
        public ushort BinaryOut { get; internal set; }

        /// <summary>Returns a uint16 bit mask representing the current state of the expansion binary inputs from DRIVE::EXPBINARYIN (EPIC drives and controllers) or DRIVE::IOAXISOUTPUTPOINT (Ensemble expansion I/O module). This will have value 0 for Ensemble drives.</summary>
        public ushort ExpBinaryIn { get; internal set; }

        /// <summary>Returns a uint16 bit mask representing the current state of the expansion binary outputs from DRIVE::EXPBINARYOUT (EPIC drives and controllers) or DRIVE::IOAXISOUTPUTPOINT (Ensemble expansion I/O module). This will have value 0 for Model.</summary>
        public ushort ExpBinaryOut { get; internal set; }
    }
}
