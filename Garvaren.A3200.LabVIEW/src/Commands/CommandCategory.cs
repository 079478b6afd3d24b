/*
 * Subclass of the library's command category that only passes the controller, task number and axis
 * selection on to the base constructor.
 */
using Garvaren.A3200;
using Garvaren.A3200.Commands;

namespace Garvaren.A3200.LabVIEW.Commands
{
    public class CommandCategory : Garvaren.A3200.Commands.CommandCategory
    {
        internal CommandCategory(Controller controller, int taskNumber, Garvaren.A3200.Commands.AxisSelectionEnumerator axisEnumerator)
            : base(controller, taskNumber, axisEnumerator)
        {
        }
    }
}
