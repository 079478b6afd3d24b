using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Win32;
using Garvaren.Ensemble.Parameters;
using System.Collections.ObjectModel;

namespace Garvaren.Ensemble
{
    static class Global
    {
        internal const string ParamsNs = "http://www.garvaren.com/xsd/Controller/Parameters/2009/";
        internal const string UpgradableParamsNs = "http://www.garvaren.com/xsd/StandAlone/Parameters/2006/";

        // Kernel/system values
        internal const int KernelRate = 20000; // Hz

        /// <summary>
        /// Fixed limit on the number of user tasks.
        /// </summary>
        internal const int MaxUserTasks = 6;

        internal const char CoreExtraArgumentsSeparator = '|';

        internal const int ImmediateCommandsTask = 0;

        /// <summary>
        /// A value of -1 marks a task that is not known.
        /// </summary>
        internal const TaskId UnknownTask = (TaskId)(-1);

        internal const string ImmediateCommandsReturnVariableName = "RET";

        internal const string CammingBinaryFileExtension = ".cmx";

        /// <summary>
        /// String value of enumed values that should be skipped and have no meaning in external code.
        /// </summary>
        internal const string EnumFlagsValueToSkip = "None";

        /// <summary>
        /// Regular expression that matches controller names
        /// </summary>
        internal const string ControllerNameRegEx = @"[a-zA-Z0-9\-_]+";

        internal const int MaxAxes = 10;

        internal const bool EnsembleNet = true;

        // Parameters

        internal const string AxisNumberParameter = "AxisNumber";

        internal const string AxisMaskLockParameter = "RequiredAxes";

        internal const string AxisNameParameter = "AxisName";

        internal const string AxisNameRegex = @"^[a-zA-Z_]+$";

        /// <summary>
        /// Axis number used to address the whole controller rather than one axis, for example as
        /// the mask for default parameters.
        /// </summary>
        internal const int ControllerAxisNumber = 1023;

        internal const int ControllerAxisNumberDataCollection = 10;

        internal const int RequireUniqueNumbersMask = 0x00010000;

        /// <summary>
        /// Name of the Ensemble product
        /// </summary>
        internal const string ProductName = "Ensemble";

        /// <summary>
        /// File name of Ensemble core DLL
        /// </summary>
        internal const string CoreDllName = "EnsembleCore.dll";


        /// <summary>
        /// Reinterprets the unsigned constant's bits as an int, so the value is negative because
        /// its high bit is set; a plain cast would not compile as a constant.
        /// </summary>
        internal static readonly int BuildVersionRAMLocation = BitConverter.ToInt32(BitConverter.GetBytes(2147483652u), 0);

        private static IDictionary<int, double> DataCollectionRate2Period = new Dictionary<int, double>();
        static Global()
        {
            // Negative rates stand for sub-millisecond periods; for example, -4 maps to 0.00025 s,
            // a quarter of a millisecond.
            DataCollectionRate2Period[-2] = 0.0005;
            DataCollectionRate2Period[-4] = 0.00025;
            DataCollectionRate2Period[-5] = 0.0002;
            DataCollectionRate2Period[-10] = 0.0001;
            DataCollectionRate2Period[-20] = 0.00005;
        }

        internal static double ConvertDataCollectionRate2Period(int rate)
        {
            if (!DataCollectionRate2Period.ContainsKey(rate))
            {
                // Zero, and any negative rate without a table entry, has no defined period, so NaN
                // is returned.
                if (rate < 1)
                {
                    /* The programmer can insert invalid values but the get method will return
                     * an invalid value in the case that it is accessed before being set,
                     * as in the case of having loaded a parameter set that doesn't have
                     * valid values.
                     */
                    return double.NaN;
                }
                else
                {
                    // Positive rates count milliseconds; for example, a rate of 5 gives 0.005 s.
                    return rate / 1000.0; // (Data Collection Rate)/1,000 (ms)
                }
            }
            else
            {
                return DataCollectionRate2Period[rate];
            }
        }

        internal static int ConvertDataCollectionPeriod2Rate(double period)
        {
            // Periods of 1 ms and above round to whole milliseconds; for example, 0.0026 s gives
            // 3.
            if ((period >= 1e-3) || Math.Abs(period - 0.001) <= double.Epsilon)
            {
                return (int)Math.Round(period * 1000.0d);
            }
            else
            {
                foreach (int rate in DataCollectionRate2Period.Keys)
                {
                    // Only an exact match to a table entry is accepted, because the tolerance is
                    // double.Epsilon; any other sub-millisecond period falls through to 0.
                    if (Math.Abs(period - DataCollectionRate2Period[rate]) <= double.Epsilon)
                    {
                        return rate;
                    }
                }

                return 0;
            }
        }

