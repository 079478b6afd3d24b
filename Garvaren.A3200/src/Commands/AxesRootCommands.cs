/*
 * Scopes commands to one task and one axis selection: the constructor hands the same controller,
 * task number and enumerator to the motion and IO child categories, so all of them act on the same
 * axes.
 */
using System;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Status;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Commands;

public class AxesRootCommands : CommandCategory
{
  #region Child Command Categories
  
  internal AxesRootCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
  {
    Motion_ = new AxesMotionCommands(controller, taskNumber, axisEnumerator);
    IO_ = new AxesIOCommands(controller, taskNumber, axisEnumerator);
  }

  public AxesMotionCommands Motion => Motion_;
  private AxesMotionCommands Motion_;

  public AxesIOCommands IO => IO_;
  private AxesIOCommands IO_;

  #endregion Child Command Categories
  #region Fault

  /// <summary>
  /// Creates a fault on the specified axes.
  /// </summary>
  /// <param name="axisFault">The fault being raised.</param>
  public void ThrowAxisFault(AxisFault axisFault)
  {
    if (axisFault is null)
    {
      throw new ArgumentNullException(nameof(axisFault));
    }

    // The selection's mask and the fault's own mask go to the wrapper together; ExceptionResolver
    // turns any returned error into an exception.
    ErrorData data = Wrapper.AerErrMSetUserFault(Controller.Handle!.Value, (Int32) AxisEnumerator.Mask, axisFault.MaskValue);
    ExceptionResolver.ResolveThrow(Controller, data);
  }

  #endregion
}
