using System;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Properties;
using Garvaren.A3200.SystemDLLWrapper;
using System.Text;

namespace Garvaren.A3200.Commands;

/// <summary>
/// Motion commands for one fixed axis selection. Most of them build command text and run it on this
/// task.
/// </summary>
public class AxesMotionCommands : CommandCategory
{
  #region Child Command Categories

  public AxesMotionSetupCommands Setup => Setup_;
  private AxesMotionSetupCommands Setup_;

  public AxesMotionAdvancedCommands Advanced => Advanced_;
  private AxesMotionAdvancedCommands Advanced_;
  
  internal AxesMotionCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
  {
    Setup_ = new AxesMotionSetupCommands(controller, taskNumber, axisEnumerator);
    Advanced_ = new AxesMotionAdvancedCommands(controller, taskNumber, axisEnumerator);
  }

  #endregion

  #region WaitForMotionDone Methods

  /// <summary>
  /// Waits until the motion on the selected axes is done, without a timeout.
  /// </summary>
  /// <param name="waitOption">The wait option.</param>
  /// <returns>Returns false if MoveTimeout, true if no error.</returns>
  public bool WaitForMotionDone(WaitOption waitOption)
  {
    // A timeout of -1 means wait with no time limit.
    return WaitForMotionDone(waitOption, -1);
  }

  /// <summary>
  /// Waits until the motion on the selected axes is done.
  /// </summary>
  /// <param name="waitOption">The wait option.</param>
  /// <param name="timeout">The timeout, in milliseconds. Set to less than 0 to not use a timeout.</param>
  /// <returns>Returns false if MoveTimeout, true if no error.</returns>
  public bool WaitForMotionDone(WaitOption waitOption, int timeout)
  {
    ErrorData error = Wrapper.AerMoveMWaitDone(Controller.Handle!.Value, (Int32) AxisEnumerator.Mask, timeout, (Int32)waitOption);
    // A timeout is reported as false rather than as an exception. This check must come before
    // ResolveThrow, which would otherwise throw on it.
    if (error.Equals(ProgramWaitMoveTimeout))
    {
      return false;
    }

    ExceptionResolver.ResolveThrow(Controller, error);
    return true;
  }

  #endregion

  #region Abort Methods

  /// <summary>
  /// Aborts the motion on the selected axes.
  /// </summary>
  public void Abort()
  {
    ErrorData error = Wrapper.AerMoveMAbort(Controller.Handle!.Value, (Int32) AxisEnumerator.Mask);
    ExceptionResolver.ResolveThrow(Controller, error);
  }

  #endregion

  /// <summary>
  /// The error code pair the native wait returns when the timeout expires.
  /// </summary>
  private static readonly ErrorData ProgramWaitMoveTimeout = new ErrorData(37, 1);