        internal static IFileParameterCreator DefaultFileParametersCreator
        {
            get
            {
                // The defaults are parsed again from the embedded resource on every get; the
                // reader is disposed by Create.
                return FileParameterCreatorFactory.Create(
                    new StringReader(Properties.InfoResources.parameters)
                    );
            }
        }

        static string helpFilePath = null;
        internal static string HelpFilePath
        {
            get
            {
                // Built lazily and cached, so the install directory is read only once and a later
                // change to it is not picked up.
                if (helpFilePath == null)
                { helpFilePath = "mk:@MSITStore:" + Path.Combine(Ensemble.SoftwareEnvironment.InstallDir, string.Format(@"Help\{0}.chm", ProductName)) + "::/"; }
                return helpFilePath;
            }
        }

        internal static IParameterCreator DefaultParametersCreator = new LocalParameterCreator(new ParameterFile()); // empty parameters

        //  Version number of earliest supported firmware version.
        internal static readonly System.Version MinimumSupportedFirmwareVersion = new System.Version(0, 0);

        internal static IDictionary<string, TRet> GetEnumNamesValues<TRet>(Type @enum)
            where TRet : struct
        {
            Dictionary<string, TRet> dict = new Dictionary<string, TRet>();

            foreach (string name in Enum.GetNames(@enum))
            {
                // Skips the "None" member, so a zero-valued flag never appears among the names or
                // as an active bit.
                if (name != EnumFlagsValueToSkip)
                {
                    dict[name] = (TRet)Convert.ChangeType(Enum.Parse(@enum, name), typeof(TRet));
                }
            }

            return dict;
        }

        /// <summary>
        /// Gets the names of each enumed value that is part of the given value by checking the active bits.
        /// Every enumerated value must be a power of 2 (i.e. a single bit) but a combination of
        /// enumed values should be allowed.
        /// </summary>
        internal static ReadOnlyCollection<string> GetEnumActiveBits<TValue>(Type @enum, TValue value)
            where TValue : struct
        {
            IDictionary<string, TValue> dict = Global.GetEnumNamesValues<TValue>(@enum);

            List<string> ret = new List<string>();

            // Convert the value to a one-bit list
            long bitMask = (long)Convert.ChangeType(value, typeof(long));

            foreach (string name in dict.Keys)
            {
                if (name != EnumFlagsValueToSkip)
                {
                    long mask = (long)Convert.ChangeType(dict[name], typeof(long));
                    // A name counts as active only when all of its bits are set, so a multi-bit
                    // member needs every one of its bits present.
                    if ((bitMask & mask) == mask)
                    {
                        ret.Add(name);
                    }
                }
            }

            return ret.AsReadOnly();
        }

        static BaseParameters defaultParameters = null;
        // Guarantee that different controllers all have access to the exact same default parameters object (behavior locked).
        static readonly object defaultParametersLock = new object();

        /// <summary>
        /// Gets local parameter values that have been loaded by the control software.
        /// Getting and setting parameter values will work even if the controller is not communicating.
        /// </summary>
        public static BaseParameters DefaultParameters
        {
            get
            {
                if (defaultParameters == null)
                {
                    lock (defaultParametersLock)
                    {
                        // Double-checked locking so that only one shared default instance is ever
                        // built.
                        if (defaultParameters == null)
                        {
                            defaultParameters = new BaseParameters(
                                Global.ControllerAxisNumber, // all axes
                                Global.DefaultFileParametersCreator,
                                new AxisParametersCreator(AxisParameterCategory.Creator),
                                new TaskParametersCreator(TaskParameterCategory.Creator)
                            );
                        }
                    }
                }

                // Every get returns a new wrapper over the shared defaults, so callers never hold
                // the shared object itself.
                BaseParameters overrideDefaults = new BaseParameters(
                    (int)defaultParameters.Axes.Mask, // take from the local defaults
                    new LocalParameterCreator(defaultParameters),
                    new AxisParametersCreator(AxisParameterCategory.Creator),
                    new TaskParametersCreator(TaskParameterCategory.Creator)
                );

                return overrideDefaults;
            }
        }
    }
}
