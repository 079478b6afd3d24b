using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;
using Garvaren.A3200.Information;

using System;
using System.Collections.Generic;


namespace Garvaren.A3200.Configuration
{
  /// <summary>
  /// This wraps a tool collection within the machine configuration.
  /// </summary>
  public class MachineToolCollection : IEnumerable<KeyValuePair<int, MachineTool>>, IMachineConfigurationComponent
  {
    private readonly string path;
    /// <summary>
    /// Keyed by tool number. The file order of tools is not kept, and Commit writes them in
    /// dictionary enumeration order.
    /// </summary>
    private Dictionary<int, MachineTool> data = new Dictionary<int, MachineTool>();
    private EventHandler<MachineConfigurationComponentChangedEventArgs> componentChanged;
    internal MachineToolCollection(string path)
    {
      this.path = path;
      using (MachineConfigurationHandle handle = MachineConfigurationInternalUtilities.Open(this.path))
      {
        // Tools are read by position but stored under the tool number carried in each record. If
        // two records share a number, the later one replaces the earlier.
        int count = getCount(handle);
        for (int i = 0; i < count; i++)
        {
          int number;
          MachineTool entry = getEntry(handle, i, out number);
          data[number] = entry;
          entry.ComponentChanged += entryChanged;
        }
      }
    }

    /// <summary>
    /// The same full rewrite as program automation. Each stored tool is deleted at index 0, then
    /// every tool is added with its dictionary key as its tool number.
    /// </summary>
    void IMachineConfigurationComponent.Commit(MachineConfigurationHandle handle)
    {
      // Remove all entries.
      for (int i = getCount(handle), j = 0; j < i; j++)
        removeEntry(handle, 0);

      // Add the new entries.
      foreach (var kvp in data) addEntry(handle, kvp.Value, kvp.Key);
    }

    private void entryChanged(object sender, MachineConfigurationComponentChangedEventArgs e)
    {
      notifyChange();
    }

    private void notifyChange()
    {
      if (componentChanged != null) componentChanged(this, new MachineConfigurationComponentChangedEventArgs());
    }


    #region Nitty Gritty Non-Public Interface
    private static int getCount(MachineConfigurationHandle handle)
    {
      int count = 0;
      ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfToolTableGetNumTools(handle.Value, ref count));
      return count;
    }

