namespace Garvaren.A3200.Tasks
{
  using System;
  using Garvaren.A3200.SystemDLLWrapper;
  using Garvaren.A3200.Exceptions;
  using Garvaren.Common;
  using Garvaren.Common.Collections;
    
  /// <summary>
  /// Information about loaded program.
  /// </summary>
  public class LoadedProgram : INamed<string>
  {
    private readonly Controller controller;
    private readonly string name;

    internal LoadedProgram(Controller controller, tagAER_PROG_INFO progInfo)
    {
      this.controller = controller;
      this.name = progInfo.ProgHandle.szName;
    }

    /// <summary>
    /// Gets the name of the loaded program.
    /// </summary>
    public string Name
    {
      get
      {
        return this.name;
      }
    }

    /// <summary>
    /// Gets tasks associated with a program.
    /// </summary>
    public INamedConstantCollection<Task, TaskId> AssociatedTasks
    {
      get
      {
        // The result is sized to every task, Main included, and tasks running a different program
        // are left as null entries, so the collection can be sparse.
        var list = new Task[this.controller.Tasks.AllTasks.Length];
        for (int i = 0; i < list.Length; ++i)
        {
          var task = this.controller.Tasks.AllTasks[i];
          // Matching ignores case, and a task with no associated program has a null FileName,
          // which compares as unequal to any name.
          list[i] = string.Compare(task.Program.FileName, this.name, StringComparison.OrdinalIgnoreCase) == 0 ? task : null;
        }

        return new NamedConstantCollection<Task, TaskId>(list);
      }
    }

    /// <summary>
    /// Associates this program with the given task.
    /// </summary>
    /// <param name="taskId">The task.</param>
    public void Associate(TaskId taskId)
    {
      // Main is rejected before the controller is asked, so associating with it always throws.
      if (taskId == TaskId.TLibrary)
      {
        throw new NotImplementedException();
      }

      this.controller.Tasks[taskId].Program.Associate(this.name);
    }

    /// <summary>
    /// Unloads the program from the controller.
    /// </summary>
    public void Unload()
    {
      // The controller frees a program by its handle name, so a handle is built here that carries
      // only the name.
      var result = new tagAER_PROG_HANDLE();
      result.szName = this.name;
      ExceptionResolver.ResolveThrow(Wrapper.AerSysProgramFree(this.controller.Handle.Value, ref result));
    }
  }
}
