namespace Garvaren.A3200.Tasks
{
  using System;
  using Garvaren.A3200.Variables;
  using Garvaren.Common;
  using Garvaren.Common.Collections;

  public class TaskVariableContainer : DoubleStringVariableContainer, INamed<TaskId>
  {
    private readonly Task task;
    private readonly Controller controller;
    private readonly ProgramVariableCollection program;

    /// <summary>
    /// The context argument is ignored, and the base always receives VariableContext.Task.
    /// </summary>
    internal TaskVariableContainer(Controller controller, VariableCountDelegate doubleCountDelegate, VariableCountDelegate stringCountDelegate, string doubleIndexNameFormat, string stringIndexNameFormat, Task task, VariableContext context, MultipleVariableGetDelegate<double> doubleMultipleGetDelegate, MultipleVariableSetDelegate<double> doubleMultipleSetDelegate, MultipleVariableGetDelegate<string> stringMultipleGetDelegate, MultipleVariableSetDelegate<string> stringMultipleSetDelegate)
      : base(controller, doubleCountDelegate, stringCountDelegate, doubleIndexNameFormat, stringIndexNameFormat, task.Name, VariableContext.Task, doubleMultipleGetDelegate, doubleMultipleSetDelegate, stringMultipleGetDelegate, stringMultipleSetDelegate)
    {
      // This check runs only after the base constructor has used controller and task.Name, so a
      // null task fails before it is reached.
      if (controller == null)
      {
        throw new ArgumentNullException(nameof(controller));
      }

      this.controller = controller;
      this.task = task;
      // The program variable collection is built once, here, and the same instance is returned
      // each time.
      this.program = new ProgramVariableCollection(this.controller, this.task);
    }

    TaskId INamed<TaskId>.Name
    {
      get
      {
        return this.task.Name;
      }
    }

    /// <summary>
    /// Get the value on this Task with the name specified.
    /// </summary>
    /// <param name="name">The variable name which can be just the variable index number (e.g. 10 or -10) or the variable name with a $ sign (e.g. $15 or $@PTRAY).</param>
    public override Variable this[string name]
    {
      get
      {
        if (name == null)
        {
          throw new ArgumentNullException(nameof(name));
        }

        // A @ - prefixed variable without a $ prefix will appear to be a valid variable.
        // We always need to prefix these variable names with a $ before attempting to retrieve them.
        if (name.StartsWith("@", StringComparison.Ordinal))
        {
          name = "$" + name;
        }

        var theVariable = CoreVariableHelper.GetVariableFromName(this.controller, name, this.task.Name);
        // If a name fails to resolve without a "$" prefix, one more lookup is tried with "$"
        // added. For example "@PTRAY" is looked up as "$@PTRAY". A name that already starts with "$"
        // gets a single lookup, and null is returned if nothing matches.
        if (theVariable == null && !name.StartsWith("$", StringComparison.Ordinal))
        {
          name = "$" + name;
          theVariable = CoreVariableHelper.GetVariableFromName(this.controller, name, this.task.Name);
        }

        return theVariable;
      }
    }

    public TypedVariable<double> Info0
    {
      get
      {
        // The cast assumes the lookup, limited to the Double type, yields a TypedVariable<double>.
        // A null result passes through the cast unchanged.
        return (TypedVariable<double>)CoreVariableHelper.GetVariableFromNameLimitToContextType(this.controller, "$info0", VariableContext.TaskInfo, VariableType.Double, this.task.Name);
      }
    }

    public TypedVariable<double> Info1
    {
      get
      {
        return (TypedVariable<double>)CoreVariableHelper.GetVariableFromNameLimitToContextType(this.controller, "$info1", VariableContext.TaskInfo, VariableType.Double, this.task.Name);
      }
    }

    public TypedVariable<double> Return
    {
      get
      {
        return (TypedVariable<double>)CoreVariableHelper.GetVariableFromNameLimitToContextType(this.controller, "$return", VariableContext.TaskReturn, VariableType.Double, this.task.Name);
      }
    }

    public INamedConstantCollection<TypedVariable<double>, string> Program
    {
      get
      {
        return this.program;
      }
    }
  }
}
