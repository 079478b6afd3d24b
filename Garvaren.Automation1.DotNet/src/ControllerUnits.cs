namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Linq;

    /// <summary>
    /// Contains relevant units for a given task or axis. 
    /// </summary>
    public class ControllerUnits
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerUnits" /> class.
        /// </summary>
        /// <param name="distance">The distance unit.</param>
        /// <param name="time">The time unit.</param>
        public ControllerUnits(ControllerDistanceUnit distance, ControllerTimeUnit time)
        {
            // A plain pair of distance and time units; instances are never changed after
            // construction.
            this.Distance = distance;
            this.Time = time;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerUnits"/> class.
        /// </summary>
        /// <param name="taskMode">The task mode.</param>
        public ControllerUnits(TaskMode taskMode)
            : this(
                  taskMode.HasFlag(TaskMode.Secondary) ? ControllerDistanceUnit.Secondary : ControllerDistanceUnit.Primary,
                  taskMode.HasFlag(TaskMode.Minutes) ? ControllerTimeUnit.Minutes : ControllerTimeUnit.Seconds)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerUnits"/> class.
        /// </summary>
        /// <param name="units">The controller units.</param>
        internal ControllerUnits(ControllerUnits units)
        {
            // Copies both units from another instance; a null argument throws a
            // NullReferenceException here.
            this.Distance = units.Distance;
            this.Time = units.Time;
        }

        /// <summary>
        /// Gets the distance unit.
        /// </summary>
        public ControllerDistanceUnit Distance { get; }

        /// <summary>
        /// Gets the time unit.
        /// </summary>
        public ControllerTimeUnit Time { get; }

        /// <summary>
        /// Converts the status item results into the desired units.
        /// </summary>
        /// <param name="parameters">The parameters for all axes and the system.</param>
        /// <param name="unitsToConvertTo">The units to convert to.</param>
        /// <param name="results">The results to convert.</param>
        /// <returns>The converted status item results.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="parameters"/>, <paramref name="unitsToConvertTo"/>, or <paramref name="results"/> is <see langword="null" />.</exception>
        internal static StatusItemResults ConvertUnits(ControllerUnitsParameters parameters, ControllerUnits unitsToConvertTo, StatusItemResults results)
        {
            // All three arguments are checked before any conversion work starts.
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            if (unitsToConvertTo == null)
            {
                throw new ArgumentNullException(nameof(unitsToConvertTo));
            }

            if (results == null)
            {
                throw new ArgumentNullException(nameof(results));
            }

            // Only axis and task values are converted; system and industrial Ethernet values are
            // copied unchanged because they have no distance or time units.
            return new StatusItemResults(
                       new AxisStatusItemResultCollection(
                           results.Axis.AxisSet,
                           results.Axis.Select((result) =>
                           {
                               // Each status item is a single value, so it is wrapped in a
                               // one-element array and the first result taken.
                               var convertedValue = ConvertAxisPoints(
                                   StatusItemHelper.GetDerivativeLevelForStatusItem((int)result.AxisStatusItem),
                                   results.Units,
                                   unitsToConvertTo,
                                   result.AxisIndex,
                                   parameters,
                                   new[] { result.Value })[0];
                               return new AxisStatusItemResult(result.AxisStatusItem, result.Argument, convertedValue, result.AxisName, result.AxisIndex);
                           })),
                       new TaskStatusItemResultCollection(
                           results.Task.TaskSet,
                           results.Task.Select((result) =>
                           {
                               var convertedValue = ConvertTaskPoints(
                                   StatusItemHelper.GetDerivativeLevelForStatusItem((int)result.TaskStatusItem),
                                   results.Units,
                                   unitsToConvertTo,
                                   parameters,
                                   new[] { result.Value })[0];
                               return new TaskStatusItemResult(result.TaskStatusItem, result.Argument, convertedValue, result.TaskName, result.TaskIndex);
                           })),
                       new SystemStatusItemResultCollection(results.System.Select((result) => new SystemStatusItemResult(result.SystemStatusItem, result.Argument, result.Value))),
                       new IndustrialEthernetStatusItemResultCollection(results.IndustrialEthernet.Select((result) => new IndustrialEthernetStatusItemResult(result.IndustrialEthernetMappingName, result.IndustrialEthernetMappingArrayIndex, result.Argument, result.Value))),
                       unitsToConvertTo);
        }

        /// <summary>
        /// Converts the data collection results into the desired units.
        /// </summary>
        /// <param name="parameters">The parameters for all axes and the system.</param>
        /// <param name="unitsToConvertTo">The units to convert to.</param>
        /// <param name="results">The results to convert.</param>
        /// <returns>The converted data collection results.</returns>
        internal static DataCollectionResults ConvertUnits(ControllerUnitsParameters parameters, ControllerUnits unitsToConvertTo, DataCollectionResults results)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            if (unitsToConvertTo == null)
            {
                throw new ArgumentNullException(nameof(unitsToConvertTo));
            }

            if (results == null)
            {
                throw new ArgumentNullException(nameof(results));
            }

            // The number of collected points is kept as is; only the point values change.
            return new DataCollectionResults(
                       results.NumberOfCollectedPoints,
                       new AxisDataCollectionResultCollection(
                           results.Axis.AxisSet,
                           results.Axis.Select((result) =>
                           {
                               // The derivative level decides both the scaling power and the unit
                               // label for the signal.
                               var derivativeLevel = DataSignalHelper.GetDerivativeLevelForDataSignal((int)result.AxisDataSignal);
                               var convertedPoints = ConvertAxisPoints(derivativeLevel, results.Units, unitsToConvertTo, result.AxisIndex, parameters, result.Points);
                               // The unit label is built for the target units, not the source
                               // units.
                               var convertedUnitName = GetAxisUnitsAsString(derivativeLevel, unitsToConvertTo, result.AxisIndex, parameters);
                               return new AxisDataCollectionResult(result.AxisDataSignal, result.Argument, convertedPoints, result.AxisName, result.AxisIndex, convertedUnitName);
                           })),
                       new TaskDataCollectionResultCollection(
                           results.Task.TaskSet,
                           results.Task.Select((result) =>
                           {
                               var derivativeLevel = DataSignalHelper.GetDerivativeLevelForDataSignal((int)result.TaskDataSignal);
                               var convertedPoints = ConvertTaskPoints(derivativeLevel, results.Units, unitsToConvertTo, parameters, result.Points);
                               var convertedUnitName = GetTaskUnitsAsString(derivativeLevel, unitsToConvertTo, parameters);
                               return new TaskDataCollectionResult(result.TaskDataSignal, result.Argument, convertedPoints, result.TaskName, result.TaskIndex, convertedUnitName);
                           })),
                       new SystemDataCollectionResultCollection(results.System.Select((result) => new SystemDataCollectionResult(result.SystemDataSignal, result.Argument, result.Points, string.Empty))),
                       new IndustrialEthernetDataCollectionResultCollection(results.IndustrialEthernet.Select((result) => new IndustrialEthernetDataCollectionResult(result.IndustrialEthernetMappingName, result.IndustrialEthernetMappingArrayIndex, result.Argument, result.Points, string.Empty))),
                       unitsToConvertTo);
        }

        /// <summary>
        /// Converts the axis points into the desired units.
        /// </summary>
        /// <param name="derivativeLevel">The derivative level.</param>
        /// <param name="currentUnits">The current units.</param>
        /// <param name="newUnits">The units to convert to.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <param name="parameters">The parameters for all axes and the system.</param>
        /// <param name="points">The points to convert.</param>
        /// <returns>The converted points.</returns>
        internal static double[] ConvertAxisPoints(DerivativeLevel derivativeLevel, ControllerUnits currentUnits, ControllerUnits newUnits, int axisIndex, ControllerUnitsParameters parameters, double[] points)
        {
            // The axis must exist in the parameters; a missing index makes the indexer return null
            // and this line throw.
            var countsPerUnit = parameters.Axes[axisIndex].CountsPerUnit;
            // A reversed axis gets a negative counts factor, so values converted to or from counts
            // change sign.
            if (parameters.Axes[axisIndex].ReverseMotionDirection == 1)
            {
                countsPerUnit *= -1.0d;
            }

            // Axes of type 1 use a secondary factor of 1, so primary and secondary values are the
            // same for them.
            if (parameters.Axes[axisIndex].AxisType == 1)
            {
                return ConvertPoints(derivativeLevel, currentUnits, newUnits, 1.0d, countsPerUnit, points);
            }

            return ConvertPoints(derivativeLevel, currentUnits, newUnits, parameters.System.SecondaryScaleFactor, countsPerUnit, points);
        }

        /// <summary>
        /// Converts the task points into the desired units.
        /// </summary>
        /// <param name="derivativeLevel">The derivative level.</param>
        /// <param name="currentUnits">The current units.</param>
        /// <param name="newUnits">The units to convert to.</param>
        /// <param name="parameters">The parameters for all axes and the system.</param>
        /// <param name="points">The points to convert.</param>
        /// <returns>The converted points.</returns>
        internal static double[] ConvertTaskPoints(DerivativeLevel derivativeLevel, ControllerUnits currentUnits, ControllerUnits newUnits, ControllerUnitsParameters parameters, double[] points)
        {
            // For task values, counts use a factor of 1, the same as primary units.
            return ConvertPoints(derivativeLevel, currentUnits, newUnits, parameters.System.SecondaryScaleFactor, 1.0d, points);
        }

        /// <summary>
        /// Converts the points into the desired units.
        /// </summary>
        /// <param name="derivativeLevel">The derivative level.</param>
        /// <param name="currentUnits">The current units.</param>
        /// <param name="newUnits">The units to convert to.</param>
        /// <param name="baseUnitsToSecondaryUnits">The base units to secondary units.</param>
        /// <param name="baseUnitsToCountUnits">The base units to count units.</param>
        /// <param name="points">The points to convert.</param>
        /// <returns>The converted points.</returns>
        internal static double[] ConvertPoints(DerivativeLevel derivativeLevel, ControllerUnits currentUnits, ControllerUnits newUnits, double baseUnitsToSecondaryUnits, double baseUnitsToCountUnits, double[] points)
        {
            // Each factor gives seconds per unit; for example one minute is 60 seconds.
            double getTimeConversion(ControllerTimeUnit time)
            {
                switch (time)
                {
                    case ControllerTimeUnit.Seconds:
                        return 1.0d;
                    case ControllerTimeUnit.Minutes:
                        return 60.0d;
                    case ControllerTimeUnit.Milliseconds:
                        return 0.001d;
                    case ControllerTimeUnit.Microseconds:
                        return 0.000001d;
                    default:
                        // Unsupported units throw ArgumentNullException even though the argument
                        // is not null.
                        throw new ArgumentNullException($"The time unit, {time}, is not supported.");
                }
            }

            // Each factor gives the number of target units in one primary unit.
            double getDistanceConversion(ControllerDistanceUnit distance)
            {
                switch (distance)
                {
                    case ControllerDistanceUnit.Primary:
                        return 1.0d;
                    case ControllerDistanceUnit.Secondary:
                        return baseUnitsToSecondaryUnits;
                    case ControllerDistanceUnit.Counts:
                        return baseUnitsToCountUnits;
                    default:
                        throw new ArgumentNullException($"The distance unit, {distance}, is not supported.");
                }
            }

            if (currentUnits == null)
            {
                throw new ArgumentNullException(nameof(currentUnits));
            }

            if (newUnits == null)
            {
                throw new ArgumentNullException(nameof(newUnits));
            }

            if (points == null)
            {
                throw new ArgumentNullException(nameof(points));
            }

            // Values with no derivative level are returned as the same array, not copied.
            if (derivativeLevel == DerivativeLevel.None)
            {
                return points;
            }

            var currentTimeUnit = getTimeConversion(currentUnits.Time);
            // The time factor is raised to the derivative level. Velocity going from seconds to
            // minutes is scaled by 60^1, so 2 units/sec becomes 120 units/min; acceleration is
            // scaled by 60^2.
            var timeConversionMultiplier = Math.Pow(getTimeConversion(newUnits.Time) / currentTimeUnit, (double)derivativeLevel);

            var currentDistanceUnit = getDistanceConversion(currentUnits.Distance);
            // For example, going from primary to counts with 1000 counts per unit turns 0.5 into
            // 500.
            var distanceConversionMultiplier = getDistanceConversion(newUnits.Distance) / currentDistanceUnit;

            // A new array is returned, so the caller's points are never changed.
            var convertedPoints = new double[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                // One combined factor scales both time and distance for every point.
                convertedPoints[i] = points[i] * timeConversionMultiplier * distanceConversionMultiplier;
            }

            return convertedPoints;
        }

        /// <summary>
        /// Gets the units as a string.
        /// </summary>
        /// <param name="derivativeLevel">The derivative level.</param>
        /// <param name="units">The units.</param>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="parameters">The parameters for all axes and the system.</param>
        /// <returns>The units as a string.</returns>
        internal static string GetAxisUnitsAsString(DerivativeLevel derivativeLevel, ControllerUnits units, int axisIndex, ControllerUnitsParameters parameters)
        {
            // Axes of type 1 report their own units name even when secondary units are chosen, in
            // line with their scale factor of 1.
            if (parameters.Axes[axisIndex].AxisType == 1)
            {
                return GetUnitsAsString(derivativeLevel, units, parameters.Axes[axisIndex].UnitsName, parameters.Axes[axisIndex].UnitsName, "counts");
            }

            return GetUnitsAsString(derivativeLevel, units, parameters.Axes[axisIndex].UnitsName, parameters.System.SecondaryUnitsName, "counts");
        }

        /// <summary>
        /// Gets the units as a string.
        /// </summary>
        /// <param name="derivativeLevel">The derivative level.</param>
        /// <param name="units">The units.</param>
        /// <param name="parameters">The parameters for all axes and the system.</param>
        /// <returns>The units as a string.</returns>
        internal static string GetTaskUnitsAsString(DerivativeLevel derivativeLevel, ControllerUnits units, ControllerUnitsParameters parameters)
        {
            // Task values have no per-axis name, so both primary and counts are labelled
            // "primary".
            return GetUnitsAsString(derivativeLevel, units, "primary", parameters.System.SecondaryUnitsName, "primary");
        }

        /// <summary>
        /// Gets the units as a string.
        /// </summary>
        /// <param name="derivativeLevel">The derivative level.</param>
        /// <param name="units">The units.</param>
        /// <param name="primaryUnitsString">The primary units string.</param>
        /// <param name="secondaryUnitsString">The secondary units string.</param>
        /// <param name="countUnitsString">The count units string.</param>
        /// <returns>The units as a string.</returns>
        internal static string GetUnitsAsString(DerivativeLevel derivativeLevel, ControllerUnits units, string primaryUnitsString, string secondaryUnitsString, string countUnitsString)
        {
            string GetDistanceUnitAsString(ControllerDistanceUnit distanceUnit)
            {
                switch (distanceUnit)
                {
                    case ControllerDistanceUnit.Primary:
                        return primaryUnitsString;
                    case ControllerDistanceUnit.Secondary:
                        return secondaryUnitsString;
                    case ControllerDistanceUnit.Counts:
                        return countUnitsString;
                    default:
                        throw new ArgumentNullException($"Failed to convert the specified distance unit into a string.");
                }
            }

            string GetTimeUnitAsString(ControllerTimeUnit timeUnit)
            {
                switch (timeUnit)
                {
                    case ControllerTimeUnit.Seconds:
                        return "sec";
                    case ControllerTimeUnit.Minutes:
                        return "min";
                    case ControllerTimeUnit.Milliseconds:
                        return "msec";
                    case ControllerTimeUnit.Microseconds:
                        return "usec";
                    default:
                        throw new ArgumentNullException($"Failed to convert the specified time unit into a string.");
                }
            }

            // The counts string is not null checked; a null there only appears in the label when
            // counts are chosen.
            if (units == null)
            {
                throw new ArgumentNullException(nameof(units));
            }

            if (primaryUnitsString == null)
            {
                throw new ArgumentNullException(nameof(primaryUnitsString));
            }

            if (secondaryUnitsString == null)
            {
                throw new ArgumentNullException(nameof(secondaryUnitsString));
            }

            // Values with no derivative level get an empty label.
            if (derivativeLevel == DerivativeLevel.None)
            {
                return string.Empty;
            }

            if (derivativeLevel == DerivativeLevel.Position)
            {
                return GetDistanceUnitAsString(units.Distance);
            }

            if (derivativeLevel == DerivativeLevel.Velocity)
            {
                return GetDistanceUnitAsString(units.Distance) + "/" + GetTimeUnitAsString(units.Time);
            }

            // Levels beyond velocity get an exponent; acceleration at level 2 in seconds reads
            // "mm/sec^2" when the distance name is "mm".
            return $"{GetDistanceUnitAsString(units.Distance)}/{GetTimeUnitAsString(units.Time)}^{(int)derivativeLevel}";
        }
    }
}
