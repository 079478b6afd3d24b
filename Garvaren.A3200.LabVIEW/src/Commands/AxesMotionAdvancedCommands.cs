using System;

namespace Garvaren.A3200.LabVIEW.Commands
{
    /// <summary>Class that exposes commands for configuring axes motion.</summary>
    public class AxesMotionAdvancedCommands : CommandCategory
    {
	   /// <summary>For internal use only.</summary>
	   internal AxesMotionAdvancedCommands(Controller controller, int taskNumber, Garvaren.A3200.Commands.AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
	   {
		  // Do nothing.
	   }

	   /// <summary>
	   /// Homes selected axes without waiting for motion to complete.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   public void HomeAsync(bool executeInBgThread)
	   {
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  // The command is "HOMEASYNC" followed by the axis names, each one trailed by a space.
		  commandText.Append("HOMEASYNC ");
		  // An empty selection throws before anything is sent.
		  if (axisEnumerator.Count <= 0)
		  {
			 throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
		  }
		  
		  for (int as_i = 0; as_i < axisEnumerator.Count; as_i++)
		  {
			 commandText.Append(Controller.Information.Axes[axisEnumerator[as_i]].Name);
			 commandText.Append(" ");
		  }
		  if (!executeInBgThread)
		  {
			 Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
		  }
		  else
		  {
			 // With executeInBgThread true, even the dispatch of the command happens on another
			 // thread, so the caller does not see controller errors.
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

	   /// <summary>
	   /// Conditionally homes selected axes without waiting for motion to complete.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   public void HomeAsyncConditional(bool executeInBgThread)
	   {
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  commandText.Append("HOMEASYNC ");
		  if (axisEnumerator.Count <= 0)
		  {
			 throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
		  }
		  
		  for (int as_i = 0; as_i < axisEnumerator.Count; as_i++)
		  {
			 commandText.Append(Controller.Information.Axes[axisEnumerator[as_i]].Name);
			 commandText.Append(" ");
		  }
		  // CONDITIONAL has to come after the axis names. The extra space here means two spaces
		  // come before it, because each axis name already ends with a space.
		  commandText.Append(" ");
		  // This is the only difference from HomeAsync: the trailing CONDITIONAL keyword.
		  commandText.Append("CONDITIONAL");
		  if (!executeInBgThread)
		  {
			 Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
		  }
		  else
		  {
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

    	}
}
