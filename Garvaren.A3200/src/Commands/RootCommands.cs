using System;
using System.Text;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Status;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.Common;

namespace Garvaren.A3200.Commands;

/// <summary>
/// Root command set for one task. The child categories are built once in the constructor and shared
/// by every caller of this instance.
/// </summary>
public class RootCommands : CommandCategory, INamed<TaskId>
{
  #region Child Command Categories

  /// <summary>
  /// Each read builds a new selection object, so no axis selection is kept between calls.
  /// </summary>
  public AxesSelectionCommands Axes => new AxesSelectionCommands(Controller, TaskNumber);
  
  /// <summary>
  /// Every child category gets the same controller, task number and axis enumerator, so they all
  /// act on the same task.
  /// </summary>
  internal RootCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator) : base(controller, taskNumber, axisEnumerator)
  {
    Motion_ = new MotionCommands(controller, taskNumber, axisEnumerator);
    Units_ = new UnitsCommands(controller, taskNumber, axisEnumerator);
    IO_ = new IOCommands(controller, taskNumber, axisEnumerator);
    Status_ = new StatusCommands(controller, taskNumber, axisEnumerator);
    Tuning_ = new TuningCommands(controller, taskNumber, axisEnumerator);
    Tasks_ = new TasksCommands(controller, taskNumber, axisEnumerator);
    Advanced_ = new AdvancedCommands(controller, taskNumber, axisEnumerator);
    Gearing_ = new GearingCommands(controller, taskNumber, axisEnumerator);
    DataAcquisition_ = new DataAcquisitionCommands(controller, taskNumber, axisEnumerator);
    Camming_ = new CammingCommands(controller, taskNumber, axisEnumerator);
    PSO_ = new PSOCommands(controller, taskNumber, axisEnumerator);
    Modbus_ = new ModbusCommands(controller, taskNumber, axisEnumerator);
    
  }

  public MotionCommands Motion => Motion_;
  private MotionCommands Motion_;

  public UnitsCommands Units => Units_;
  private UnitsCommands Units_;

  public IOCommands IO => IO_;
  private IOCommands IO_;

  public StatusCommands Status => Status_;
  private StatusCommands Status_;

  public TuningCommands Tuning => Tuning_;
  private TuningCommands Tuning_;

  public TasksCommands Tasks => Tasks_;
  private TasksCommands Tasks_;

  public AdvancedCommands Advanced => Advanced_;
  private AdvancedCommands Advanced_;

  public GearingCommands Gearing => Gearing_;
  private GearingCommands Gearing_;

  public DataAcquisitionCommands DataAcquisition => DataAcquisition_;
  private DataAcquisitionCommands DataAcquisition_;

  public CammingCommands Camming => Camming_;
  private CammingCommands Camming_;

  public PSOCommands PSO => PSO_;
  private PSOCommands PSO_;

  public ModbusCommands Modbus => Modbus_;
  private ModbusCommands Modbus_;
  
  /// <summary>
  /// The explicit implementation makes the task identifier the name, so collections of these sets
  /// can be keyed by task.
  /// </summary>
  TaskId INamed<TaskId>.Name => TaskId;

  #endregion

  /// <summary>
  /// Gets the task identifier for this command set.
  /// </summary>
  public TaskId TaskId => (TaskId) TaskNumber;

  #region Fault

  /// <summary>
  /// Creates a fault on the axes indicated by index.
  /// </summary>
  /// <param name="axisFault">The fault being raised.</param>
  /// <param name="axisIndex">The axis index.</param>
  public void ThrowAxisFault(AxisFault axisFault, int axisIndex)
  {
    // The index becomes a single bit: index 2 gives 1 << 2 = 4. C# masks an int shift count to its
    // low five bits, so index 32 lands on bit 0 again.
    ThrowAxisFault(axisFault, (AxisMask)(1 << axisIndex));
  }

  /// <summary>
  /// Creates a fault on the axes indicated by indexes.
  /// </summary>
  /// <param name="axisFault">The fault being raised.</param>
  /// <param name="axisIndexes">The axis indexes.</param>
  public void ThrowAxisFault(AxisFault axisFault, int[] axisIndexes)
  {
    // Starts empty, so an empty array passes AxisMask.None on. Repeated indexes OR into the same
    // bit.
    AxisMask axisMask = AxisMask.None;
    foreach (Int32 axisIndex in axisIndexes)
    {
      axisMask |= (AxisMask) (1 << axisIndex);
    }
    ThrowAxisFault(axisFault, axisMask);
  }

  /// <summary>
  /// Creates a fault on the axis with name axisName.
  /// </summary>
  /// <param name="axisFault">The fault being raised.</param>
  /// <param name="axisName">The name of the axis.</param>
  public void ThrowAxisFault(AxisFault axisFault, string axisName)
  {
    // The name is resolved to the controller's axis number, and that number is shifted into a mask
    // bit.
    ThrowAxisFault(axisFault, (AxisMask)(1 << Controller.Information.Axes[axisName].Number));
  }

  /// <summary>
  /// Creates a fault on the axes with names axisNames.
  /// </summary>
  /// <param name="axisFault">The fault being raised.</param>
  /// <param name="axisNames">The names of the axes.</param>
  public void ThrowAxisFault(AxisFault axisFault, string[] axisNames)
  {
    AxisMask axisMask = AxisMask.None;
    foreach (string axisName in axisNames)
    {
      // For example, axes numbered 0 and 3 give 1 | 8 = 9.
      axisMask |= (AxisMask) (1 << Controller.Information.Axes[axisName].Number);
    }
    ThrowAxisFault(axisFault, axisMask);
  }

  /// <summary>
  /// Creates a fault on the axes with axis mask.
  /// </summary>
  /// <param name="axisFault">The fault being raised.</param>
  /// <param name="axisMask">The axis mask for the axes to fault.</param>
  public void ThrowAxisFault(AxisFault axisFault, AxisMask axisMask)
  {
    // Goes through the controller's own command set and selects the axes by mask there.
    Controller.Commands.Axes[axisMask].ThrowAxisFault(axisFault);
  }
  #endregion

  /// <summary>
  /// Execute method 
  /// </summary>
  /// <param name="taskNumber">
  /// Specifies the task number that will execute the system command.
  /// </param>
  /// <param name="code">
  /// The command that should be executed.
  /// </param>
  internal double ExecuteInternal(int taskNumber, string code)
  {
    // A command that returns no answer yields null, which is reported as 0 here. The axis
    // definition flag is always passed as true.
    return (double?) Execute(code, taskNumber, true) ?? 0;
  }

  internal object? Execute(string code, bool generateAxisDefinitionFile)
  {
    return Execute(code, TaskNumber, generateAxisDefinitionFile);
  }

  internal object? Execute(string code, int taskIndex, bool generateAxisDefinitionFile)
  {
    return Execute(code, taskIndex, generateAxisDefinitionFile, true);
  }

  /// <summary>
  /// Execute method 
  /// </summary>
  /// <param name="code">
  /// The command that should be executed.
  /// </param>
  /// <param name="taskIndex">
  /// Specifies the task that will execute the system command.
  /// </param>
  internal object? Execute(string code, int taskIndex, bool generateAxisDefinitionFile, bool executeSynchronously)
  {
    double doubleOutput = 0;
    bool isAnswerReturned = false;
    // The task's controller handle must be set, or the Value access throws. doubleOutput only
    // means something when isAnswerReturned is true.
    ErrorData data = Wrapper.AerTaskProgramSendCommand(Controller.Tasks.AllTasks[taskIndex].TaskControllerHandle!.Value, taskIndex, code, ref doubleOutput, ref isAnswerReturned);
    // Errors are raised before the answer is read, so a failed command never returns a value.
    ExceptionResolver.ResolveThrow(Controller, data);
    // Returning null keeps "no answer" apart from an answer of 0.
    if (!isAnswerReturned)
    {
      return null;
    }
    return doubleOutput;
  }

  /// <summary>
  ///     Executes the specified code.
  /// </summary>
  /// <param name="code">
  ///     The command to execute.
  /// </param>
  public object? Execute(string code)
  {
    return Execute(code, true);
  }

  /// <summary>
  /// Acknowledges all faults.
  /// </summary>
  public void AcknowledgeAll()
  {
    _ = AxisEnumerator;
    StringBuilder sb = new StringBuilder();
    sb.Append("ACKNOWLEDGEALL");

    // Sent through the controller's root commands on this task's number.
    Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
  }
}
