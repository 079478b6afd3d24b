using Garvaren.A3200;
using Garvaren.A3200.Commands;
using Garvaren.A3200.Information;

namespace Garvaren.A3200.LabVIEW.Commands
{
    /// <summary>
    /// Root class for all Axis Commands.
    /// </summary>
    public class AxesRootCommands : CommandCategory
    {
        /// <summary>
        /// Both sub-categories take the parent's axis enumerator, so they act on the same selected
        /// axes.
        /// </summary>
        private AxesMotionCommands Motion_;
        private AxesIOCommands IO_;

        /// <summary>
        /// Allows access to motion related commands that the 3200 provides.
        /// </summary>
        public AxesMotionCommands Motion { get { return Motion_; } }
        /// <summary>
        /// Allows access to IO related commands that the 3200 provides.
        /// </summary>
        public AxesIOCommands IO { get { return IO_; } }

        /// <summary>
        /// Builds the axis-scoped command tree for the given axes (zero-based) of one task; this is
        /// where LabVIEW selects the axes, as RootCommands' public constructor selects all of them.
        /// </summary>
        public AxesRootCommands(Controller controller, int taskNumber, int[] axisIndexes)
            : this(controller, taskNumber, new AxisSelectionEnumerator(controller, axisIndexes, "axisIndexes"))
        {
        }

        /// <summary>
        /// Builds the axis-scoped command tree for one task and one axis selection.
        /// </summary>
        internal AxesRootCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
            : base(controller, taskNumber, axisEnumerator)
        {
            Motion_ = new AxesMotionCommands(controller, taskNumber, axisEnumerator);
            IO_ = new AxesIOCommands(controller, taskNumber, axisEnumerator);
        }
    }
}
