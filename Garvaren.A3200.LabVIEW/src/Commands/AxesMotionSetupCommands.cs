using System;

namespace Garvaren.A3200.LabVIEW.Commands
{
    /// <summary>Class that exposes commands for configuring axes motion.</summary>
    public class AxesMotionSetupCommands : CommandCategory
    {
	   /// <summary>For internal use only.</summary>
	   internal AxesMotionSetupCommands(Controller controller, int taskNumber, Garvaren.A3200.Commands.AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
	   {
		  // Do nothing.
	   }

	   /// <summary>
	   /// Sets the type of ramping to use.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   /// <param name="Type">Selects the type of ramping method that is used when the TASK motion command [LINEAR], [RAPID], [CIRCULAR], [JOG] or [HOME] commands are executed.</param>
	   public void RampType(bool executeInBgThread, Garvaren.A3200.Commands.RampType Type)
	   {
		  // The axis selection is read once into a local so that the count check, the loop and the
		  // command text all use the same selection.
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  commandText.Append("RAMP TYPE ");
		  // The command text is built as "RAMP TYPE <type> <axis> <axis> ...", with a single space
		  // between each token and a trailing space after the last axis.
		  commandText.Append(ToString(Type));
		  commandText.Append(" ");
		  // An empty selection throws before any text reaches the controller, so a command with no
		  // axis names is never sent.
		  if (axisEnumerator.Count <= 0)
		  {
			 throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
		  }
		  
		  // Axes are appended in selection order, so the command names each axis once for every
		  // entry in the enumerator, duplicates included.
		  for (int as_i = 0; as_i < axisEnumerator.Count; as_i++)
		  {
			 commandText.Append(Controller.Information.Axes[axisEnumerator[as_i]].Name);
			 commandText.Append(" ");
		  }
		  if (!executeInBgThread)
		  {
			 // Run synchronously, any error from the controller surfaces to the caller here.
			 Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
		  }
		  else
		  {
			 // In the background the command is executed on another thread, so this method returns
			 // before the controller acts and the caller never sees its exceptions. The lambda
			 // captures the builder, and ToString is only called when the thread runs.
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

	   /// <summary>
	   /// Sets the type of acceleration/deceleration ramping to use.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   /// <param name="Mode">Selects the type of acceleration/deceleration ramping method that is used when the TASK motion command [LINEAR], [RAPID], [CIRCULAR], [JOG] or [HOME] commands are executed.</param>
	   public void RampMode(bool executeInBgThread, Garvaren.A3200.Commands.RampMode Mode)
	   {
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  commandText.Append("RAMP MODE ");
		  // This uses the same layout as RampType: "RAMP MODE <mode>" followed by the axis names,
		  // each one trailed by a space.
		  commandText.Append(ToString(Mode));
		  commandText.Append(" ");
		  // An empty selection is rejected before sending.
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
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

	   /// <summary>
	   /// Sets all of the ramping parameters required for motion using the RATE ramping type.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   /// <param name="Value">Selects the rate to be maintained during acceleration and deceleration while using the RATE ramping type.</param>
	   public void RampRate(bool executeInBgThread, double[] Value)
	   {
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  commandText.Append("RAMP RATE ");
		  if (axisEnumerator.Count <= 0)
		  {
			 throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
		  }
		  // Value is paired with the selection by index, so the lengths must match exactly. A null
		  // Value throws NullReferenceException here, before the length check runs.
		  if (Value.Length != axisEnumerator.Count)
		  {
			 throw new ArgumentOutOfRangeException("Value", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
		  }
		  
		  // Each axis is followed by its value, so two axes with values 10 and 20 give "RAMP RATE
		  // <axis1> 10 <axis2> 20 ".
		  for (int as_i = 0; as_i < axisEnumerator.Count; as_i++)
		  {
			 commandText.Append(Controller.Information.Axes[axisEnumerator[as_i]].Name);
			 commandText.Append(" ");
			 commandText.Append(ToString(Value[as_i]));
			 commandText.Append(" ");
		  }
		  if (!executeInBgThread)
		  {
			 // The synchronous path lets controller errors propagate to the caller.
			 Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
		  }
		  else
		  {
			 // The background path returns at once, and a failure is not reported back to the
			 // caller.
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

	   /// <summary>
	   /// Sets all of the ramping parameters required for motion using the RATE ramping type.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   /// <param name="Value">Selects the rate to be maintained during acceleration and deceleration while using the RATE ramping type.</param>
	   public void RampRateAccel(bool executeInBgThread, double[] Value)
	   {
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  commandText.Append("RAMP RATE ");
		  // The ACCEL keyword must come before the axis/value pairs. Otherwise the setup matches
		  // RampRate.
		  commandText.Append("ACCEL ");
		  if (axisEnumerator.Count <= 0)
		  {
			 throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
		  }
		  // Values are matched to axes by position, so the array length must equal the number of
		  // selected axes.
		  if (Value.Length != axisEnumerator.Count)
		  {
			 throw new ArgumentOutOfRangeException("Value", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
		  }
		  
		  for (int as_i = 0; as_i < axisEnumerator.Count; as_i++)
		  {
			 commandText.Append(Controller.Information.Axes[axisEnumerator[as_i]].Name);
			 commandText.Append(" ");
			 commandText.Append(ToString(Value[as_i]));
			 commandText.Append(" ");
		  }
		  if (!executeInBgThread)
		  {
			 Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
		  }
		  else
		  {
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

	   /// <summary>
	   /// Sets all of the ramping parameters required for motion using the RATE ramping type.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   /// <param name="Value">Selects the rate to be maintained during acceleration and deceleration while using the RATE ramping type.</param>
	   public void RampRateDecel(bool executeInBgThread, double[] Value)
	   {
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  commandText.Append("RAMP RATE ");
		  // The DECEL keyword must come before the axis/value pairs. Otherwise the setup matches
		  // RampRate.
		  commandText.Append("DECEL ");
		  if (axisEnumerator.Count <= 0)
		  {
			 throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
		  }
		  // Values are matched to axes by position, so the array length must equal the number of
		  // selected axes.
		  if (Value.Length != axisEnumerator.Count)
		  {
			 throw new ArgumentOutOfRangeException("Value", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
		  }
		  
		  for (int as_i = 0; as_i < axisEnumerator.Count; as_i++)
		  {
			 commandText.Append(Controller.Information.Axes[axisEnumerator[as_i]].Name);
			 commandText.Append(" ");
			 commandText.Append(ToString(Value[as_i]));
			 commandText.Append(" ");
		  }
		  if (!executeInBgThread)
		  {
			 Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
		  }
		  else
		  {
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

	   /// <summary>
	   /// Sets all of the ramping parameters required for motion using the TIME ramping type.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   /// <param name="Value">Selects the amount of time for acceleration or deceleration phases of the motion while using the TIME ramping type.</param>
	   public void RampTime(bool executeInBgThread, double[] Value)
	   {
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  commandText.Append("RAMP TIME ");
		  if (axisEnumerator.Count <= 0)
		  {
			 throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
		  }
		  // There is one time value per selected axis, with the pairing done by index.
		  if (Value.Length != axisEnumerator.Count)
		  {
			 throw new ArgumentOutOfRangeException("Value", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
		  }
		  
		  for (int as_i = 0; as_i < axisEnumerator.Count; as_i++)
		  {
			 commandText.Append(Controller.Information.Axes[axisEnumerator[as_i]].Name);
			 commandText.Append(" ");
			 // Values are formatted through the base class ToString(double), giving "RAMP TIME
			 // <axis> <value> ..." for each axis.
			 commandText.Append(ToString(Value[as_i]));
			 commandText.Append(" ");
		  }
		  if (!executeInBgThread)
		  {
			 Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
		  }
		  else
		  {
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

	   /// <summary>
	   /// Sets all of the ramping parameters required for motion using the TIME ramping type.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   /// <param name="Value">Selects the amount of time for acceleration or deceleration phases of the motion while using the TIME ramping type.</param>
	   public void RampTimeAccel(bool executeInBgThread, double[] Value)
	   {
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  commandText.Append("RAMP TIME ");
		  // ACCEL limits the time setting to the acceleration phase and sits between "RAMP TIME"
		  // and the axis pairs.
		  commandText.Append("ACCEL ");
		  if (axisEnumerator.Count <= 0)
		  {
			 throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
		  }
		  if (Value.Length != axisEnumerator.Count)
		  {
			 throw new ArgumentOutOfRangeException("Value", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
		  }
		  
		  for (int as_i = 0; as_i < axisEnumerator.Count; as_i++)
		  {
			 commandText.Append(Controller.Information.Axes[axisEnumerator[as_i]].Name);
			 commandText.Append(" ");
			 commandText.Append(ToString(Value[as_i]));
			 commandText.Append(" ");
		  }
		  if (!executeInBgThread)
		  {
			 Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
		  }
		  else
		  {
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

	   /// <summary>
	   /// Sets all of the ramping parameters required for motion using the TIME ramping type.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   /// <param name="Value">Selects the amount of time for acceleration or deceleration phases of the motion while using the TIME ramping type.</param>
	   public void RampTimeDecel(bool executeInBgThread, double[] Value)
	   {
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  commandText.Append("RAMP TIME ");
		  // DECEL limits the time setting to the deceleration phase and sits between "RAMP TIME"
		  // and the axis pairs.
		  commandText.Append("DECEL ");
		  if (axisEnumerator.Count <= 0)
		  {
			 throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
		  }
		  if (Value.Length != axisEnumerator.Count)
		  {
			 throw new ArgumentOutOfRangeException("Value", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
		  }
		  
		  for (int as_i = 0; as_i < axisEnumerator.Count; as_i++)
		  {
			 commandText.Append(Controller.Information.Axes[axisEnumerator[as_i]].Name);
			 commandText.Append(" ");
			 commandText.Append(ToString(Value[as_i]));
			 commandText.Append(" ");
		  }
		  if (!executeInBgThread)
		  {
			 Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
		  }
		  else
		  {
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

	   /// <summary>
	   /// Sets a distance to add to all distances when doing point to point programming absolute moves when using the POSOFFSET command.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   /// <param name="Value">Selects the value for the position offset.</param>
	   public void PosOffsetSet(bool executeInBgThread, double[] Value)
	   {
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  commandText.Append("POSOFFSET ");
		  // The SET keyword goes before the axis/value pairs, for example "POSOFFSET SET <axis> 5
		  // ".
		  commandText.Append("SET ");
		  if (axisEnumerator.Count <= 0)
		  {
			 throw new ArgumentOutOfRangeException(axisEnumerator.ArgumentName, Garvaren.A3200.Properties.Resources.AtLeastOneAxisMustBeSelected);
		  }
		  // Each offset belongs to the selected axis at the same index, so the lengths must agree.
		  if (Value.Length != axisEnumerator.Count)
		  {
			 throw new ArgumentOutOfRangeException("Value", Garvaren.A3200.Properties.Resources.ArraySizeMustMatchNumberOfAxes);
		  }
		  
		  for (int as_i = 0; as_i < axisEnumerator.Count; as_i++)
		  {
			 commandText.Append(Controller.Information.Axes[axisEnumerator[as_i]].Name);
			 commandText.Append(" ");
			 commandText.Append(ToString(Value[as_i]));
			 commandText.Append(" ");
		  }
		  if (!executeInBgThread)
		  {
			 Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString());
		  }
		  else
		  {
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

	   /// <summary>
	   /// Clears the position offset. Position offset is set to zero.
	   /// </summary>
	   /// <param name="executeInBgThread">If true, then function returns immediately, and the controller function executes in the background.</param>
	   public void PosOffsetClear(bool executeInBgThread)
	   {
		  var axisEnumerator = AxisEnumerator;
		  
		  var commandText = new System.Text.StringBuilder();
		  commandText.Append("POSOFFSET ");
		  // CLEAR takes axis names only, with no values, so there is no array to check against the
		  // selection.
		  commandText.Append("CLEAR ");
		  // An empty selection still throws here instead of clearing nothing.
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
			 InternalUtilities.ExecuteAsynch(new System.Threading.ThreadStart(() => Controller.Commands.ExecuteInternal(TaskNumber, commandText.ToString())));
		  }
	   }

    	}
}
