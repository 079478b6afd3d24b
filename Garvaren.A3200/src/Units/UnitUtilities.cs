namespace Garvaren.A3200.Units
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    internal static class UnitUtilities
    {
        #region Fields

        /// <summary>
        /// Maps item codes to their category.
        /// </summary>
        private static readonly IDictionary<short, Category> itemCode2category;

        /// <summary>
        /// Maps item codes to their derivative level.
        /// </summary>
        private static readonly IDictionary<short, DerivativeLevel> itemCode2derivative;

        #endregion

        #region Category

        /// <summary>
        /// The category of an item.
        /// </summary>
        public enum Category
        {
            /// <summary>
            /// Neither an axis nor a task item.
            /// </summary>
            Other = 0,
            /// <summary>
            /// A task item.
            /// </summary>
            Task = 1,
            /// <summary>
            /// An axis item.
            /// </summary>
            Axis = 2,
        }

        #endregion

        #region DerivativeLevel

        /// <summary>
        /// The time derivative level of a distance item.
        /// </summary>
        public enum DerivativeLevel
        {
            /// <summary>
            /// The item is not a unit of distance.
            /// </summary>
            Inapplicable = -1,
            /// <summary>
            /// Position.
            /// </summary>
            Position = 0,
            /// <summary>
            /// Velocity.
            /// </summary>
            Velocity = 1,
            /// <summary>
            /// Acceleration.
            /// </summary>
            Acceleration = 2,
            /// <summary>
            /// Jerk.
            /// </summary>
            Jerk = 3,
        }

        #endregion

        #region ScalingData

        /// <summary>
        /// The scaling data for the parameters.
        /// </summary>
        public struct ScalingData
        {
            /// <summary>
            /// The scaling data for one to one
            /// </summary>
            public static readonly ScalingData Identity = new ScalingData(1, 1, string.Empty, string.Empty);

            /// <summary>
            /// The base unit scale
            /// </summary>
            public double BaseToUnits;
            /// <summary>
            /// The time scale
            /// </summary>
            public double TimeBaseDerivative;
            /// <summary>
            /// The time name
            /// </summary>
            public string TimeName;
            /// <summary>
            /// The distance name
            /// </summary>
            public string DistanceName;

            /// <summary>
            /// Initializes a new instance of the <see cref="ScalingData" /> struct.
            /// </summary>
            /// <param name="baseToUnits">The base units scale.</param>
            /// <param name="timeBaseDerivative">The time scale.</param>
            /// <param name="timeName">Name of the time.</param>
            /// <param name="distanceName">Name of the distance.</param>
            public ScalingData(double baseToUnits, double timeBaseDerivative, string timeName, string distanceName)
            {
                BaseToUnits       = baseToUnits;
                TimeBaseDerivative = timeBaseDerivative;
                TimeName          = timeName;
                DistanceName      = distanceName;
            }
        }

        #endregion

        #region TaskParametersData

        /// <summary>
        /// The parameters data used for task items.
        /// </summary>
        public struct TaskParametersData
        {
            /// <summary>
            /// The secondary units scale factor
            /// </summary>
            public double SecondaryUnitsScaleFactor;
            /// <summary>
            /// The units name
            /// </summary>
            public string UnitName;
            /// <summary>
            /// The secondary units name
            /// </summary>
            public string SecondaryUnitsName;


            /// <summary>
            /// Initializes a new instance of the <see cref="TaskParametersData" /> struct.
            /// </summary>
            /// <param name="secondaryUnitsScaleFactor">The secondary units scale factor.</param>
            /// <param name="unitName">Name of the units.</param>
            /// <param name="secondaryUnitsName">Name of the secondary units.</param>
            public TaskParametersData(double secondaryUnitsScaleFactor, string unitName, string secondaryUnitsName)
            {
                SecondaryUnitsScaleFactor = secondaryUnitsScaleFactor;
                UnitName                  = unitName;
                SecondaryUnitsName        = secondaryUnitsName;
            }
        }

        #endregion

        #region AxisParametersData

        /// <summary>
        /// The parameters data, used for axis items.
        /// </summary>
        public struct AxisParametersData
        {
            /// <summary>
            /// The counts per unit
            /// </summary>
            public double CountsPerUnit;
            /// <summary>
            /// The secondary units scale factor
            /// </summary>
            public double SecondaryUnitsScaleFactor;
            /// <summary>
            /// The reverse motion direction.
            /// </summary>
            public bool ReverseMotionDirection;

            /// <summary>
            /// Indicates whether the secondary units scale factor is axis dependent.
            /// </summary>
            public bool AxisDependent;

            /// <summary>
            /// The unit name
            /// </summary>
            public string UnitName;

            /// <summary>
            /// The secondary units name
            /// </summary>
            public string SecondaryUnitsName;


            /// <summary>
            /// Initializes a new instance of the <see cref="AxisParametersData" /> struct.
            /// </summary>
            /// <param name="countsPerUnit">The counts per unit.</param>
            /// <param name="secondaryUnitsScaleFactor">The secondary units scale factor.</param>
            /// <param name="reverseMotionDirection"><c>true</c> indicates motion direction is reversed.</param>
            /// <param name="axisDependent"><c>true</c> indicates <paramref name="secondaryUnitsScaleFactor" /> is axis dependent.</param>
            /// <param name="unitName">Name of the unit.</param>
            /// <param name="secondaryUnitName">Name of the secondary unit.</param>
            public AxisParametersData(double countsPerUnit, double secondaryUnitsScaleFactor, bool reverseMotionDirection, bool axisDependent, string unitName, string secondaryUnitName)
            {
                CountsPerUnit             = countsPerUnit;
                SecondaryUnitsScaleFactor = secondaryUnitsScaleFactor;
                ReverseMotionDirection    = reverseMotionDirection;
                AxisDependent             = axisDependent;
                UnitName                  = unitName;
                SecondaryUnitsName        = secondaryUnitName;
            }
        }

        #endregion

        #region Static Constructor

        /// <summary>
        /// Initializes the <see cref="UnitUtilities"/> class.
        /// </summary>
        static UnitUtilities()
        {
            // Set up the data that maps from item codes to their category and derivative level.
            itemCode2category   = new Dictionary<short, Category>();
            itemCode2derivative = new Dictionary<short, DerivativeLevel>();

            var doc = new XmlDocument();
            // The maps are filled once, from the embedded resource, when the class is first used.
            // Any XML error here surfaces as a type initialization failure.
            doc.LoadXml(Properties.InfoResources.dataCollectionInfo);
            foreach (XmlElement element in doc.SelectNodes("/*/data"))
            {
                // The -1 starting value means entries without a number element are skipped by the
                // check below.
                var itemCode = (short)-1;

                if (element["number"] != null)
                {
                    short.TryParse(element["number"].InnerText, out itemCode);
                }

                if (itemCode >= 0)
                {
                    // Set up the category mapping
                    var unit = string.Empty;

                    if (element["unit"] != null)
                    {
                        unit = element["unit"].InnerText;
                    }

                    Category category = Category.Other;
                    // A code defined in both signal enums is filed as an axis item, because the
                    // axis test runs first.
                    if (Enum.IsDefined(typeof(Status.AxisStatusSignal), (int)itemCode))
                    {
                        category = Category.Axis;
                    }
                    else if (Enum.IsDefined(typeof(Status.TaskStatusSignal), (int)itemCode))
                    {
                        category = Category.Task;
                    }

                    // If a code appears more than once in the resource, the last entry wins, both
                    // here and in the derivative map.
                    itemCode2category[itemCode] = category;


                    // Set up the derivative mapping
                    var derivative = DerivativeLevel.Inapplicable;

                    // The tests run in order and the first substring match decides the level. A
                    // unit text that contains several of these words gets the earliest one in this
                    // list.
                    if (unit.Contains("distance"))
                    {
                        derivative = DerivativeLevel.Position;
                    }
                    else if (unit.Contains("velocity"))
                    {
                        derivative = DerivativeLevel.Velocity;
                    }
                    else if (unit.Contains("acceleration"))
                    {
                        derivative = DerivativeLevel.Acceleration;
                    }
                    else if (unit.Contains("jerk"))
                    {
                        derivative = DerivativeLevel.Jerk;
                    }

                    itemCode2derivative[itemCode] = derivative;
                }
            }
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Gets the scale for the time unit provided.
        /// </summary>
        /// <param name="timeUnit">The time unit.</param>
        /// <returns>
        ///     Value to scale time by to switch between time units.
        /// </returns>
        public static double GetTimeScale(TimeUnit timeUnit)
        {
            // These are seconds per unit of time, with seconds as the base. For example, minutes
            // give 60 and milliseconds give 0.001.
            switch (timeUnit)
            {
                case TimeUnit.Seconds:
                    return 1;
                case TimeUnit.Minutes:
                    return 60;
                case TimeUnit.Milliseconds:
                    return 0.001;
                case TimeUnit.Microseconds:
                    return 0.000001;
            }

            // Any unlisted value is treated as seconds.
            return 1;
        }

        /// <summary>
        /// Gets the name of the specified time units.
        /// </summary>
        /// <param name="timeUnit">The time unit.</param>
        /// <returns>
        ///     Name of the time unit.
        /// </returns>
        public static string GetTimeName(TimeUnit timeUnit)
        {
            switch (timeUnit)
            {
                case TimeUnit.Seconds:
                    return "sec";
                case TimeUnit.Minutes:
                    return "min";
                case TimeUnit.Milliseconds:
                    return "msec";
                case TimeUnit.Microseconds:
                    return "usec";
            }

            // Any unlisted value is named as seconds, matching the scale fallback above.
            return "sec";
        }

        /// <summary>
        /// Gets the scaling data for the provided parameters and for the units.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="units">The units.</param>
        /// <returns>The scaling data.</returns>
        public static ScalingData GetScalingData(AxisParametersData parameters, UnitInformation units)
        {
            var toNative = new ScalingData();

            if (units.Distance == DistanceUnit.Primary)
            {
                // Use the real units name in event that motor is scaled in independent units.
                toNative.DistanceName = parameters.UnitName;
                toNative.BaseToUnits  = 1;
            }
            else if (units.Distance == DistanceUnit.Secondary)
            {
                // axis.system.SecondaryUnitsScaleFactor is not axis dependent, 
                // but switching indep units will cause a full reset, ensuring 
                // that parametersData will be correct

                if (!parameters.AxisDependent)
                {
                    toNative.DistanceName = parameters.SecondaryUnitsName;
                    toNative.BaseToUnits  = parameters.SecondaryUnitsScaleFactor;
                }
                else
                {
                    // secondaryUnitsName and secondaryUnitsScaleFactor are axis dependent
                    // if they are only set one time, they will have only the scale factor that the switch 
                    // indep units command is set to, and not necessarily the same axis
                    // if the switch indep units command is sent to all axes simultaneously,
                    // they should have the correct scale factor for the provided axis

                    toNative.DistanceName = parameters.UnitName;
                    toNative.BaseToUnits  = 1;
                }
            }
            else
            {
                // Counts are the only distance unit that applies CountsPerUnit. Primary units and
                // axis-dependent secondary units use a base scale of 1.
                toNative.DistanceName = "cnts";
                toNative.BaseToUnits  = parameters.CountsPerUnit;

                if (parameters.ReverseMotionDirection)
                {
                    // When motion direction is reversed, the counts scale is negated, so
                    // converting to or from counts also flips the sign of the value.
                    toNative.BaseToUnits = -toNative.BaseToUnits;
                }
            }

            // Time scale and name are set the same way for every distance branch.
            toNative.TimeBaseDerivative = GetTimeScale(units.Time);
            toNative.TimeName           = GetTimeName(units.Time);

            return toNative;
        }

        /// <summary>
        /// Gets the scaling data for the provided parameters and for the units.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="units">The units.</param>
        /// <returns>The scaling data.</returns>
        public static ScalingData GetScalingData(TaskParametersData parameters, UnitInformation units)
        {
            // Tasks have no counts setting. Any distance unit other than secondary is treated as
            // primary with a scale of 1.
            return new ScalingData
                       {
                           BaseToUnits = units.Distance == DistanceUnit.Secondary ? parameters.SecondaryUnitsScaleFactor : 1,
                           DistanceName = units.Distance == DistanceUnit.Secondary ? parameters.SecondaryUnitsName : parameters.UnitName,
                           TimeBaseDerivative = GetTimeScale(units.Time),
                           TimeName = GetTimeName(units.Time)
                       };
        }

        /// <summary>
        /// Inverts the <paramref name="data"/>.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>
        ///     Copy of <paramref name="data" /> with terms inverted.
        /// </returns>
        public static ScalingData InvertScalingData(ScalingData data)
        {
            // Each term becomes its reciprocal, so a zero term yields infinity. Names are cleared
            // because they no longer describe the result.
            return new ScalingData(1 / data.BaseToUnits, 1 / data.TimeBaseDerivative, string.Empty, string.Empty);
        }

        /// <summary>
        /// Combines the two scaling data for unit conversion calculations.
        /// </summary>
        /// <param name="toBase">The data to convert to base.</param>
        /// <param name="fromBase">The data to convert from base.</param>
        /// <returns>
        /// The combined scaling data with the appropriate naming.
        /// </returns>
        public static ScalingData Combine(ScalingData toBase, ScalingData fromBase)
        {
            // A value is converted by dividing by the source scale and multiplying by the target
            // scale, so both terms are target over source. For example, going from counts with
            // CountsPerUnit 1000 to primary units gives 1/1000, so 5000 counts become 5 units.
            // Going from minutes (60) to seconds (1) gives a time ratio of 1/60, so 120 units/min
            // becomes 2 units/sec. Names come from the target side only.
            return new ScalingData(
                fromBase.BaseToUnits / toBase.BaseToUnits, 
                fromBase.TimeBaseDerivative / toBase.TimeBaseDerivative,
                fromBase.TimeName,
                fromBase.DistanceName);
        }

        /// <summary>
        /// Gets the axis parameters data.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="axisMask">The axis mask.</param>
        /// <returns>The parameters data as unitless tuple.</returns>
        public static AxisParametersData GetParametersData(Parameters.BaseParameters parameters, AxisMask axisMask)
        {
            return new AxisParametersData()
                {
                    AxisDependent = parameters.Axes[axisMask].AxisType.CachedValue == 1, 
                    CountsPerUnit = parameters.Axes[axisMask].Units.CountsPerUnit.CachedValue,
                    ReverseMotionDirection = parameters.Axes[axisMask].Motion.ReverseMotionDirection.CachedValue == 1,
                    SecondaryUnitsName = parameters.System.AlternateUnits.SecondaryUnitsName.CachedValue,
                    SecondaryUnitsScaleFactor = parameters.System.AlternateUnits.SecondaryUnitsScaleFactor.CachedValue,
                    UnitName = parameters.Axes[axisMask].Units.UnitsName.CachedValue
                };
        }

        /// <summary>
        /// Gets the task parameters data.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="taskMask">The task mask.</param>
        /// <returns>The parameters data as unitless tuple.</returns>
        public static TaskParametersData GetParametersData(Parameters.BaseParameters parameters, TaskId taskMask)
        {
            // Task units always carry the literal name "primary". The task id is not read.
            return new TaskParametersData()
                {
                    SecondaryUnitsName = parameters.System.AlternateUnits.SecondaryUnitsName.CachedValue, 
                    SecondaryUnitsScaleFactor = parameters.System.AlternateUnits.SecondaryUnitsScaleFactor.CachedValue,
                    UnitName = "primary"
                };
        }

        /// <summary>
        /// Gets the units data from a task mode.
        /// </summary>
        /// <param name="taskMode">The task mode.</param>
        /// <returns>The unit information.</returns>
        public static UnitInformation GetUnitsData(Tasks.TaskMode taskMode)
        {
            // This relies on the numeric values of DistanceUnit and TimeUnit, because each flag
            // maps true to 1 and false to 0.
            return new UnitInformation((DistanceUnit)(taskMode.Secondary ? 1 : 0), (TimeUnit)(taskMode.Minutes ? 1 : 0));
        }

        /// <summary>
        /// Gets the units data from a controller on a task.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="task">The task index.</param>
        /// <returns>The unit information.</returns>
        public static UnitInformation GetUnitsData(Controller controller, int task)
        {
            // Units follow the task's current mode at the time of the call.
            return GetUnitsData(controller.Tasks[task].Status.Mode);
        }

        #endregion

        #region ItemCode Utilities

        /// <summary>
        /// Retrieves the <see cref="DerivativeLevel"/> of the provided <paramref name="itemCode"/>.
        /// </summary>
        /// <param name="itemCode">The item code, see <see cref="Command.CommandSyntax"/>.</param>
        /// <returns>The <see cref="DerivativeLevel"/> of the item, or <see cref="DerivativeLevel.Inapplicable"/> if the <paramref name="itemCode"/> does not correspond to a unit of distance.</returns>
        public static DerivativeLevel GetDerivativeLevel(short itemCode)
        {
            // Codes that are not in the resource are treated as having no distance dimension.
            if (!itemCode2derivative.ContainsKey(itemCode))
            {
                return DerivativeLevel.Inapplicable;
            }

            return itemCode2derivative[itemCode];
        }

        /// <summary>
        /// Retrieves the <see cref="DerivativeLevel"/> for the provided array of <paramref name="itemCodes"/>.
        /// </summary>
        /// <param name="itemCodes">The item codes.</param>
        /// <returns>The <see cref="DerivativeLevel"/> of each item code.</returns>
        public static DerivativeLevel[] GetDerivativeLevel(short[] itemCodes)
        {
            // The output array is in the same order as the input codes.
            return Array.ConvertAll(itemCodes, ic => GetDerivativeLevel(ic));
        }

        /// <summary>
        /// Retrieves the <see cref="Category"/> of the provided <paramref name="itemCode"/>.
        /// </summary>
        /// <param name="itemCode">The item code, see <see cref="Command.CommandSyntax"/>.</param>
        /// <returns>The <see cref="Category"/> of the item, or <see cref="Category.Other"/> if the <paramref name="itemCode"/> does not correspond to an axis or task <see cref="Garvaren.A3200.Status.AxisStatusSignal"/>.</returns>
        public static Category GetCategory(short itemCode)
        {
            // Codes that are not in the resource are treated as neither axis nor task.
            if (!itemCode2category.ContainsKey(itemCode))
            {
                return Category.Other;
            }
            
            return itemCode2category[itemCode];
        }

        /// <summary>
        /// Gets the scaling data for an array of items with associated indexes.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="fromUnits">From units.</param>
        /// <param name="toUnits">To units.</param>
        /// <param name="itemCode">The item codes.</param>
        /// <param name="indexes">The indexes.</param>
        /// <returns>The scaling data for each item in order.</returns>
        public static ScalingData[] GetScalingData(Parameters.BaseParameters parameters, UnitInformation fromUnits, UnitInformation toUnits, short[] itemCode, short[] indexes)
        {
            // Both arrays are checked for equal length before any lookup is done, so the later Min
            // is only a bound for the loop.
            if (indexes.Length != itemCode.Length)
            {
                throw new ArgumentException(Properties.Resources.ArgumentArraysMustBeSameSize, "indexes");
            }

            int count = Math.Min(itemCode.Length, indexes.Length);

            // A null source unit set falls back to a default UnitInformation. A null target is
            // passed on as is.
            fromUnits = fromUnits ?? new UnitInformation();

            var scalingDataMap = new Dictionary<int, ScalingData>();
            var scalingData = new ScalingData[count];
            for (int i = 0; i < count; i++)
            {
                var ideriv = GetDerivativeLevel(itemCode[i]);
                var icat   = GetCategory(itemCode[i]);
                // Items that are not distances, or that belong to neither axes nor tasks, are
                // passed through with the one-to-one scaling. They never touch the parameters.
                if (ideriv == DerivativeLevel.Inapplicable || icat == Category.Other)
                {
                    scalingData[i] = ScalingData.Identity;
                }
                else
                {
                    ScalingData sd;
                    // The cache is keyed by the category and the index. Every later distance item
                    // with the same index and category reuses the scaling built for the first one.
                    var key = ((int)icat << 16) | (indexes[i] & 0xFFFF);
                    if (scalingDataMap.ContainsKey(key))
                    {
                        sd = scalingDataMap[key];
                    }
                    else
                    {
                        ScalingData tobase, frombase;
                        if (icat == Category.Axis)
                        {
                            // Axis parameters are addressed by mask, so the index is turned into a
                            // single bit. Index 3 becomes mask 8.
                            tobase   = GetScalingData(GetParametersData(parameters, (AxisMask)(1 << indexes[i])), fromUnits);
                            frombase = GetScalingData(GetParametersData(parameters, (AxisMask)(1 << indexes[i])), toUnits);
                        }
                        else if (icat == Category.Task)
                        {
                            // Tasks are addressed directly by their numeric id.
                            tobase   = GetScalingData(GetParametersData(parameters, (TaskId)indexes[i]), fromUnits);
                            frombase = GetScalingData(GetParametersData(parameters, (TaskId)indexes[i]), toUnits);
                        }
                        else
                        {
                            tobase   = ScalingData.Identity;
                            frombase = ScalingData.Identity;
                        }

                        sd = Combine(tobase, frombase);
                    }

                    // The entry is stored after the lookup or computation, so later items with the
                    // same index and category skip the parameter reads.
                    scalingDataMap[key] = sd;
                    scalingData[i] = sd;
                }
            }

            return scalingData;
        }

        /// <summary>
        /// Converts the raw <paramref name="data" /> set into a series of scaled datums.
        /// </summary>
        /// <param name="scalingData">The scaling data.</param>
        /// <param name="derivativeLevel">The derivative level.</param>
        /// <param name="data">The data.</param>
        /// <returns>
        /// Indexed array of converted data names and values, ordered in the same index order as the scaling data.
        /// </returns>
        public static KeyValuePair<string, double>[] ConvertData(ScalingData[] scalingData, DerivativeLevel[] derivativeLevel, double[] data)
        {
            // Convert into a 1-element arrays, convert, and then marshal back.
            return Array.ConvertAll(
                ConvertData(scalingData, derivativeLevel, Array.ConvertAll(data, d => new double[] { d })),
                lr => new KeyValuePair<string, double>(lr.Key, lr.Value[0]) );
        }

        /// <summary>
        /// Converts the raw <paramref name="data" /> set into a series of scaled datums.
        /// </summary>
        /// <param name="scalingData">The scaling data.</param>
        /// <param name="derivativeLevel">The derivative level.</param>
        /// <param name="data">The data.</param>
        /// <returns>
        ///     Indexed array of converted data names and values, ordered in the same index order as the scaling data.
        /// </returns>
        public static KeyValuePair<string, double[]>[] ConvertData(ScalingData[] scalingData, DerivativeLevel[] derivativeLevel, double[][] data)
        {
            if (scalingData.Length != scalingData.Length)
            {
                throw new ArgumentException(Properties.Resources.ArgumentArraysMustBeSameSize, "derivativeLevel");
            }

            if (data.Length != scalingData.Length)
            {
                throw new ArgumentException(Properties.Resources.ArgumentArraysMustBeSameSize, "data");
            }

            // The loop runs over the shortest of the three arrays.
            int count = Math.Min(scalingData.Length, Math.Min(derivativeLevel.Length, data.Length));
            var retVal = new KeyValuePair<string, double[]>[count];
            for (int i = 0; i < count; i++)
            {
                // Items with no distance dimension keep an empty unit name and a scale of 1, so
                // their values pass through unchanged.
                var unit  = string.Empty;
                var scale = 1.0;

                // Distance units.
                if (derivativeLevel[i] >= DerivativeLevel.Position)
                {
                    unit  = scalingData[i].DistanceName;
                    scale = scale * scalingData[i].BaseToUnits;
                }

                // Derivative or related units.
                if (derivativeLevel[i] > DerivativeLevel.Position)
                {
                    // Velocity is shown as "unit/time" with no exponent. Higher levels add "^n",
                    // for example "mm/sec^2" for acceleration and "mm/sec^3" for jerk.
                    var exp = derivativeLevel[i] == DerivativeLevel.Velocity ? string.Empty : string.Format("^{0}", (int)derivativeLevel[i]);
                    unit = string.Format("{0}/{1}{2}", unit, scalingData[i].TimeName, exp);
                    // The time ratio is applied once per derivative level, so it is raised to that
                    // level's power. With a ratio of 1/60 (minutes to seconds), a velocity is
                    // scaled by 1/60, an acceleration by 1/3600 and a jerk by 1/216000.
                    for (int j = 0; j < (int)derivativeLevel[i]; j++)
                    {
                        scale = scale * scalingData[i].TimeBaseDerivative;
                    }
                }
                
                // A new array is allocated for each item, so the caller's data is never modified.
                retVal[i] = new KeyValuePair<string, double[]>(unit, new double[data[i].Length]);

                for (int j = 0; j < data[i].Length; j++)
                {
                    retVal[i].Value[j] = data[i][j] * scale;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Converts raw <paramref name="values" /> produced from controller settings with the provided <paramref name="parameters" /> into the corresponding scaled units.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="fromUnits">From units.</param>
        /// <param name="toUnits">To units.</param>
        /// <param name="itemCode">The item code.</param>
        /// <param name="contextKey">The context key.</param>
        /// <param name="values">The values.</param>
        /// <returns>
        ///     Indexed array of converted data names and values, ordered in the same index order as each raw data.
        /// </returns>
        public static KeyValuePair<string, double>[] ConvertData(Parameters.BaseParameters parameters, UnitInformation fromUnits, UnitInformation toUnits, short[] itemCode, short[] contextKey, double[] values)
        {
            // Convert into a 1-element arrays, convert, and then marshal back.
            return Array.ConvertAll(
                ConvertData(parameters, fromUnits, toUnits, itemCode, contextKey, Array.ConvertAll(values, value => new double[] { value })),
                e => new KeyValuePair<string, double>(e.Key, e.Value[0]));
        }
                
        /// <summary>
        /// Converts raw <paramref name="values" /> produced from controller settings with the provided <paramref name="parameters" /> into the corresponding scaled units.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="fromUnits">From units.</param>
        /// <param name="toUnits">To units.</param>
        /// <param name="itemCode">The item codes.</param>
        /// <param name="contextKey">The context keys.</param>
        /// <param name="values">The values array set.</param>
        /// <returns>
        ///     Indexed array of converted data names and values, ordered in the same index order as each raw data.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        ///     If anything is not the same size.
        /// </exception>
        public static KeyValuePair<string, double[]>[] ConvertData(Parameters.BaseParameters parameters, UnitInformation fromUnits, UnitInformation toUnits, short[] itemCode, short[] contextKey, double[][] values)
        {
            // Scaling and derivative levels are built from the same item codes, so their orders
            // line up with values.
            var scale = GetScalingData(parameters, fromUnits, toUnits, itemCode, contextKey);
            var deriv = GetDerivativeLevel(itemCode);

            return ConvertData(scale, deriv, values);
        }

        #endregion

        #region Custom Diagnostics Unit Conversions

        /// <summary>
        /// Converts the given raw data into properly scaled data.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="toUnits">The units.</param>
        /// <param name="data">The data.</param>
        /// <returns>The converted data.</returns>
        public static Status.Custom.CustomDiagnosticsResults ConvertData(
			Controller                    controller, 
			UnitInformation               toUnits, 
			Status.Custom.CustomDiagnosticsResults data)
        {
            // The source units come from the results themselves, so converting the same results
            // twice starts from their current units each time.
            var fromUnits = data.Units;
            var retValAxis = new Status.Custom.RetrievedAxisResults(
                Array.ConvertAll(
                    ConvertDataCustomDiagHelper<Status.AxisStatusSignal, string, int, Status.Custom.RetrievedAxisSignalEntry>(
                        controller.Parameters, fromUnits, toUnits, data.Axis), 
                    (e => new Status.Custom.RetrievedAxisSignalEntry(
                             e.Key.Signal, e.Key.IndexName, e.Key.Index, e.Key.Argument,
                             e.Value.Key, e.Value.Value))));

            var retValTask = new Status.Custom.RetrievedTaskResults(
                Array.ConvertAll(
                    ConvertDataCustomDiagHelper<Status.TaskStatusSignal, TaskId?, int, Status.Custom.RetrievedTaskSignalEntry>(
                        controller.Parameters, fromUnits, toUnits, data.Task),
                    e => new Status.Custom.RetrievedTaskSignalEntry(
                             e.Key.Signal, e.Key.IndexName, e.Key.Index, e.Key.Argument,
                             e.Value.Key, e.Value.Value)));

            var retValSystem = new Status.Custom.RetrievedSystemResults(
                Array.ConvertAll(
                    ConvertDataCustomDiagHelper<Status.SystemStatusSignal, int?, int, Status.Custom.RetrievedSystemSignalEntry>(
                        controller.Parameters, fromUnits, toUnits, data.System),
                    e => new Status.Custom.RetrievedSystemSignalEntry(
                             e.Key.Signal, e.Key.Argument,
                             e.Value.Key, e.Value.Value)));

            // Variable entries are copied with their original values and unit names. No unit
            // conversion is applied to them.
            var retValVariable = new Status.Custom.RetrievedVariableResults(
                new List<Status.Custom.RetrievedVariableSignalEntry>(data.Variable)
                    .ConvertAll(e => new Status.Custom.RetrievedVariableSignalEntry(
                                         e.Signal, e.IndexName, e.Index, e.Argument, e.Value, e.UnitName)));

            // The new results record the target units, so a later conversion starts from them.
            return new Status.Custom.CustomDiagnosticsResults(controller, toUnits, retValSystem, retValAxis, retValTask, retValVariable);
        }

        /// <summary>
        /// Converts custom diagnostics.
        /// </summary>
        /// <typeparam name="TSignal">The type of the signal.</typeparam>
        /// <typeparam name="TIndexName">Name of the index.</typeparam>
        /// <typeparam name="TIndex">The type of the index.</typeparam>
        /// <typeparam name="TEntry">The type of the entry.</typeparam>
        /// <param name="parameters">The parameters.</param>
        /// <param name="fromUnits">From units.</param>
        /// <param name="toUnits">To units.</param>
        /// <param name="data">The data.</param>
        /// <returns>Unit converted custom diagnostics data.</returns>
        private static KeyValuePair<TEntry, KeyValuePair<double, string>>[] ConvertDataCustomDiagHelper<TSignal, TIndexName, TIndex, TEntry>(Parameters.BaseParameters parameters, UnitInformation fromUnits, UnitInformation toUnits, Status.Custom.RetrievedCategoryResults<TSignal, TIndexName, TIndex, TEntry> data)
            where TIndex : IComparable
            where TEntry : Status.Custom.RetrievedSignalEntry<TSignal, TIndexName, TIndex>
        {
            var indexes = new List<short>();
            var itemCodes = new List<short>();
            var retVal = new List<double>();
            var entries = new List<TEntry>();
            foreach (var e in data)
            {
                entries.Add(e);
                // The double cast unboxes the generic index and signal as int. Types that do not
                // box to int throw InvalidCastException here.
                indexes.Add((short)(int)(object)e.Index);
                itemCodes.Add((short)(int)(object)e.Signal);
                retVal.Add(e.Value);
            }

            // The four lists are filled in one pass, so index i refers to the same entry in each
            // of them.
            var scaling = GetScalingData(parameters, fromUnits, toUnits, itemCodes.ToArray(), indexes.ToArray());
            var deriv   = GetDerivativeLevel(itemCodes.ToArray());
            var retData = ConvertData(scaling, deriv, retVal.ToArray());

            var retKvp = new KeyValuePair<TEntry, KeyValuePair<double, string>>[retData.Length];
            for (int i = 0; i < retKvp.Length; i++)
            {
                // The converted pair is reordered to value first, then unit name, which is the
                // order the entry constructors above expect.
                retKvp[i] = new KeyValuePair<TEntry, KeyValuePair<double, string>>(entries[i], new KeyValuePair<double, string>(retData[i].Value, retData[i].Key));
            }

            return retKvp;
        }

        #endregion

        #region Data Collection Unit Conversions

        /// <summary>
        /// Converts the given raw data into properly scaled data.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="toUnits">The units.</param>
        /// <param name="data">The data.</param>
        /// <returns>The converted data.</returns>
        public static DataCollection.DataCollectionResults ConvertData(Controller controller, UnitInformation toUnits, DataCollection.DataCollectionResults data)
        {
            // The source units come from the collected results, as in the diagnostics overload.
            var fromUnits = data.Units;
            var retValAxis = new DataCollection.AxisDataResults(
                Array.ConvertAll(
                    ConvertDataDataHelper<DataCollection.AxisDataSignal, string, int, DataCollection.CollectedAxisDataSignalEntry>(
                        controller.Parameters, fromUnits, toUnits, data.Axis),
                    e => new DataCollection.CollectedAxisDataSignalEntry(
                             e.Key.Signal, e.Key.IndexName, e.Key.Index, e.Key.Argument, 
                             e.Value.Value, e.Value.Key)));

            var retValAxisExtended = new DataCollection.AxisExtendedDataResults(
                Array.ConvertAll(
                    ConvertDataDataHelper<DataCollection.AxisExtendedDataSignal, string, int, DataCollection.CollectedAxisExtendedDataSignalEntry>(
                        controller.Parameters, fromUnits, toUnits, data.AxisExtended),
                    e => new DataCollection.CollectedAxisExtendedDataSignalEntry(
                             e.Key.Signal, e.Key.IndexName, e.Key.Index, e.Key.Argument, 
                             e.Value.Value, e.Value.Key)));

            var retValSystem = new DataCollection.SystemDataResults(
                Array.ConvertAll(
                    ConvertDataDataHelper<DataCollection.SystemDataSignal, int?, int, DataCollection.CollectedSystemDataSignalEntry>(
                        controller.Parameters, fromUnits, toUnits, data.System),
                    e => new DataCollection.CollectedSystemDataSignalEntry(
                             e.Key.Signal, e.Key.Argument, e.Value.Value, e.Value.Key)));

            var retValTask = new DataCollection.TaskDataResults(
                Array.ConvertAll(
                    ConvertDataDataHelper<DataCollection.TaskDataSignal, TaskId?, int, DataCollection.CollectedTaskDataSignalEntry>(
                        controller.Parameters, fromUnits, toUnits, data.Task),
                    e => new DataCollection.CollectedTaskDataSignalEntry(
                             e.Key.Signal, e.Key.IndexName, e.Key.Index, e.Key.Argument,
                             e.Value.Value, e.Value.Key)));

            // Variable points are copied without scaling and keep their own unit names.
            var retValVariable = new DataCollection.VariableDataResults(
                new List<DataCollection.CollectedVariableDataSignalEntry>(data.Variable)
                    .ConvertAll(e => new DataCollection.CollectedVariableDataSignalEntry(
                                         e.Signal, e.IndexName, e.Index, e.Argument,
                                         e.Points, e.UnitName)));

            // The point count and collection period are passed through unchanged, because only
            // signal values are rescaled.
            return new DataCollection.DataCollectionResults(controller, toUnits, retValSystem, retValAxis, retValAxisExtended, retValTask, retValVariable, data.CollectedPoints, data.CollectionPeriod);
        }

        /// <summary>
        /// Converts data for the provided data set.
        /// </summary>
        /// <typeparam name="TSignal">The type of the signal.</typeparam>
        /// <typeparam name="TIndexName">Name of the index.</typeparam>
        /// <typeparam name="TIndex">The type of the index.</typeparam>
        /// <typeparam name="TEntry">The type of the entry.</typeparam>
        /// <param name="parameters">The parameters.</param>
        /// <param name="fromUnits">From units.</param>
        /// <param name="toUnits">To units.</param>
        /// <param name="data">The data.</param>
        /// <returns>The converted data set.</returns>
        private static KeyValuePair<TEntry, KeyValuePair<string, double[]>>[] ConvertDataDataHelper<TSignal, TIndexName, TIndex, TEntry>(Parameters.BaseParameters parameters, UnitInformation fromUnits, UnitInformation toUnits, DataCollection.CategoryDataResults<TSignal, TIndexName, TIndex, TEntry> data)
            where TIndex : IComparable
            where TEntry : DataCollection.CollectedDataSignalEntry<TSignal, TIndexName, TIndex>
        {
            var indexes = new List<short>();
            var itemCodes = new List<short>();
            var retVal = new List<double[]>();
            var entries = new List<TEntry>();
            foreach (var e in data)
            {
                entries.Add(e);
                // The index and signal are unboxed as int in the same way as in the diagnostics
                // helper.
                indexes.Add((short)(int)(object)e.Index);
                itemCodes.Add((short)(int)(object)e.Signal);
                retVal.Add(e.Points);
            }

            var scaling = GetScalingData(parameters, fromUnits, toUnits, itemCodes.ToArray(), indexes.ToArray());
            var deriv = GetDerivativeLevel(itemCodes.ToArray());
            var retData = ConvertData(scaling, deriv, retVal.ToArray());

            var retKvp = new KeyValuePair<TEntry, KeyValuePair<string, double[]>>[retData.Length];
            for (int i = 0; i < retKvp.Length; i++)
            {
                // The unit name and points keep the order returned by the conversion, name first.
                retKvp[i] = new KeyValuePair<TEntry, KeyValuePair<string, double[]>>(entries[i], new KeyValuePair<string, double[]>(retData[i].Key, retData[i].Value));
            }

            return retKvp;
        }

        #endregion
    }
}