    private static MachineTool getEntry(MachineConfigurationHandle handle, int index, out int number)
    {
      tagAERINT_TOOL_TABLE_ENTRY entryStruct = new tagAERINT_TOOL_TABLE_ENTRY();
      ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfToolTableGetTool(handle.Value, index, ref entryStruct));
      return aerIntToolTableEntry2Class(entryStruct, out number);
    }

    /// <summary>
    /// index is the tool number written into dwToolNumber, not a list position.
    /// </summary>
    private static void addEntry(MachineConfigurationHandle handle, MachineTool entry, int index)
    {
      tagAERINT_TOOL_TABLE_ENTRY entryStruct = toolTableEntry2Struct(entry, index);
      ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfToolTableAddTool(handle.Value, entryStruct));
    }

    private static void removeEntry(MachineConfigurationHandle handle, int index)
    {
      ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfToolTableRemoveTool(handle.Value, index));
    }


    private static MachineTool aerIntToolTableEntry2Class(tagAERINT_TOOL_TABLE_ENTRY entryStruct, out int number)
    {
      // The tool number comes from the record itself, not from the record's position in the table.
      number = entryStruct.dwToolNumber;
      return new MachineTool(entryStruct.szToolName, entryStruct.fCutterRadius, entryStruct.fCutterLength, entryStruct.fCutterWear, entryStruct.fXOffset, entryStruct.fYOffset, entryStruct.fFeedrate, entryStruct.fSpindleSpeed, (UnitsType)entryStruct.dwUnits, Convert.ToBoolean(entryStruct.bToolAvailable));
    }

    private static tagAERINT_TOOL_TABLE_ENTRY toolTableEntry2Struct(MachineTool entryObj, int index)
    {
      tagAERINT_TOOL_TABLE_ENTRY entryStruct = new tagAERINT_TOOL_TABLE_ENTRY
      {
        szToolName = entryObj.Name,
        fCutterRadius = entryObj.CutterRadius,
        fCutterLength = entryObj.CutterLength,
        fCutterWear = entryObj.CutterWear,
        fXOffset = entryObj.XOffset,
        fYOffset = entryObj.YOffset,
        fFeedrate = entryObj.Feedrate,
        fSpindleSpeed = entryObj.SpindleSpeed,
        dwToolNumber = index,
        dwUnits = (int)entryObj.Units,
        bToolAvailable = entryObj.Available,
      };

      return entryStruct;
    }
    #endregion

    #region Public Interface
    /// <summary>
    /// Adds a new machine tool.
    /// </summary>
    /// <param name="number">Defines the tool number for this machine tool.</param>
    /// <param name="tool">Defines the machine tool object.</param>
    public void Add(int number, MachineTool tool)
    {
      // Null tools and tool numbers of zero or less are rejected. A number already present makes
      // Dictionary.Add throw ArgumentException before the tool is subscribed.
      if (tool == null)
        throw new ArgumentNullException("tool");
      if (number <= 0)
        throw new ArgumentException("number");

      this.data.Add(number, tool);
      tool.ComponentChanged += entryChanged;
      notifyChange();
    }

    /// <summary>
    /// Checks to see if this collection contains the specified tool number.
    /// </summary>
    /// <param name="number">Defines the tool number.</param>
    /// <returns>Returns true if found, otherwise false.</returns>
    public bool ContainsKey(int number)
    {
      return this.data.ContainsKey(number);
    }

    /// <summary>
    /// Gets the tool numbers contained in this collection.
    /// </summary>
    public ICollection<int> Numbers
    {
      get
      {
        // Live views of the dictionary: they reflect later adds and removes, and enumerating them
        // while the collection changes throws.
        return this.data.Keys;
      }
    }

    /// <summary>
    /// Removes the specified tool number.
    /// </summary>
    /// <param name="number">Defines the tool number to remove.</param>
    /// <returns>Returns true if the tool number was found and removed, otherwise false if not found.</returns>
    public bool Remove(int number)
    {
      // The tool is unhooked before removal so its later edits no longer reach this collection.
      // The notice is raised even when the number was absent.
      if (this.data.ContainsKey(number))
        this.data[number].ComponentChanged -= entryChanged;

      bool rt = this.data.Remove(number);
      notifyChange();
      return rt;
    }

    /// <summary>
    /// Gets a collection of contained machine tools.
    /// </summary>
    public ICollection<MachineTool> MachineTools
    {
      get
      {
        return this.data.Values;
      }
    }

    /// <summary>
    /// Gets or sets a machine tool at the specified tool number.
    /// </summary>
    /// <param name="number">Defines the tool number.</param>
    /// <returns>Returns the machine tool object.</returns>
    public MachineTool this[int number]
    {
      get
      {
        return this.data[number];
      }
      set
      {
        if (value == null)
          throw new ArgumentNullException("value");
        // The same rules as Add, except that an existing number is replaced instead of rejected.
        if (number <= 0)
          throw new ArgumentException("number");

        // Unhook the event handler if the entry already exists, to avoid a memory leak.
        if (this.data.ContainsKey(number))
          this.data[number].ComponentChanged -= entryChanged;
        // When a tool is assigned again to its own number, it is unhooked and then hooked once
        // more, so it is never subscribed twice.
        value.ComponentChanged += entryChanged;
        data[number] = value;
        notifyChange();
      }
    }

    /// <summary>
    /// Clears all machine tools from this collection.
    /// </summary>
    public void Clear()
    {
      foreach (MachineTool tool in data.Values)
        tool.ComponentChanged -= entryChanged;
      this.data.Clear();
      notifyChange();
    }


    /// <summary>
    /// Gets the total number of machine tools.
    /// </summary>
    public int Count
    {
      get
      {
        return this.data.Count;
      }
    }


    /// <summary>
    /// Gets an enumerator for this collection.
    /// </summary>
    /// <returns>Returns an enumerator.</returns>
    public IEnumerator<KeyValuePair<int, MachineTool>> GetEnumerator()
    {
      return this.data.GetEnumerator();
    }

    /// <summary>
    /// Gets an enumerator for this collection.
    /// </summary>
    /// <returns>Returns an enumerator.</returns>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.data.GetEnumerator();
    }
    #endregion

    #region IMachineConfigurationComponent Implementation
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
    #endregion
  }
}
