using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Parameter ids that requests use directly, and the default names of axes and tasks. The
    /// AxisName and TaskName defaults are indexed by axis or task index, one per index up to the
    /// theoretical maximum. AxisUnitsScale and the others after it are the parameters that the
    /// units conversion reads: counts per unit, reverse motion direction, axis type, and the
    /// secondary units scale factor and name.
    /// </summary>
    internal static class ParameterConstants
    {
        internal const int AxisName = (int)AxisParameterId.AxisName;
        internal const int AxisUnitsName = (int)AxisParameterId.UnitsName;
        internal const int TaskName = (int)TaskParameterId.TaskName;
        internal const int AxisUnitsScale = (int)AxisParameterId.CountsPerUnit;
        internal const int AxisPositionResolution = (int)AxisParameterId.ReverseMotionDirection;
        internal const int AxisFeedrateResolution = (int)AxisParameterId.AxisType;
        internal const int SystemCommunicationsConfigurationTimeout = (int)SystemParameterId.SecondaryUnitsScaleFactor;
        internal const int SystemCommunicationsConfigurationIPAddress = (int)SystemParameterId.SecondaryUnitsName;

        internal static IReadOnlyList<string> DefaultAxisNames { get; } = Enumerable.Range(0, Constants.MaxTheoreticalAxisCount).Select(axisIndex => "Axis" + axisIndex).ToList().AsReadOnly();

        internal static IReadOnlyList<string> DefaultTaskNames { get; } = Enumerable.Range(0, Constants.MaxTheoreticalTaskCount).Select(taskIndex => "Task" + taskIndex).ToList().AsReadOnly();
    }
}
