using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Garvaren.A3200.Information;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Exceptions;

namespace Garvaren.A3200.Configuration
{
  /// <summary>
  /// This wraps a list of Program Automations within machi.conf
  /// </summary>
  public class ProgramAutomation : IList<ProgramAutomationEntry>, IMachineConfigurationComponent
  {
    /// <summary>
    /// Used only to open the file during construction. Commit writes through the handle it is given
    /// instead.
    /// </summary>
    private readonly string machiConfPath;
    /// <summary>
    /// Order matters: Commit writes the entries back in this list's order.
    /// </summary>
    private readonly List<ProgramAutomationEntry> entries = new List<ProgramAutomationEntry>();
    private EventHandler<MachineConfigurationComponentChangedEventArgs> componentChanged;

    /// <summary>
    /// Constructs a wrapper around the specified machi.conf.
    /// </summary>
    /// <param name="machiConfPath">Defines the path to the machi.conf to open.</param>
    internal ProgramAutomation(string machiConfPath)
    {
      this.machiConfPath = machiConfPath;
      // Entries are read by index from 0 to count-1 so the list order matches the file. Each entry
      // is subscribed so that editing it raises this collection's change notice.
      using (MachineConfigurationHandle machiConf = MachineConfigurationInternalUtilities.Open(this.machiConfPath))
      {
        int count = getCount(machiConf);
        for (int i = 0; i < count; i++)
        {
          ProgramAutomationEntry entry = getEntry(machiConf, i);
          entries.Add(entry);
          entry.ComponentChanged += entryChanged;
        }
      }
    }

    #region IList Implementation
    bool ICollection<ProgramAutomationEntry>.IsReadOnly
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Get the total count of entries.
    /// </summary>
    public int Count
    {
      get
      {
        return entries.Count;
      }
    }

    /// <summary>
    /// Gets an enumerator for this collection.
    /// </summary>
    /// <returns>Returns an enumerator.</returns>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// Gets an enumerator for this collection.
    /// </summary>
    /// <returns>Returns an enumerator.</returns>
    public IEnumerator<ProgramAutomationEntry> GetEnumerator()
    {
      return entries.GetEnumerator();
    }

    /// <summary>
    /// Gets or sets an entry at the specified index.
    /// </summary>
    /// <param name="index">Defines the index of the entry to access.</param>
    /// <returns>Returns the entry.</returns>
    public ProgramAutomationEntry this[int index]
    {
      get
      {
        return entries[index];
      }
      set
      {
        // Null is rejected before the list is touched, so a failed set leaves the list as it was.
        if (value == null)
          throw new ArgumentNullException("value");

        entries[index] = value;
        value.ComponentChanged += entryChanged;
        notifyChange();
      }
    }

    /// <summary>
    /// Checks to see if the specified entry is in the collection.
    /// </summary>
    /// <param name="entry">Defines the entry to check.</param>
    /// <returns>Returns true if the entry to check is found, otherwise false.</returns>
    public bool Contains(ProgramAutomationEntry entry)
    {
      // Matching uses ProgramAutomationEntry.Equals, so a distinct entry with the same path, mode
      // and mask counts as contained. IndexOf returns the first such match.
      return entries.Contains(entry);
    }

    /// <summary>
    /// Gets the index of the specified entry.
    /// </summary>
    /// <param name="entry">Defines the entry to get the index of.</param>
    /// <returns>Returns the index of the specified entry.</returns>
    public int IndexOf(ProgramAutomationEntry entry)
    {
      return entries.IndexOf(entry);
    }

    /// <summary>
    /// Copies all entries in this collection to the specified array.
    /// </summary>
    /// <param name="entryArr">Defines the destination array to copy the entries to.</param>
    /// <param name="startIndex">Defines the index in the destination array to start copying to.</param>
    void ICollection<ProgramAutomationEntry>.CopyTo(ProgramAutomationEntry[] entryArr, int startIndex)
    {
      entries.CopyTo(entryArr, startIndex);
    }

    /// <summary>
    /// Appends an entry to this collection.
    /// </summary>
    /// <param name="entry">Defines the entry to append.</param>
    public void Add(ProgramAutomationEntry entry)
    {
      if (entry == null)
        throw new ArgumentNullException("entry");

      entries.Add(entry);
      entry.ComponentChanged += entryChanged;
      notifyChange();
    }

    /// <summary>
    /// Inserts an entry at the specified index.
    /// </summary>
    /// <param name="index">Defines the index to insert the entry at.</param>
    /// <param name="entry">Defines the entry to insert.</param>
    public void Insert(int index, ProgramAutomationEntry entry)
    {
      if (entry == null)
        throw new ArgumentNullException("entry");

      entries.Insert(index, entry);
      entry.ComponentChanged += entryChanged;
      notifyChange();
    }

