using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Fault System parameters
    /// </summary>
    public sealed class MotionHealthSystemParameterGroup : ParameterGroup
    {
        /// <summary>
        /// The group name.
        /// </summary>
        public override string GroupName => "MotionHealth";

        /// <summary>
        /// A list of all parameters in the group.
        /// </summary>
        public override IReadOnlyList<Parameter> AllParameters { get; }
        
        /// <summary>
        /// A bit mask indicating which axes will be covered by SignalLog.
        /// </summary>
        public IntegerParameter SignalLogAxes { get;}

        /// <summary>
        /// A bit mask indicating which fault conditions will trigger the data collection.
        /// </summary>
        public IntegerParameter SignalLogFaultMaskTrigger { get; }

        /// <summary>
        /// The number of categories of data that will be collected and logged. One item is a single measurement of one data category. When multiple axes are selected the items are logged in the following order: axis1, axis2, axis3...
        /// </summary>
        public IntegerParameter SignalLogItems { get; }
        
        /// <summary>
        ///  The number of data logging samples that will be taken after the trigger has occurred. The buffer is filled with data immediately following the moment of the trigger event. (If SignalLogPointsAfterTrigger is set to 80 points, data collection ends 80 samples after the trigger event.)
        /// </summary>
        public IntegerParameter SignalLogPointsAfterTrigger { get; }

        /// <summary>
        /// The number of data logging points that will be collected before the trigger has occurred. The buffer is filled with data points starting with data immediately prior to the trigger event. SignalLogPointsBeforeTrigger is only applicable to SignalLogMode trigger.
        /// </summary>
        public IntegerParameter SignalLogPointsBeforeTrigger { get; }

        /// <summary>
        /// Determines how often data collection will occur. Signallog data are collected in blocks when the process queue runs. Data interval always runs at process queue rate, every Nth data point is saved. If this value is 1, every point is saved. If it is 2, every other point is saved, etc.
        /// </summary>
        public IntegerParameter SignalLogSamplePeriod { get; }

        /// <summary>
        /// Setup flags for the SignalLog.
        /// </summary>
        public IntegerParameter SignalLogSetup { get; }

        /// <summary>
        /// Identifies which tasks the signal log needs to capture variables from. Task bits are 0-based (0,1,2,3,..31). Maximum is 32 tasks. If 0, no task-specific data is collected (task variable will be filled with zeros).
        /// </summary>
        public IntegerParameter SignalLogTasks { get; }

        /// <summary>
        /// The eight signal log parameters are added one by one in alphabetical order, and each
        /// assignment also sets its property.
        /// </summary>
        internal MotionHealthSystemParameterGroup(int contextKey, Func<Parameter, object> getParameter, Action<Parameter, object> setParameter)
        {
            var allParameters = new List<Parameter>();
            // SignalLogAxes, SignalLogFaultMaskTrigger, SignalLogItems and SignalLogTasks pass
            // null for both trailing numeric arguments, unlike the point counts and the sample
            // period.
            allParameters.Add(this.SignalLogAxes = new IntegerParameter(ControllerContext.System, contextKey, 356, "SignalLogAxes", null, 15, null, null, getParameter, setParameter));
            allParameters.Add(this.SignalLogFaultMaskTrigger = new IntegerParameter(ControllerContext.System, contextKey, 358, "SignalLogFaultMaskTrigger", null, 12983363, null, null, getParameter, setParameter));
            allParameters.Add(this.SignalLogItems = new IntegerParameter(ControllerContext.System, contextKey, 397, "SignalLogItems", null, 15, null, null, getParameter, setParameter));
            // The point counts carry the "points" unit label, and 100 is their last numeric
            // argument.
            allParameters.Add(this.SignalLogPointsAfterTrigger = new IntegerParameter(ControllerContext.System, contextKey, 361, "SignalLogPointsAfterTrigger", "points", 2000, null, 100, getParameter, setParameter));
            allParameters.Add(this.SignalLogPointsBeforeTrigger = new IntegerParameter(ControllerContext.System, contextKey, 360, "SignalLogPointsBeforeTrigger", "points", 4000, null, 100, getParameter, setParameter));
            // SignalLogSamplePeriod is labelled "time milliseconds". Its numeric arguments are 1,
            // 1000 and 1.
            allParameters.Add(this.SignalLogSamplePeriod = new IntegerParameter(ControllerContext.System, contextKey, 359, "SignalLogSamplePeriod", "time milliseconds", 1, 1000, 1, getParameter, setParameter));
            allParameters.Add(this.SignalLogSetup = new IntegerParameter(ControllerContext.System, contextKey, 355, "SignalLogSetup", null, 1, 3, 0, getParameter, setParameter));
            allParameters.Add(this.SignalLogTasks = new IntegerParameter(ControllerContext.System, contextKey, 357, "SignalLogTasks", null, 2, null, null, getParameter, setParameter));

            // AllParameters is only the read-only view, so the local list cannot be reached from
            // outside the constructor.
            this.AllParameters = allParameters.AsReadOnly();
        }
    }
}
