namespace Garvaren.Automation1.Communication
{
    /// <summary>Table of two-dimensional (2D) Calibration corrections.</summary>
    public class AxisCalibration2DTableConfiguration
    {
        /// <summary>Internal default constructor.</summary>
        internal AxisCalibration2DTableConfiguration()
        {
        }

        /// <summary>Initializes a new instance of the AxisCalibration2DTableConfiguration type.</summary>
        /// <param name="rowSampleDistance">Sample distance in the row direction that identifies the lattice spacing between Calibration points within a row in units.</param>
        /// <param name="columnSampleDistance">Sample distance in the column direction that identifies the lattice spacing between Calibration points within a row in units.</param>
        /// <param name="rowOffset">Offset in rows from index 0,0 to the row of origin.</param>
        /// <param name="columnOffset">Offset in columns from index 0,0 to the column of origin.</param>
        /// <param name="rowRollover">The roll-over distance for the row.</param>
        /// <param name="columnRollover">The roll-over distance for the column.</param>
        /// <param name="rowAxis">Axis index identifying the axis whose position is to be used to index rows.</param>
        /// <param name="columnAxis">Axis index identifying the axis whose position is to be used to index columns.</param>
        /// <param name="outputAxis1">Axis index identifying the first correction axis to apply.</param>
        /// <param name="outputAxis2">Axis index identifying the second correction axis to apply.</param>
        /// <param name="outputAxis3">Axis index identifying an optional third correction axis to apply.</param>
        /// <param name="correctionPositionFlag">Flag to indicate the commanded or feedback position is used for indexing purposes.</param>
        /// <param name="correctionAxis1Enable">Flag to indicate if correction axis 1 has a non-zero correction value at this point.</param>
        /// <param name="correctionAxis2Enable">Flag to indicate if correction axis 2 has a non-zero correction value at this point.</param>
        /// <param name="correctionAxis3Enable">Flag to indicate if correction axis 3 has a non-zero correction value at this point.</param>
        public AxisCalibration2DTableConfiguration(double rowSampleDistance, double columnSampleDistance, double rowOffset, double columnOffset, double rowRollover, double columnRollover, int rowAxis, int columnAxis, int outputAxis1, int outputAxis2, int outputAxis3, uint correctionPositionFlag, bool correctionAxis1Enable, bool correctionAxis2Enable, bool correctionAxis3Enable)
        {
            // The lattice spacing is in user units. For example, with a row spacing of 2.0 and a
            // row offset of 3, row index 5 lies two rows past the origin row, at 4.0 units.
            RowSampleDistance = rowSampleDistance;
            ColumnSampleDistance = columnSampleDistance;
            // The offsets count rows and columns from index 0,0 to the origin; they are not
            // distances. They are doubles, so fractional values are allowed.
            RowOffset = rowOffset;
            ColumnOffset = columnOffset;
            // The rollover distances are stored as given; the rollover behaviour itself is not
            // applied in this type.
            RowRollover = rowRollover;
            ColumnRollover = columnRollover;
            // These are axis indices in signed form. No range check or distinctness check is made
            // here.
            RowAxis = rowAxis;
            ColumnAxis = columnAxis;
            OutputAxis1 = outputAxis1;
            OutputAxis2 = outputAxis2;
            // The third output axis is optional, and CorrectionAxis3Enable says whether it carries
            // corrections.
            OutputAxis3 = outputAxis3;
            // This flag selects whether commanded or feedback position is used for indexing. Its
            // encoding is passed through unchanged.
            CorrectionPositionFlag = correctionPositionFlag;
            // The enable flags are independent of the Output axis indices. Nothing here keeps the
            // two consistent.
            CorrectionAxis1Enable = correctionAxis1Enable;
            CorrectionAxis2Enable = correctionAxis2Enable;
            CorrectionAxis3Enable = correctionAxis3Enable;
        }

        /// <summary>Sample distance in the row direction that identifies the lattice spacing between Calibration points within a row in units.</summary>
        public double RowSampleDistance { get; internal set; }

        /// <summary>Sample distance in the column direction that identifies the lattice spacing between Calibration points within a row in units.</summary>
        public double ColumnSampleDistance { get; internal set; }

        /// <summary>Offset in rows from index 0,0 to the row of origin.</summary>
        public double RowOffset { get; internal set; }

        /// <summary>Offset in columns from index 0,0 to the column of origin.</summary>
        public double ColumnOffset { get; internal set; }

        /// <summary>The roll-over distance for the row.</summary>
        public double RowRollover { get; internal set; }

        /// <summary>The roll-over distance for the column.</summary>
        public double ColumnRollover { get; internal set; }

        /// <summary>Axis index identifying the axis whose position is to be used to index rows.</summary>
        public int RowAxis { get; internal set; }

        /// <summary>Axis index identifying the axis whose position is to be used to index columns.</summary>
        public int ColumnAxis { get; internal set; }

        /// <summary>Axis index identifying the first correction axis to apply.</summary>
        public int OutputAxis1 { get; internal set; }

        /// <summary>Axis index identifying the second correction axis to apply.</summary>
        public int OutputAxis2 { get; internal set; }

        /// <summary>Axis index identifying an optional third correction axis to apply.</summary>
        public int OutputAxis3 { get; internal set; }

        /// <summary>Flag to indicate the commanded or feedback position is used for indexing purposes.</summary>
        public uint CorrectionPositionFlag { get; internal set; }

        /// <summary>Flag to indicate if correction axis 1 has a non-zero correction value at this point.</summary>
        public bool CorrectionAxis1Enable { get; internal set; }

        /// <summary>Flag to indicate if correction axis 2 has a non-zero correction value at this point.</summary>
        public bool CorrectionAxis2Enable { get; internal set; }

        /// <summary>Flag to indicate if correction axis 3 has a non-zero correction value at this point.</summary>
        public bool CorrectionAxis3Enable { get; internal set; }
    }
}
