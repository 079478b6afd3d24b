namespace Garvaren.Automation1.Communication
{
    /// <summary>This class provides access to all status telemetry for an axis.</summary>
    public class ProtocolAxisData
    {
        /// <summary>Internal default constructor.</summary>
        internal ProtocolAxisData()
        {
        }

        /// <summary>Initializes a new instance of the ProtocolAxisData type.</summary>
        /// <param name="positionFeedback">Gets the feedback position of the axis in units.</param>
        /// <param name="positionCommand">Gets the final commanded position of the axis in units.</param>
        /// <param name="positionCalibration">Gets the configured Calibration that is being superimposed onto the commands to the drives.</param>
        /// <param name="positionCammingGearing">Gets the configured Camming or Gearing that is being superimposed onto the commands to the drives.</param>
        /// <param name="positionAuxiliary">Gets the axis auxiliary encoder position.</param>
        /// <param name="velocityAverageCounts">Gets the feedback position of the axis in Raw Counts.</param>
        /// <param name="positionCommandProgram">Gets the internal command position from the program.</param>
        /// <param name="fixtureOffset">Gets the configured Fixture Offset.</param>
        /// <param name="positionEncoder">Gets the scaled encoder position.</param>
        /// <param name="targetPosition">Gets the axis target position in units.</param>
        /// <param name="rolloverDistance">Gets the axis rollover distance from the configuration.</param>
        /// <param name="positionConversionFactor">Gets the axis position to counts factor from the configuration.</param>
        /// <param name="velocityAverage">Gets the axis velocity in units.</param>
        /// <param name="faultStatus">Gets the axis fault status.</param>
        /// <param name="driveStatus">Gets the axis drive status.</param>
        /// <param name="axisStatus">Gets the axis status.</param>
        /// <param name="currentFeedback">Gets the axis current feedback in A.</param>
        /// <param name="currentCommand">Gets the axis current command in A.</param>
        /// <param name="dominanceType">Gets the dominance type for the axis (index or marker).</param>
        /// <param name="numberOfDecimals">Gets the user code for the number of digits to display after the decimal in status items.</param>
        /// <param name="unitsMode">Gets the provides information on which units the position data is given.</param>
        /// <param name="minutesMode">Gets the user code for whether or not to switch to minutes and seconds when displaying user units are fractions of degrees.</param>
        /// <param name="ioData">Returns I/O data specific to the Axis id.</param>
        /// <param name="gantryMarkerDifference">Gets the difference between the marker positions in a slave/master relationship for an auxiliary axis.</param>
        /// <param name="stoStatus">Gets a bit mask of status items for the Safe Torque Off state of the axis. Bit number follow Status Item Configuration numbering scheme.</param>
        public ProtocolAxisData(double positionFeedback, double positionCommand, double positionCalibration, double positionCammingGearing, double positionAuxiliary, double velocityAverageCounts, double positionCommandProgram, double fixtureOffset, double positionEncoder, double targetPosition, double rolloverDistance, double positionConversionFactor, double velocityAverage, uint faultStatus, uint driveStatus, uint axisStatus, float currentFeedback, float currentCommand, byte dominanceType, byte numberOfDecimals, byte unitsMode, byte minutesMode, AxisIoData ioData, double gantryMarkerDifference, uint stoStatus)
        {
            // Every value is stored as received, with no unit conversion or rollover applied on
            // this side.
            PositionFeedback = positionFeedback;
            PositionCommand = positionCommand;
            PositionCalibration = positionCalibration;
            PositionCammingGearing = positionCammingGearing;
            PositionAuxiliary = positionAuxiliary;
            VelocityAverageCounts = velocityAverageCounts;
            PositionCommandProgram = positionCommandProgram;
            FixtureOffset = fixtureOffset;
            PositionEncoder = positionEncoder;
            TargetPosition = targetPosition;
            RolloverDistance = rolloverDistance;
            PositionConversionFactor = positionConversionFactor;
            VelocityAverage = velocityAverage;
            // FaultStatus, DriveStatus, AxisStatus and StoStatus are raw 32-bit masks; this type
            // gives no bit layout for them.
            FaultStatus = faultStatus;
            DriveStatus = driveStatus;
            AxisStatus = axisStatus;
            // The two current values are single-precision floats in amperes, unlike the
            // double-precision position fields.
            CurrentFeedback = currentFeedback;
            CurrentCommand = currentCommand;
            // These four byte codes are display and indexing settings passed through as given. No
            // range checks are made here.
            DominanceType = dominanceType;
            NumberOfDecimals = numberOfDecimals;
            UnitsMode = unitsMode;
            MinutesMode = minutesMode;
            // A null ioData replaces the default empty AxisIoData, so callers reading IoData must
            // then handle null.
            IoData = ioData;
            GantryMarkerDifference = gantryMarkerDifference;
            StoStatus = stoStatus;
        }

        /// <summary>Gets the feedback position of the axis in units.</summary>
        public double PositionFeedback { get; internal set; }

        /// <summary>Gets the final commanded position of the axis in units.</summary>
        public double PositionCommand { get; internal set; }

        /// <summary>Gets the configured Calibration that is being superimposed onto the commands to the drives.</summary>
        public double PositionCalibration { get; internal set; }

        /// <summary>Gets the configured Camming or Gearing that is being superimposed onto the commands to the drives.</summary>
        public double PositionCammingGearing { get; internal set; }

        /// <summary>Gets the axis auxiliary encoder position.</summary>
        public double PositionAuxiliary { get; internal set; }

        /// <summary>Gets the feedback position of the axis in Raw Counts.</summary>
        public double VelocityAverageCounts { get; internal set; }

        /// <summary>Gets the internal command position from the program.</summary>
        public double PositionCommandProgram { get; internal set; }

        /// <summary>Gets the configured Fixture Offset.</summary>
        public double FixtureOffset { get; internal set; }

        /// <summary>Gets the scaled encoder position.</summary>
        public double PositionEncoder { get; internal set; }

        /// <summary>Gets the axis target position in units.</summary>
        public double TargetPosition { get; internal set; }

        /// <summary>Gets the axis rollover distance from the configuration.</summary>
        public double RolloverDistance { get; internal set; }

        /// <summary>Gets the axis position to counts factor from the configuration.</summary>
        public double PositionConversionFactor { get; internal set; }

        /// <summary>Gets the axis velocity in units.</summary>
        public double VelocityAverage { get; internal set; }

        /// <summary>Gets the axis fault status.</summary>
        public uint FaultStatus { get; internal set; }

        /// <summary>Gets the axis drive status.</summary>
        public uint DriveStatus { get; internal set; }

        /// <summary>Gets the axis status.</summary>
        public uint AxisStatus { get; internal set; }

        /// <summary>Gets the axis current feedback in A.</summary>
        public float CurrentFeedback { get; internal set; }

        /// <summary>Gets the axis current command in A.</summary>
        public float CurrentCommand { get; internal set; }

        /// <summary>Gets the dominance type for the axis (index or marker).</summary>
        public byte DominanceType { get; internal set; }

        /// <summary>Gets the user code for the number of digits to display after the decimal in status items.</summary>
        public byte NumberOfDecimals { get; internal set; }

        /// <summary>Gets the provides information on which units the position data is given.</summary>
        public byte UnitsMode { get; internal set; }

        /// <summary>Gets the user code for whether or not to switch to minutes and seconds when displaying user units are fractions of degrees.</summary>
        public byte MinutesMode { get; internal set; }

        /// <summary>Returns I/O data specific to the Axis id.</summary>
        public AxisIoData IoData { get; internal set; } = new AxisIoData();

        /// <summary>Gets the difference between the marker positions in a slave/master relationship for an auxiliary axis.</summary>
        public double GantryMarkerDifference { get; internal set; }

        /// <summary>Gets a bit mask of status items for the Safe Torque Off state of the axis. Bit number follow Status Item Configuration numbering scheme.</summary>
        public uint StoStatus { get; internal set; }
    }
}