    /// <summary>
    /// Removes the specified entry.
    /// </summary>
    /// <param name="entry">Defines the entry to remove.</param>
    /// <returns>Returns true if the entry was found and removed, otherwise false.</returns>
    public bool Remove(ProgramAutomationEntry entry)
    {
      // The first entry equal by path, mode and mask is removed. The change notice is raised
      // whether or not anything was found.
      if (entry == null)
        throw new ArgumentNullException("entry");

      entry.ComponentChanged -= entryChanged;
      bool rt = entries.Remove(entry);
      notifyChange();
      return rt;
    }

    /// <summary>
    /// Removes the entry at the specified index.
    /// </summary>
    /// <param name="index">Defines the index of the entry to remove.</param>
    public void RemoveAt(int index)
    {
      // An index out of range throws from the list indexer here, before any handler is unhooked.
      ProgramAutomationEntry entry = entries[index];
      if (entry == null)
        throw new ArgumentOutOfRangeException("index");

      entry.ComponentChanged -= entryChanged;
      entries.RemoveAt(index);
      notifyChange();
    }

    /// <summary>
    /// Removes all entries from the collection.
    /// </summary>
    public void Clear()
    {
      // Every entry is unhooked first, so cleared entries no longer raise this collection's notice
      // when edited later.
      foreach (ProgramAutomationEntry entry in entries)
        entry.ComponentChanged -= entryChanged;

      entries.Clear();
      notifyChange();
    }
    #endregion

    event EventHandler<MachineConfigurationComponentChangedEventArgs> IMachineConfigurationComponent.ComponentChanged
    {
      add
      {
        componentChanged += value;
      }
      remove
      {
        componentChanged -= value;
      }
    }

    /// <summary>
    /// Rewrites the whole list. The count is read once, and index 0 is removed that many times,
    /// because each removal shifts the rest down; for example, 3 stored entries means 3 removals at
    /// 0. The in-memory entries are then appended in order. A failure partway through leaves the
    /// handle holding only what was written so far.
    /// </summary>
    void IMachineConfigurationComponent.Commit(MachineConfigurationHandle handle)
    {
      // Remove all existing.
      for (int i = getCount(handle), j = 0; j < i; j++)
        removeEntry(handle, 0);

      // Then add the new ones.
      foreach (ProgramAutomationEntry entry in this.entries)
        addEntry(handle, entry);
    }

    /// <summary>
    /// Raised for changes to the list itself and, through entryChanged, for edits to any contained
    /// entry.
    /// </summary>
    private void notifyChange()
    {
      if (componentChanged != null)
        componentChanged(this, new MachineConfigurationComponentChangedEventArgs());
    }

    private void entryChanged(object sender, MachineConfigurationComponentChangedEventArgs e)
    {
      notifyChange();
    }

    #region Nitty Gritty Non-Public Interface
    private static int getCount(MachineConfigurationHandle handle)
    {
      int count = 0;
      ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfProgAutoGetNumPrograms(handle.Value, ref count));
      return count;
    }

    private static ProgramAutomationEntry getEntry(MachineConfigurationHandle handle, int index)
    {
      tagAERINT_PROGRAM_AUTOMATION_ENTRY entryStruct = new tagAERINT_PROGRAM_AUTOMATION_ENTRY();
      ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfProgAutoGetProgram(handle.Value, index, ref entryStruct));
      ProgramAutomationEntry entryClass = progAutoStruct2Class(entryStruct);
      return entryClass;
    }

    private static void removeEntry(MachineConfigurationHandle handle, int index)
    {
      ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfProgAutoRemoveProgram(handle.Value, index));
    }

    private static void addEntry(MachineConfigurationHandle handle, ProgramAutomationEntry entry)
    {
      tagAERINT_PROGRAM_AUTOMATION_ENTRY entryStruct = progAutoClass2Struct(entry);
      ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfProgAutoAddProgram(handle.Value, entryStruct));
    }


    /// <summary>
    /// The native integers are cast straight to the enums, so values outside the defined members
    /// are kept as they are rather than rejected.
    /// </summary>
    private static ProgramAutomationEntry progAutoStruct2Class(tagAERINT_PROGRAM_AUTOMATION_ENTRY progAutoStruct)
    {
      return new ProgramAutomationEntry(progAutoStruct.szProgramFilePath, (ProgramAutomationMode)progAutoStruct.dwExecutionType, (TaskMask)progAutoStruct.dwTaskMask);
    }


    private static tagAERINT_PROGRAM_AUTOMATION_ENTRY progAutoClass2Struct(ProgramAutomationEntry entry)
    {
      tagAERINT_PROGRAM_AUTOMATION_ENTRY entryStruct = new tagAERINT_PROGRAM_AUTOMATION_ENTRY
      {
        szProgramFilePath = entry.ProgramPath,
        dwExecutionType = (int)entry.Mode,
        dwTaskMask = (int)entry.Mask
      };

      return entryStruct;
    }
    #endregion
  }
}
