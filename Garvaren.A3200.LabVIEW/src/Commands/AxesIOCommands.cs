using System;

namespace Garvaren.A3200.LabVIEW.Commands
{
    /// <summary>Class that exposes commands for axes I/O.</summary>
    public class AxesIOCommands : CommandCategory
    {
	   /// <summary>For internal use only.</summary>
	   internal AxesIOCommands(Controller controller, int taskNumber, Garvaren.A3200.Commands.AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
	   {
		  // Do nothing.
	   }

	   /// <summary>
	   /// Forces a brake on or off.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   /// <param name="OnOff">&lt;p&gt;OnOff = ON: Engages the brake.&lt;/p&gt;     &lt;p&gt;OnOff = OFF: Causes the brake output to revert          back to the way the controller          manages the brake.&lt;/p&gt;</param>
	   public void Brake(bool executeInBgThread, Garvaren.A3200.Commands.OnOff OnOff)
	   {
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  // Unlike the ramp commands, the on/off argument follows the axis names instead of the
		  // keyword.
		  commandText.Append("BRAKE ");
		  if (axisEnumerator.Count <= 0)
		  {
			 throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
		  }
		  
		  for (int as_i = 0; as_i < axisEnumerator.Count; as_i++)
		  {
			 commandText.Append(Controller.Information.Axes[axisEnumerator[as_i]].Name);
			 commandText.Append(" ");
		  }
		  // Each axis name already ends with a space, so this adds a second one before the ON/OFF
		  // token.
		  commandText.Append(" ");
		  // OnOff goes through EnumToBase before formatting, unlike the ramp enums, which are
		  // passed straight to ToString.
		  commandText.Append(ToString(EnumToBase(OnOff)));
		  if (!executeInBgThread)
		  {
			 Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
		  }
		  else
		  {
			 // In the background the brake change happens after this method returns, and any
			 // controller error is not reported to the caller.
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

    	}
}
