using System;

using Garvaren.A3200.Information;

namespace Garvaren.A3200.Configuration
{
  /// <summary>
  /// Defines a program automation entry.
  /// </summary>
  public class ProgramAutomationEntry
  {
    private string programPath;
    private ProgramAutomationMode mode;
    private TaskMask mask;

    /// <summary>
    /// Constructs a new program automation entry.
    /// </summary>
    /// <param name="programPath">Defines the path to the program.</param>
    /// <param name="mode">Defines when the program should be executed.</param>
    /// <param name="mask">Defines on which tasks to execute.</param>
    public ProgramAutomationEntry(string programPath, ProgramAutomationMode mode, TaskMask mask)
    {
      // Assignment goes through the setters, so a null path throws here as well. No handler can be
      // attached yet, so no change notice is raised.
      this.ProgramPath = programPath;
      this.Mode = mode;
      this.Mask = mask;
    }

    /// <summary>
    /// Defines the path to this program.
    /// </summary>
    public string ProgramPath
    {
      get
      {
        return this.programPath;
      }
      set
      {
        if (value == null)
          throw new ArgumentNullException("value");

        this.programPath = value;
        this.raiseNotify();
      }
    }

    /// <summary>
    /// Defines when the program should be executed.
    /// </summary>
    public ProgramAutomationMode Mode
    {
      get
      {
        return this.mode;
      }
      set
      {
        this.mode = value;
        this.raiseNotify();
      }
    }

    /// <summary>
    /// Defines on which tasks to execute.
    /// </summary>
    public TaskMask Mask
    {
      get
      {
        return this.mask;
      }
      set
      {
        this.mask = value;
        this.raiseNotify();
      }
    }

    /// <summary>
    /// This returns the hashcode for this object.
    /// </summary>
    /// <returns>Returns the hashcode.</returns>
    public override int GetHashCode()
    {
      // The three hash codes are summed as long so the addition cannot overflow, and the long's
      // own hash folds the sum back to int. Entries that are equal produce equal sums, which keeps
      // this consistent with Equals.
      return ((long)this.programPath.GetHashCode() + this.mask.GetHashCode() + this.mode.GetHashCode()).GetHashCode();
    }

    /// <summary>
    /// This tests to see if the specified object is equal to this object.
    /// </summary>
    /// <param name="obj">Any object.</param>
    /// <returns>Returns true if equal, otherwise false.</returns>
    public override bool Equals(object obj)
    {
      ProgramAutomationEntry entry = obj as ProgramAutomationEntry;
      if (entry == null)
        return false;

      // Value equality over path, mode and mask. The path comparison is ordinal and
      // case-sensitive. The list relies on this in Contains, IndexOf and Remove.
      return this.programPath == entry.programPath && mode == entry.mode && mask == entry.mask;
    }

    internal event EventHandler<MachineConfigurationComponentChangedEventArgs> ComponentChanged;

    private void raiseNotify()
    {
      var ea = ComponentChanged;
      if (ea != null)
        ea(this, new MachineConfigurationComponentChangedEventArgs());
    }
  }
}
