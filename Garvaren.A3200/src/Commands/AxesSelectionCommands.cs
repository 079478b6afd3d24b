/*
 * Turns a selection given as axis masks, names or numbers into an AxesRootCommands bound to the
 * stored controller and task; each index access builds a new enumerator and command set, so
 * nothing is cached between calls.
 */
using System;

namespace Garvaren.A3200.Commands;

public class AxesSelectionCommands
{
  private readonly Controller controller;
  private readonly Int32 taskNumber;

  internal AxesSelectionCommands(Controller controller, Int32 taskNumber)
  {
    this.controller = controller;
    this.taskNumber = taskNumber;
  }

  public AxesRootCommands this[params AxisMask[] axisMasks] => new AxesRootCommands(controller, taskNumber, new AxisSelectionEnumerator(controller, axisMasks, nameof(axisMasks)));

  public AxesRootCommands this[params string[] axisNames] => new AxesRootCommands(controller, taskNumber, new AxisSelectionEnumerator(controller, axisNames, nameof(axisNames)));
  
  public AxesRootCommands this[params int[] axisNumbers] => new AxesRootCommands(controller, taskNumber, new AxisSelectionEnumerator(controller, axisNumbers, nameof(axisNumbers)));

  /// <summary>
  /// Select overloads forward to the matching indexer, giving a method form of the same selection.
  /// </summary>
  public AxesRootCommands Select(params AxisMask[] axisMasks) => this[axisMasks];
  
  public AxesRootCommands Select(params string[] axisNames) => this[axisNames];

  public AxesRootCommands Select(params int[] axisNumbers) => this[axisNumbers];
}
