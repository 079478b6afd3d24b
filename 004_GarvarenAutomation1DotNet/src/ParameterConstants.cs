using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Parameter ids that requests use directly, and the default names of axes and tasks. The
    /// AxisName and TaskName defaults are indexed by axis or task index, one per index up to the
    /// theoretical maximum. The ids of AxisUnitsScale and the others after it are not public
    /// parameters; they follow the highest public id.
    /// </summary>
    internal static class ParameterConstants
    {
        internal const int AxisName = (int)AxisParameterId.AxisName;
        internal const int AxisUnitsName = (int)AxisParameterId.UnitsName;
        internal const int TaskName = (int)TaskParameterId.TaskName;
        internal const int AxisUnitsScale = 560;
        internal const int AxisPositionResolution = 561;
        internal const int AxisFeedrateResolution = 562;
        internal const int SystemCommunicationsConfigurationTimeout = 563;
        internal const int SystemCommunicationsConfigurationIPAddress = 564;

        internal static IReadOnlyList<string> DefaultAxisNames { get; } = Enumerable.Range(0, Constants.MaxTheoreticalAxisCount).Select(axisIndex => "Axis" + axisIndex).ToList().AsReadOnly();

        internal static IReadOnlyList<string> DefaultTaskNames { get; } = Enumerable.Range(0, Constants.MaxTheoreticalTaskCount).Select(taskIndex => "Task" + taskIndex).ToList().AsReadOnly();
    }
}
