namespace Garvaren.A3200.Tasks
{
  using System.Collections.Generic;
  using System.Xml.Serialization;
  using Garvaren.A3200.SystemDLLWrapper;
  using Garvaren.A3200.Status;
  using Garvaren.Common;
  using Garvaren.Common.Collections;

  /// <summary>
  /// This struct is a raw snapshot of one task's status items. Mfo and ExecutionMode are filled in,
  /// but TaskStatus does not keep them.
  /// </summary>
  internal struct TaskStatusData : INamed<TaskId>
  {
    public TaskId TaskId;
    public TaskState State;
    public TaskStatus0 Status0;
    public TaskStatus1 Status1;
    public TaskStatus2 Status2;
    public TaskMode Mode;
    public QueueStatus Queue;
    public ErrorData Fault;
    public ErrorData Warning;
    public double Mfo;
    public TaskExecutionMode ExecutionMode;

    TaskId INamed<TaskId>.Name
    {
      get { return this.TaskId; }
    }
  }

  /// <summary>
  /// Status.
  /// </summary>
  public class TaskStatus 
  {
    private readonly TaskStatus0 status0;
    private readonly TaskStatus1 status1;
    private readonly TaskStatus2 status2;
    private readonly TaskState state;
    private readonly QueueStatus queueStatus;
    private readonly ErrorData error;
    private readonly ErrorData warning;
    private readonly TaskMode mode;

    internal TaskStatus(TaskStatusData data)
      : this(data.Status0, data.Status1, data.Status2, data.Mode, data.State, data.Queue, data.Fault, data.Warning)
    {
    }

    /// <summary>
    /// Raw ints are wrapped into the flag types here, so the state value is cast without being
    /// checked.
    /// </summary>
    internal TaskStatus(int status0, int status1, int status2, int mode, int state, int queueStatus, ErrorData error, ErrorData warning)
      : this(new TaskStatus0(status0), new TaskStatus1(status1), new TaskStatus2(status2), new TaskMode(mode), (TaskState)state, new QueueStatus(queueStatus), error, warning)
    {
    }

    /// <summary>
    /// Every field is set once and never changes afterward, so an instance is an immutable snapshot
    /// of a single read.
    /// </summary>
    internal TaskStatus(TaskStatus0 status0, TaskStatus1 status1, TaskStatus2 status2, TaskMode mode, TaskState state, QueueStatus queueStatus, ErrorData error, ErrorData warning)
    {
      this.status0 = status0;
      this.status1 = status1;
      this.status2 = status2;
      this.mode = mode;
      this.state = state;
      this.queueStatus = queueStatus;
      this.error = error;
      this.warning = warning;
    }

    /// <summary>
    /// Program execution status bits, including program stopping, program executing and end of program as well as some motion exceptions such as position, velocity and acceleration limits exceeded while the program was executing.
    /// </summary>
    public TaskStatus0 Status0
    {
      get
      {
        return this.status0;
      }
    }

    /// <summary>
    /// Program execution status bits, including program stopping, program executing and end of program as well as some motion exceptions such as position, velocity and acceleration limits exceeded while the program was executing.
    /// </summary>
    public TaskStatus1 Status1
    {
      get
      {
        return this.status1;
      }
    }

    /// <summary>
    /// Program execution status bits, including program stopping, program executing and end of program as well as some motion exceptions such as position, velocity and acceleration limits exceeded while the program was executing.
    /// </summary>
    public TaskStatus2 Status2
    {
      get
      {
        return this.status2;
      }
    }

    /// <summary>
    /// Gets an enumeration of the current task state.
    /// </summary>
    public TaskState State
    {
      get
      {
        return this.state;
      }
    }

    /// <summary>
    /// Gets the queue status of the task.
    /// </summary>
    public QueueStatus QueueStatus
    {
      get
      {
        return this.queueStatus;
      }
    }

    /// <summary>
    /// A read-only composite of the information returned from Error
    /// </summary>
    public ErrorInformation Error
    {
      get
      {
        // Each read wraps the stored error in a new ErrorInformation object.
        return new ErrorInformation(this.error);
      }
    }

    internal ErrorData ErrorData
    {
      get
      {
        return this.error;
      }
    }

    /// <summary>
    /// A read-only composite of the information returned from Warning
    /// </summary>
    public ErrorInformation Warning
    {
      get
      {
        return new ErrorInformation(this.warning);
      }
    }

    internal ErrorData WarningData
    {
      get
      {
        return this.warning;
      }
    }

    /// <summary>
    /// Gets current task mode.
    /// </summary>
    public TaskMode Mode
    {
      get
      {
        return this.mode;
      }
    }
  }
}
