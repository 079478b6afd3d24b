namespace Garvaren.A3200.Tasks
{
  using System;
  using Garvaren.A3200.DataCollection;
  using Garvaren.A3200.Exceptions;
  using Garvaren.A3200.Status;
  using Garvaren.A3200.SystemDLLWrapper;
  using Garvaren.Common.Collections;

  /// <summary>
  /// Tasks that execute programs on the controller.
  /// </summary>
  public class TasksCollection : NamedConstantCollection<Task, TaskId>
  {
    /// <summary>
    /// List of status items that can be requested to get task status for all tasks.
    /// </summary>
    private readonly static short[] TaskStatusItems =
      new short[]
        {
          (short)TaskDataSignal.TaskErrorCode,
          (short)TaskDataSignal.TaskErrorLocation,
          (short)TaskDataSignal.TaskWarningCode,
          (short)TaskDataSignal.TaskWarningLocation,
          (short)TaskDataSignal.TaskMode,
          (short)TaskDataSignal.TaskState,
          (short)TaskDataSignal.TaskStatus0,
          (short)TaskDataSignal.TaskStatus1,
          (short)TaskDataSignal.TaskStatus2,
          (short)TaskDataSignal.QueueStatus,
          (short)TaskDataSignal.MFO,
          (short)TaskDataSignal.ExecutionMode
        };

    private readonly Controller controller;
    private readonly Task[] allTasks;

    // Not made public as it is confusing to reconcile null values for all task IDs when the task manager parameter is not an available feature.
    internal TasksCollection(Controller controller)
    {
      this.controller = controller;

      // One Task is created for every TaskId value, and each one opens its own controller
      // connection.
      var taskIds = (TaskId[])Enum.GetValues(typeof(TaskId));
      var idlist = new Task[taskIds.Length];
      var alltasks = new Task[taskIds.Length];
      for (int i = 0; i < taskIds.Length; ++i)
      {
        alltasks[i] = new Task(controller, (int)taskIds[i]);
        // Main stays as a null entry in the public collection, so index positions still equal task
        // numbers. AllTasks keeps every task, Main included.
        if (taskIds[i] != TaskId.TLibrary)
        {
          idlist[i] = alltasks[i];
        }
      }

      this.Objects = idlist;
      this.allTasks = alltasks;
    }

    internal Task[] AllTasks
    {
      get
      {
        return this.allTasks;
      }
    }

    /// <summary>
    /// Gets the TaskState information for all <see cref="Task"/> tasks and stores it in an array.
    /// </summary>
    public INamedConstantCollection<TaskState, TaskId> States
    {
      get
      {
        // The result is sized by the enum count, but it is filled from Global.MaxUserTasks values.
        // This assumes the two counts are equal.
        var states = new TaskState[this.Objects.Length];
        var taskStates = this.GetSingleItemForAllTasks(TaskDataSignal.TaskState);
        for (int i = 0; i < states.Length; ++i)
        {
          states[i] = (TaskState)(int)taskStates[i];
        }

        return new TaskInfoCollection<TaskState>(states, states.Length);
      }
    }

    /// <summary>
    /// Gets the TaskStatus information for all <see cref="Task"/> tasks and stores it in an array.
    /// </summary>
    public INamedConstantCollection<TaskStatus, TaskId> Statuses
    {
      get
      {
        var statuses = new TaskStatus[this.Objects.Length];
        var taskData = this.GetAllStatusForAllTasks();
        for (int i = 0; i < statuses.Length; ++i)
        {
          statuses[i] = new TaskStatus(taskData[i]);
        }

        return new TaskInfoCollection<TaskStatus>(statuses, statuses.Length);
      }
    }

    /// <summary>
    /// Gets the Motion Feedrate Override values for all <see cref="Task"/> tasks and stores it in an array. Remember to invert the MFO value for acceleration override.
    /// </summary>
    public INamedConstantCollection<double, TaskId> MfoValues
    {
      get
      {
        // This holds one value per task number, indexed by task number.
        double[] mfos = this.GetSingleItemForAllTasks(TaskDataSignal.MFO);
        return new TaskInfoCollection<double>(mfos, mfos.Length);
      }
    }

    /// <summary>
    /// Gets the <see cref="TaskExecutionMode"/> information for all <see cref="Task"/> tasks and stores it in an array.
    /// </summary>
    public INamedConstantCollection<TaskExecutionMode, TaskId> TaskExecutionModes
    {
      get
      {
        var tmp = Array.ConvertAll<double, TaskExecutionMode>(this.GetSingleItemForAllTasks(TaskDataSignal.ExecutionMode), input => (TaskExecutionMode)(int)input);
        return new TaskInfoCollection<TaskExecutionMode>(tmp, tmp.Length);
      }
    }

    /// <summary>
    /// Issues a task halt for all user tasks.
    /// </summary>
    public void StopPrograms()
    {
      this.StopPrograms(10000);
    }

    /// <summary>
    /// Issues a task halt for all user tasks.
    /// </summary>
    /// <param name="timeout">Maximum amount of time, in milliseconds, allowed to perform the operation.</param>
    public void StopPrograms(int timeout)
    {
      this.StopPrograms(TaskMask.All, timeout);
    }

    /// <summary>
    /// Issues a task halt for specified tasks.
    /// </summary>
    /// <param name="taskMask">Can be in "N" and TaskMask.format to specify the tasks</param>
    public void StopPrograms(TaskMask taskMask)
    {
      this.StopPrograms(taskMask, 10000);
    }

    /// <summary>
    /// Issues a task halt for specified tasks.
    /// </summary>
    /// <param name="taskMask">Can be in "N" and TaskMask.format to specify the tasks</param>
    /// <param name="timeout">Maximum amount of time, in milliseconds, allowed to perform the operation.</param>
    public void StopPrograms(TaskMask taskMask, int timeout)
    {
      int taskNumber = 0;
      int currentTaskBit = 1;
      // Only task numbers below Global.MaxUserTasks have their breakpoints cleared. Mask bits
      // above that range still reach the stop call.
      while (taskNumber < Global.MaxUserTasks)
      {
        // Bit n of the mask selects task n. For example, a mask of 0b101 clears tasks 0 and 2.
        if (((int)taskMask & currentTaskBit) == currentTaskBit)
        {
          try
          {
            this.controller.Tasks.AllTasks[taskNumber].Program.Debug.Breakpoints.RemoveAll();
          }
          catch (Exception)
          {
          }
        }

        ++taskNumber;
        currentTaskBit <<= 1;
      }

      // The stop is issued even if clearing any breakpoint failed.
      ExceptionResolver.ResolveThrow(Wrapper.AerTaskProgramMStopWait(this.controller.Handle.Value, (int)taskMask, timeout));
    }

    /// <summary>
    /// Issues a task halt for specified tasks.
    /// </summary>
    /// <param name="taskIds">Can be in "Nnnn" (N: Task number, n: on/off) format to specify the tasks</param>
    public void StopPrograms(TaskId[] taskIds)
    {
      this.StopPrograms(taskIds, 10000);
    }

    /// <summary>
    /// Issues a task halt for specified tasks.
    /// </summary>
    /// <param name="taskIds">Can be in "Nnnn" (N: Task number, n: on/off) format to specify the tasks</param>
    /// <param name="timeout">Maximum amount of time, in milliseconds, allowed to perform the operation.</param>
    public void StopPrograms(TaskId[] taskIds, int timeout)
    {
      int taskMask = 0;
      foreach (TaskId updateTask in taskIds)
      {
        // enable task bit at taskNumber position
        taskMask |= 1 << (int)updateTask;
      }

      this.StopPrograms((TaskMask)taskMask, timeout);
    }

    /// <summary>
    /// Gets all status for each task.
    /// </summary>
    /// <returns>
    /// The <see cref="TaskStatusData"/>.
    /// </returns>
    internal INamedConstantCollection<TaskStatusData, TaskId> GetAllStatusForAllTasks()
    {
      // The buffers are laid out as item count times task count. With 12 items and 4 tasks, that
      // is 48 slots in a single controller call.
      var indexItems = new double[TasksCollection.TaskStatusItems.Length * Global.MaxUserTasks];
      short[] items = StatusItemRetrievalHelper.CreateItemArray(TasksCollection.TaskStatusItems, Global.MaxUserTasks);
      short[] useTaskStateIndexArray = StatusItemRetrievalHelper.CreateIndexArray(TasksCollection.TaskStatusItems, Global.MaxUserTasks);
      var itemValues = new int[TasksCollection.TaskStatusItems.Length * Global.MaxUserTasks];
      ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerStatusGetItems(this.controller.Handle.Value, TasksCollection.TaskStatusItems.Length * Global.MaxUserTasks, useTaskStateIndexArray, items, itemValues, indexItems));
      var taskData = new TaskStatusData[Global.MaxUserTasks];
      for (int task = 0; task < Global.MaxUserTasks; ++task)
      {
        // The values for one task are taken out in the TaskStatusItems order, which
        // itemArray2TaskStatusData depends on.
        double[] indexItemState = StatusItemRetrievalHelper.GetDataForIndex<double>(indexItems, TasksCollection.TaskStatusItems, task);
        taskData[task] = TasksCollection.itemArray2TaskStatusData(indexItemState, task);
      }

      var taskDataCollection = new NamedConstantCollection<TaskStatusData, TaskId>(taskData);
      return taskDataCollection;

    }

    /// <summary>
    /// Retrieves an array with <see cref="Global.MaxUserTasks"/> elements that contains information from every task.
    /// <param name="item">The item to get the value for.</param>
    /// </summary>
    /// <returns></returns>
    internal double[] GetSingleItemForAllTasks(TaskDataSignal item)
    {
      var taskValue = new double[Global.MaxUserTasks];
      var items = new short[Global.MaxUserTasks];
      InternalUtilities.FillArray(items, (short)item);
      var taskIndex = new short[Global.MaxUserTasks];
      for (short i = 0; i < Global.MaxUserTasks; ++i)
      {
        // Each slot requests the same item for task number i, so result i belongs to task i.
        taskIndex[i] = i;
      }

      var itemValues = new int[Global.MaxUserTasks];
      ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerStatusGetItems(this.controller.Handle.Value, Global.MaxUserTasks, taskIndex, items, itemValues, taskValue));

      return taskValue;
    }

    /// <summary>
    /// Gets all status for the given task.
    /// </summary>
    /// <param name="task">
    /// The task id.
    /// </param>
    /// <returns>
    /// The <see cref="TaskStatusData"/>.
    /// </returns>
    internal TaskStatusData GetAllStatusForSingleTask(TaskId task)
    {
      var indexItems = new double[TasksCollection.TaskStatusItems.Length];
      var useTaskStateIndexArray = new short[TasksCollection.TaskStatusItems.Length];
      // Every item is requested for this single task.
      InternalUtilities.FillArray(useTaskStateIndexArray, (short)task);
      var itemValues = new int[TasksCollection.TaskStatusItems.Length];
      ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerStatusGetItems(this.controller.Handle.Value, TasksCollection.TaskStatusItems.Length, useTaskStateIndexArray, TasksCollection.TaskStatusItems, itemValues, indexItems));
      // The index 0 becomes the TaskId of the returned data, not the task requested. Callers rely
      // only on the status fields.
      return TasksCollection.itemArray2TaskStatusData(indexItems, 0);
    }

    /// <summary>
    /// Gets a single item for the given task.
    /// </summary>
    /// <param name="task">
    /// The task id.
    /// </param>
    /// <param name="signal">
    /// The signal to get the data for.
    /// </param>
    /// <returns>
    /// The <see cref="double"/> value of the <see cref="TaskDataSignal"/> item.
    /// </returns>
    internal double GetSingleItemForSingleTask(TaskId task, TaskDataSignal signal)
    {
      var value = 0.0;
      // The value stays 0.0 only if the call fails, in which case ResolveThrow throws first.
      ExceptionResolver.ResolveThrow(this.controller, Wrapper.AerStatusGetItem(this.controller.Handle.Value, (short)task, (short)signal, 0, ref value));
      return value;
    }

    /// <summary>
    /// Converts the item array to a task status data structure.
    /// </summary>
    /// <param name="indexItems">
    /// The values read in the order of the task status items.
    /// </param>
    /// <param name="task">
    /// The task associated with this item array.
    /// </param>
    /// <returns>
    /// The <see cref="TaskStatusData"/>.
    /// </returns>
    private static TaskStatusData itemArray2TaskStatusData(double[] indexItems, int task)
    {
      // These indexes follow the TaskStatusItems order exactly, and each pair of fault and warning
      // values is a number followed by a type.
      var toReturn = new TaskStatusData
        {
          Fault = new ErrorData((int)indexItems[0], (int)indexItems[1]),
          Warning = new ErrorData((int)indexItems[2], (int)indexItems[3]),
          Mode = (TaskMode)(int)indexItems[4],
          State = (TaskState)(int)indexItems[5],
          Status0 = (TaskStatus0)(int)indexItems[6],
          Status1 = (TaskStatus1)(int)indexItems[7],
          Status2 = (TaskStatus2)(int)indexItems[8],
          Queue = (QueueStatus)(int)indexItems[9],
          Mfo = indexItems[10],
          ExecutionMode = (TaskExecutionMode)(int)indexItems[11],
          TaskId = (TaskId)task
        };

      return toReturn;
    }
  }
}
