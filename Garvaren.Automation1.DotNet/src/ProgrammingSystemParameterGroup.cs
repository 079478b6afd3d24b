using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Parameters pertaining to AeroBasic programs.
    /// </summary>
    public sealed class ProgrammingSystemParameterGroup : ParameterGroup
    {
        /// <summary>
        /// The group name.
        /// </summary>
        public override string GroupName => "Programming";

        /// <summary>
        /// A list of all parameters in the group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }

        /// <summary>
        /// Scale factor used by automatic tasking to correct for units other than mm/sec.
        /// </summary>
        public DoubleParameter DependentSpeedScaleFactor { get; }

        /// <summary>
        /// A bitfield representing the tasks that are active in the system used as a binary mask. Disabled tasks are not autostarted at boot and are not updated by a controller Update() command. Disabling tasks will reduce the CPU load.
        /// </summary>
        public IntegerParameter EnabledTasks { get; }

        /// <summary>
        /// Defines the quantity of Global Integers available to the program.
        /// </summary>
        public IntegerParameter GlobalIntegers { get; }

        /// <summary>
        /// The amount of data storage space dedicated to real variables in the system. One real uses 4 bytes of space.
        /// </summary>
        public IntegerParameter GlobalReals { get; }

        /// <summary>
        /// Global string space is the number of bytes set aside to store string data. To enable the string interface and string processing each task must also have a local string space. Some functions and commands, as well as servo updates, allocate string space temporarily. For functions that return strings, this can include the returned string.
        /// </summary>
        public IntegerParameter GlobalStrings { get; }

        /// <summary>
        /// Flag used to map programs control and status parameters when alternate units are used.
        /// </summary>
        public IntegerParameter PrimaryUnitsMapping { get; }

        /// <summary>
        /// Alternate units name. Should be 4 characters long or less.
        /// </summary>
        public StringParameter SecondaryUnitsName { get; }

        /// <summary>
        /// Scalar for additional units to system base units.
        /// </summary>
        public DoubleParameter SecondaryUnitsScaleFactor { get; }

        /// <summary>
        /// Parameters are added one at a time, and each assignment also sets the matching property.
        /// The order of the Add calls is the order of AllParameters.
        /// </summary>
        internal ProgrammingSystemParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            var allParameters = new List<Parameter>();
            // This is a DoubleParameter, so it takes fractional values, unlike the integer
            // parameters around it.
            allParameters.Add(this.DependentSpeedScaleFactor = new DoubleParameter(ControllerContext.System, contextKey, 214, "DependentSpeedScaleFactor", null, 1, null, 0, getParameter, setParameter));
            allParameters.Add(this.EnabledTasks = new IntegerParameter(ControllerContext.System, contextKey, 278, "EnabledTasks", null, 2, 32, 2, getParameter, setParameter));
            allParameters.Add(this.GlobalIntegers = new IntegerParameter(ControllerContext.System, contextKey, 482, "GlobalIntegers", null, 256, 10000000, 0, getParameter, setParameter));
            allParameters.Add(this.GlobalReals = new IntegerParameter(ControllerContext.System, contextKey, 93, "GlobalReals", null, 256, 500000000, 0, getParameter, setParameter));
            allParameters.Add(this.GlobalStrings = new IntegerParameter(ControllerContext.System, contextKey, 173, "GlobalStrings", "Strings", 32, 8192, 0, getParameter, setParameter));
            allParameters.Add(this.PrimaryUnitsMapping = new IntegerParameter(ControllerContext.System, contextKey, 264, "PrimaryUnitsMapping", null, 0, 1, 0, getParameter, setParameter));
            // SecondaryUnitsName is a StringParameter. Its unit label slot holds "in", and its
            // constructor has no numeric range arguments.
            allParameters.Add(this.SecondaryUnitsName = new StringParameter(ControllerContext.System, contextKey, 265, "SecondaryUnitsName", "in", "", getParameter, setParameter));
            // The value 0.03937007874015748 is 1/25.4, the number of inches in a millimetre. It
            // pairs with the "in" on SecondaryUnitsName.
            allParameters.Add(this.SecondaryUnitsScaleFactor = new DoubleParameter(ControllerContext.System, contextKey, 263, "SecondaryUnitsScaleFactor", null, 0.03937007874015748, null, 0, getParameter, setParameter));

            this.AllParameters = allParameters.AsReadOnly();
        }
    }
}
