namespace Garvaren.A3200.Tasks
{
  using System;
  using Garvaren.A3200.Callbacks;
  using Garvaren.A3200.DataCollection;
  using Garvaren.A3200.Exceptions;
  using Garvaren.A3200.SystemDLLWrapper;
  using Garvaren.A3200.Variables;
  using Garvaren.Common;

  /// <summary>
  /// Task that executes programs on the controller.
  /// </summary>
  public class Task : INamed<TaskId>
  {
    private readonly Controller controller;
    private readonly int taskNumber;
    private readonly ControllerHandle taskControllerHandle;
    private readonly Program program;
    private TaskCallbackContainer taskCallbacks;

    /// <summary>
    /// Get the name of the task (Main-Main:0, One-Task 1:1).
    /// </summary>
    public TaskId Name
    {
      get
      {
        return (TaskId)this.taskNumber;
      }
    }

    internal Task(Controller controller, int taskNumber)
    {
      this.controller = controller;
      this.taskNumber = taskNumber;

      // Each task holds its own controller connection, separate from the main controller handle,
      // and it is opened in the constructor. A failure to connect throws, so the Task is never
      // created.
      var handle = IntPtr.Zero;
      var empty1 = 0;
      ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerSysConnect(ref handle, ref empty1));
      this.taskControllerHandle = new ControllerHandle(handle);

      this.program = new Program(controller, this);
    }

    internal int Number
    {
      get
      {
        return this.taskNumber;
      }
    }

    internal ControllerHandle TaskControllerHandle
    {
      get
      {
        return this.taskControllerHandle;
      }
    }

    /// <summary>
    /// Gets or sets the execution mode of the task.
    /// </summary>
    public TaskExecutionMode ExecutionMode
    {
      get
        {
        // The status value is a double that is cast straight to the enum, which drops any
        // fractional part.
        return (TaskExecutionMode)this.controller.Tasks.GetSingleItemForSingleTask(this.Name, TaskDataSignal.ExecutionMode);
      }

      set
        {
        ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerTaskSetExecuteMode(this.taskControllerHandle.Value, this.taskNumber, (int)value));
      }
    }

    /// <summary>
    /// Gets the <see cref="Program"/> instance for this Task.
    /// </summary>
    public Program Program
    {
      get
      {
        return this.program;
      }
    }

    /// <summary>
    /// Gets the Task Callback Container.
    /// </summary>
    public TaskCallbackContainer Callbacks
    {
      get
      {
        // The container is created lazily, on first access. This is not thread safe, so concurrent
        // first reads may create more than one instance.
        if (this.taskCallbacks == null)
        {
          this.taskCallbacks = new TaskCallbackContainer(this.controller, (TaskId)this.taskNumber);
        }

        return this.taskCallbacks;
      }
    }

    /// <summary>
    /// Gets a composite of all status for this Task.
    /// </summary>
    public TaskStatus Status
    {
      get
      {
        // Each read makes a fresh controller query and returns a snapshot, not a live view.
        return new TaskStatus(this.controller.Tasks.GetAllStatusForSingleTask((TaskId)this.taskNumber));
      }
    }

    /// <summary>
    /// Gets the task state for the given task.
    /// </summary>
    public TaskState State
    {
      get
      {
        var state = 0;
        // This reads the state through the task's own connection, separately from the status item
        // path that Status uses.
        ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerTaskGetTaskState(this.taskControllerHandle.Value, this.taskNumber, ref state));
        return (TaskState)state;
      }
    }

    /// <summary>
    /// Enables or disables retrace on the given task. When retrace is on, the lookahead buffer is cleared and new moves entered into the task will execute immediately (new moves stop retrace). Retrace will automatically disable when all axes executing moves reach a full stop.
    /// </summary>
    /// <param name="retraceEnabled">
    /// True to enable retrace - executing moves will immediately decelerate to a stop according to
    /// the controllers retrace deceleration parameter and moves will not be buffered, new moves
    /// will immediately execute and replace the new moves. False to stop retrace - executing moves
    /// will move to a final position according to the normal behavior.
    /// </param>
    public void Retrace(bool retraceEnabled)
    {
      // The flag is sent to the controller as 1 for on and 0 for off.
      ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerTaskSetRetraceMode(this.taskControllerHandle.Value, this.taskNumber, retraceEnabled ? 1 : 0));
    }

    /// <summary>
    /// Enables or disables feedhold on the specified task. When feedhold is on, the lookahead buffer is preserved and any moves on the axes associated with the task will decelerate to a stop, but they will still remain on the task lookahead buffer.
    /// </summary>
    /// <param name="feedholdEnabled">
    /// True to enable feedhold - executing moves decelerate to a stop and stay on the
    /// task lookahead buffer. False to release the feedhold.
    /// </param>
    public void Feedhold(bool feedholdEnabled)
    {
      // Feedhold and release are separate controller calls, so false releases the hold rather than
      // setting a mode.
      if (feedholdEnabled)
      {
        ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerMoveFeedhold(this.taskControllerHandle.Value, this.taskNumber));
      }
      else
      {
        ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerMoveRelease(this.taskControllerHandle.Value, this.taskNumber));
      }
    }
  }
}
