namespace Garvaren.Automation1.Communication
{
    /// <summary>Data structure that describes 2-dimensional Calibration point mapping a pair of axis commands to three Calibration corrections.</summary>
    public class AxisCalibration2DPoint
    {
        /// <summary>Internal default constructor.</summary>
        internal AxisCalibration2DPoint()
        {
        }

        /// <summary>Initializes a new instance of the AxisCalibration2DPoint type.</summary>
        /// <param name="rowNumber">The 0-based Calibration point row index.</param>
        /// <param name="columnNumber">The 0-based Calibration point column index.</param>
        /// <param name="correctionAxis1">Corrective value to add to the first axis command for the given row and column in units.</param>
        /// <param name="correctionAxis2">Corrective value to add to the second axis command for the given row and column in units.</param>
        /// <param name="correctionAxis3">Corrective value to add to a third axis command for the given row and column in units.</param>
        public AxisCalibration2DPoint(uint rowNumber, uint columnNumber, double correctionAxis1, double correctionAxis2, double correctionAxis3)
        {
            // Row and column are 0-based lattice indices, not positions. The point's position
            // comes from the table's sample distances and offsets.
            RowNumber = rowNumber;
            ColumnNumber = columnNumber;
            // All three corrections are stored even when the table configuration disables an
            // output axis.
            CorrectionAxis1 = correctionAxis1;
            CorrectionAxis2 = correctionAxis2;
            // The third correction axis is optional; its value only matters if the configuration
            // enables it.
            CorrectionAxis3 = correctionAxis3;
        }

        /// <summary>The 0-based Calibration point row index.</summary>
        public uint RowNumber { get; internal set; }

        /// <summary>The 0-based Calibration point column index.</summary>
        public uint ColumnNumber { get; internal set; }

        /// <summary>Corrective value to add to the first axis command for the given row and column in units.</summary>
        public double CorrectionAxis1 { get; internal set; }

        /// <summary>Corrective value to add to the second axis command for the given row and column in units.</summary>
        public double CorrectionAxis2 { get; internal set; }

        /// <summary>Corrective value to add to a third axis command for the given row and column in units.</summary>
        public double CorrectionAxis3 { get; internal set; }
    }
}
