using System.Text;

using Garvaren.A3200;
using Garvaren.A3200.Commands;
using Garvaren.A3200.Information;
using Garvaren.A3200.Status;

namespace Garvaren.A3200.LabVIEW.Commands
{
    /// <summary>
    /// This class represents a wrapper for the "RootCommands" commands.  The "RootCommands" includes all the commands that support
    /// multiple axes.  Example: If you have the A3200 program command "LINEAR X Y F 10" the equivalent "RootCommands" command would be 
    /// "controller.Commands.Motion.Linear(new double[]{10, 10}, 10)"  
    /// </summary>
    public partial class RootCommands
    {
        #region AcknowledgeAll
        /// <summary>
        /// Acknowledge the faults of all axes.
        /// </summary>
        public void AcknowledgeAll(bool executeInBgThread)
        {
            // Unused; ACKNOWLEDGEALL takes no axis list, so it clears faults on all axes whatever
            // the selection is.
            AxisSelectionEnumerator axes = AxisEnumerator;
            StringBuilder sb = new StringBuilder();
            sb.Append("ACKNOWLEDGEALL");
            if (!executeInBgThread)
            {
                ((Garvaren.A3200.Commands.RootCommands) Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString());
            }
            else
            {
                // The builder is only read inside the lambda, so the text is fixed at the time of
                // the call.
                InternalUtilities.ExecuteAsynch(() => { ((Garvaren.A3200.Commands.RootCommands) Controller.Commands).ExecuteInternal(TaskNumber, sb.ToString()); });
            }
        }
        #endregion
    }
}