  #region Disable Methods
  /// <summary>
  /// Disables the selected axes.
  /// </summary>
  public void Disable()
  {
    AxisSelectionEnumerator axesList = AxisEnumerator;
    StringBuilder sb = new StringBuilder();
    sb.Append("DISABLE ");

    // Checked before anything is sent, so an empty selection never reaches the controller.
    if (axesList.Count <= 0)
    {
      throw new ArgumentOutOfRangeException(axesList.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
    }

    for (int index = 0; index < axesList.Count; index++)
    {
      // Axes are named in the command text, in the order the enumerator gives them, each followed
      // by a space.
      sb.Append(Controller.Information.Axes[axesList[index]].Name);
      sb.Append(" ");
    }

    Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
  }
  #endregion

  #region Enable Methods
  /// <summary>
  /// Enables the selected axes.
  /// </summary>
  public void Enable()
  {
    AxisSelectionEnumerator axesList = AxisEnumerator;
    StringBuilder sb = new StringBuilder();
    sb.Append("ENABLE ");

    if (axesList.Count <= 0)
    {
      throw new ArgumentOutOfRangeException(axesList.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
    }

    for (int index = 0; index < axesList.Count; index++)
    {
      sb.Append(Controller.Information.Axes[axesList[index]].Name);
      sb.Append(" ");
    }

    Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
  }
  #endregion

  #region FaultAck Methods
  /// <summary>
  /// Acknowledges the faults on the selected axes.
  /// </summary>
  public void FaultAck()
  {
    AxisSelectionEnumerator axesList = AxisEnumerator;
    StringBuilder sb = new StringBuilder();
    sb.Append("FAULTACK ");

    if (axesList.Count <= 0)
    {
      throw new ArgumentOutOfRangeException(axesList.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
    }

    for (int index = 0; index < axesList.Count; index++)
    {
      sb.Append(Controller.Information.Axes[axesList[index]].Name);
      sb.Append(" ");
    }

    Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
  }
  #endregion

  #region Home Methods
  /// <summary>
  /// Executes the homing routine for the selected axes.
  /// </summary>
  public void Home()
  {
    AxisSelectionEnumerator axesList = AxisEnumerator;
    StringBuilder sb = new StringBuilder();
    sb.Append("HOME ");

    if (axesList.Count <= 0)
    {
      throw new ArgumentOutOfRangeException(axesList.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
    }

    for (int index = 0; index < axesList.Count; index++)
    {
      sb.Append(Controller.Information.Axes[axesList[index]].Name);
      sb.Append(" ");
    }

    Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
  }
  #endregion

  #region HomeConditional Methods
  /// <summary>
  /// Executes the conditional homing routine for the selected axes.
  /// </summary>
  public void HomeConditional()
  {
    AxisSelectionEnumerator axesList = AxisEnumerator;
    StringBuilder sb = new StringBuilder();
    sb.Append("HOME ");

    if (axesList.Count <= 0)
    {
      throw new ArgumentOutOfRangeException(axesList.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
    }

    for (int index = 0; index < axesList.Count; index++)
    {
      sb.Append(Controller.Information.Axes[axesList[index]].Name);
      sb.Append(" ");
    }

    // Placed after all the axis names. For example: "HOME X Y  CONDITIONAL".
    sb.Append(" CONDITIONAL");

    Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
  }
  #endregion

  #region Linear Methods

  /// <summary>
  /// Performs a linear move of the selected axes by Distance.
  /// </summary>
  /// <param name="Distance">Distance, in user units.</param>
  public void Linear(double[] Distance)
  {
    AxisSelectionEnumerator axesList = AxisEnumerator;
    StringBuilder sb = new StringBuilder();
    sb.Append("LINEAR ");

    if (axesList.Count <= 0)
    {
      throw new ArgumentOutOfRangeException(axesList.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
    }
    // One distance per selected axis, paired by position with the enumerator's order.
    if (Distance.Length != axesList.Count)
    {
      throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
    }

    for (int index = 0; index < axesList.Count; index++)
    {
      sb.Append(Controller.Information.Axes[axesList[index]].Name);
      sb.Append(" ");
      // Numbers are formatted through the base class ToString, so the command text follows its
      // formatting.
      sb.Append(ToString(Distance[index]));
      sb.Append(" ");
    }

    Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
  }

  /// <summary>
  /// Performs a linear move of the selected axes by Distance at a coordinated speed.
  /// </summary>
  /// <param name="Distance">Distance, in user units.</param>
  /// <param name="CoordinatedSpeed">Coordinated speed in user units.</param>
  public void Linear(double[] Distance, double CoordinatedSpeed)
  {
    AxisSelectionEnumerator axesList = AxisEnumerator;
    StringBuilder sb = new StringBuilder();
    sb.Append("LINEAR ");

    if (axesList.Count <= 0)
    {
      throw new ArgumentOutOfRangeException(axesList.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
    }
    if (Distance.Length != axesList.Count)
    {
      throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
    }

    for (int index = 0; index < axesList.Count; index++)
    {
      sb.Append(Controller.Information.Axes[axesList[index]].Name);
      sb.Append(" ");
      sb.Append(ToString(Distance[index]));
      sb.Append(" ");
    }

    // The coordinated speed follows all axis-distance pairs. For example: "LINEAR X 1 Y 2  F 10".
    sb.Append(" F ");
    sb.Append(ToString(CoordinatedSpeed));

    Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
  }
  #endregion

  #region Rapid Methods

  /// <summary>
  /// Performs a rapid move of the selected axes by Distance.
  /// </summary>
  /// <param name="Distance">Distance, in user units.</param>
  public void Rapid(double[] Distance)
  {
    AxisSelectionEnumerator axesList = AxisEnumerator;
    StringBuilder sb = new StringBuilder();
    sb.Append("RAPID ");

    if (axesList.Count <= 0)
    {
      throw new ArgumentOutOfRangeException(axesList.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
    }
    if (Distance.Length != axesList.Count)
    {
      throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
    }

    for (int index = 0; index < axesList.Count; index++)
    {
      sb.Append(Controller.Information.Axes[axesList[index]].Name);
      sb.Append(" ");
      sb.Append(ToString(Distance[index]));
      sb.Append(" ");
    }

    Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
  }

  /// <summary>
  /// Performs a rapid move of the selected axes by Distance at the specified speeds.
  /// </summary>
  /// <param name="Distance">Distance, in user units.</param>
  /// <param name="Speed">Speed, in user units.</param>
  public void Rapid(double[] Distance, double[] Speed)
  {
    AxisSelectionEnumerator axesList = AxisEnumerator;
    StringBuilder sb = new StringBuilder();
    sb.Append("RAPID ");

    if (axesList.Count <= 0)
    {
      throw new ArgumentOutOfRangeException(axesList.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
    }
    if (Distance.Length != axesList.Count)
    {
      throw new ArgumentOutOfRangeException("Distance", Resources.ArraySizeMustMatchNumberOfAxes);
    }

    for (int index = 0; index < axesList.Count; index++)
    {
      sb.Append(Controller.Information.Axes[axesList[index]].Name);
      sb.Append(" ");
      sb.Append(ToString(Distance[index]));
      sb.Append(" ");
    }

    sb.Append(" ");

    if (axesList.Count <= 0)
    {
      throw new ArgumentOutOfRangeException(axesList.ArgumentName, Resources.AtLeastOneAxisMustBeSelected);
    }
    if (Speed.Length != axesList.Count)
    {
      throw new ArgumentOutOfRangeException("Speed", Resources.ArraySizeMustMatchNumberOfAxes);
    }

    // Per-axis speeds come after all the distances, in the same axis order as the distances.
    for (int index = 0; index < axesList.Count; index++)
    {
      sb.Append(Controller.Information.Axes[axesList[index]].Name);
      sb.Append("F");
      sb.Append(ToString(Speed[index]));
      sb.Append(" ");
    }

    Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
  }
  #endregion
}
