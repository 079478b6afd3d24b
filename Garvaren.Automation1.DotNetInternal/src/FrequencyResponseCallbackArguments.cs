using Garvaren.Automation1.DotNet;

namespace Garvaren.Automation1.DotNetInternal
{
    /// <summary>
    /// Parameters describing a stage frequency response measurement.
    /// </summary>
    public class FrequencyResponseCallbackArguments
    {
        /// <summary>
        /// Holds the settings for one frequency response measurement; the constructor stores every
        /// value as given, so range rules in the remarks are not enforced here.
        /// </summary>
        public FrequencyResponseCallbackArguments(TuningDisturbanceType disturbanceType, int axisIndex, string mdkFilePath,
            double startFrequency, double endFrequency, int numPeriods, double maxCurrentPercentage,
            TuningMeasurementType measurementType, bool enableMotion, double travelDistance, double travelSpeed)
        {
            DisturbanceType = disturbanceType;
            AxisIndex = axisIndex;
            MdkFilePath = mdkFilePath;
            StartFrequency = startFrequency;
            EndFrequency = endFrequency;
            NumPeriods = numPeriods;
            MaxCurrentPercentage = maxCurrentPercentage;
            MeasurementType = measurementType;
            EnableMotion = enableMotion;
            TravelDistance = travelDistance;
            TravelSpeed = travelSpeed;
        }

        /// <summary>
        /// Defines the type of disturbance that is run during the stage frequency response measurement.
        /// </summary>
        public TuningDisturbanceType DisturbanceType { get; }

        /// <summary>
        /// Index of the axis to frequency response.
        /// </summary>
        /// <remarks>
        /// <para>Zero-based axis index.</para>
        /// <para>Range: 0 ≤ <i>value</i> ≤ (<i>number of axes</i> − 1).</para>
        /// </remarks>
        public int AxisIndex { get; }

        /// <summary>
        /// Path of the MDK file the results will be saved to.
        /// </summary>
        public string MdkFilePath { get; }

        /// <summary>
        /// Starting frequency in Hz.
        /// </summary>
        public double StartFrequency { get; }

        /// <summary>
        /// Ending frequency in Hz.
        /// </summary>
        public double EndFrequency { get; }

        /// <summary>
        /// Number of periods that the disturbance is at each frequency interval.
        /// </summary>
        public int NumPeriods { get; }

        /// <summary>
        /// Percentage of peak current to use for the disturbance.
        /// </summary>
        /// <remarks>
        /// Range: 0 &lt; <i>value</i> ≤ 100.
        /// </remarks>
        public double MaxCurrentPercentage { get; }

        /// <summary>
        /// Feedback to be used to measure the stage response.
        /// </summary>
        public TuningMeasurementType MeasurementType { get; }

        /// <summary>
        /// A boolean value that determines whether motion is enabled during the measurement:
        /// <list type="table">
        /// <item>
        /// <term><c>true</c></term>
        /// <description>Enable motion. The {<see cref="TravelDistance"/>, <see cref="TravelSpeed"/>} combo is used for back and forth commanded motion.</description>
        /// </item>
        /// <item>
        /// <term><c>false</c></term>
        /// <description>Disable motion.</description>
        /// </item>
        /// </list>
        /// </summary>
        public bool EnableMotion { get; }

        /// <summary>
        /// Distance the axis travels during back and forth commanded motion.
        /// </summary>
        /// <remarks>
        /// Range: 0 &lt; <i>value</i>.
        /// </remarks>
        public double TravelDistance { get; }

        /// <summary>
        /// Travel speed for the back and forth commanded motion.
        /// </summary>
        /// <remarks>
        /// Range: 0 &lt; <i>value</i>.
        /// </remarks>
        public double TravelSpeed { get; }
    }
}
