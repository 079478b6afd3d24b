using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Struct to hold axis, task, and system status items that should be captured.
    /// </summary>
    /// <remarks>
    /// This structure is ordered. That is, status items will always be captured in the following order: axis, task, machine status.
    ///    Creating a <see cref="StatusItemConfiguration" /> using the add methods of this object for axis items, task items, and
    ///    then machine status items, followed by using this <see cref="StatusItemConfiguration" /> when calling
    ///    <see cref="IStatus.GetStatusItems(StatusItemConfiguration)" /> and <see cref="AutomaticStatus" />, results will always
    ///    be ordered in the following manner:
    ///    
    ///    <list type="bullet">
    ///       <item>
    ///          <description>Each axis with one or more items specified will appear first (in the order that the first item for each axis was added).</description>
    ///       </item>
    ///       <item>
    ///          <description>Each task with one or more items specified will appear second (in the order that the first item for each task was added).</description>
    ///       </item>
    ///       <item>
    ///          <description>All machine status items will appear in the order they were added.</description>
    ///       </item>
    ///    </list>
    ///    
    ///    The above ordering logic holds only when using this <see cref="StatusItemConfiguration" /> and its subobjects exclusively
    ///    for adding/ordering items in Automation1. If the ordering of the items requested in <see cref="IStatus.GetStatusItems(StatusItemConfiguration)" />
    ///    do not match the above ordering (that is, anything outside of what is set by the <see cref="StatusItemConfiguration" />/
    ///    <see cref="AxisStatusItemConfigurationCollection" />/<see cref="TaskStatusItemConfigurationCollection" />/
    ///    <see cref="SystemStatusItemConfigurationCollection" /> Add/AddFrom methods), the ordering below is guaranteed.
    ///    
    ///    <list type="number">
    ///       <item>
    ///          <description>Axis items will be ordered in the order that they are added.</description>
    ///       </item>
    ///       <item>
    ///          <description>Task items will be ordered in the order that they are added.</description>
    ///       </item>
    ///       <item>
    ///          <description>Machine status items will be ordered in the order that they are added.</description>
    ///       </item>
    ///    </list>
    /// </remarks>
    public sealed class StatusItemConfiguration
    {
        /// <summary>
        /// The value used for the argument of a status item if no argument is specified.
        /// </summary>
        public static int DefaultStatusItemArgument => 0;

        /// <summary>
        /// Gets the number of status items configured.
        /// </summary>
        public int Count { get { return Axis.Count + Task.Count + System.Count + IndustrialEthernet.Count; } }

        /// <summary>
        /// Gets the set of axis status items that will be returned. These axes are returned separately from <see cref="Task" />s and <see cref="System" /> status items.
        /// </summary>
        public AxisStatusItemConfigurationCollection Axis { get; } = new AxisStatusItemConfigurationCollection();

        /// <summary>
        /// Gets the set of task status items that will be returned.
        /// </summary>
        public TaskStatusItemConfigurationCollection Task { get; } = new TaskStatusItemConfigurationCollection();

        /// <summary>
        /// Gets the set of machine status items that will be returned.
        /// </summary>
        public SystemStatusItemConfigurationCollection System { get; } = new SystemStatusItemConfigurationCollection();

        /// <summary>
        /// Gets the set of Industrial Ethernet mappings that will be returned.
        /// </summary>
        public IndustrialEthernetStatusItemConfigurationCollection IndustrialEthernet { get; } = new IndustrialEthernetStatusItemConfigurationCollection();

        /// <summary>
        /// Copies the axis, task, and system status item configurations from another status item configuration and adds them to
        /// this configuration.
        /// </summary>
        /// <param name="otherStatusItemConfiguration">The other status item configuration containing the settings to copy from.</param>
        public void AddFrom(StatusItemConfiguration otherStatusItemConfiguration)
        {
            if(otherStatusItemConfiguration == null)
            {
                throw new ArgumentNullException("otherStatusItemConfiguration");
            }

            Debug.Assert(Axis != null);
            Debug.Assert(Task != null);
            Debug.Assert(System != null);
            Debug.Assert(IndustrialEthernet != null);

            Axis.AddFrom(otherStatusItemConfiguration.Axis);
            Task.AddFrom(otherStatusItemConfiguration.Task);
            System.AddFrom(otherStatusItemConfiguration.System);
            IndustrialEthernet.AddFrom(otherStatusItemConfiguration.IndustrialEthernet);
        }

        /// <summary>
        /// Clears the axis, task, and system status item configurations for this configuration.
        /// </summary>
        public void Clear()
        {
            Axis.Clear();
            Task.Clear();
            System.Clear();
            IndustrialEthernet.Clear();
        }
    }

    /// <summary>
    /// Struct to hold a set of axis status items that should be captured.
    /// </summary>
    public sealed class AxisStatusItemConfigurationCollection
    {
        /// <summary>
        /// A set, so adding the same item, axis and argument twice keeps one entry. Equality relies
        /// on AxisInput's own equality, so an axis given by index and the same axis given by name
        /// are separate entries.
        /// </summary>
        internal HashSet<Tuple<AxisStatusItem, AxisInput, int>> ConfiguredStatusItems { get; } = new HashSet<Tuple<AxisStatusItem, AxisInput, int>>();

        internal AxisStatusItemConfigurationCollection() { }

        /// <summary>
        /// Gets the number of axis status items configured.
        /// </summary>
        public int Count { get { return ConfiguredStatusItems.Count; } }

        /// <summary>
        /// Copies the axis status item configurations from another axis status item configuration and adds them to this configuration.
        /// </summary>
        /// <param name="otherAxisStatusItemConfiguration">The other axis status item configuration containing the settings to copy from.</param>
        public void AddFrom(AxisStatusItemConfigurationCollection otherAxisStatusItemConfiguration)
        {
            if(otherAxisStatusItemConfiguration == null)
            {
                throw new ArgumentNullException("otherAxisStatusItemConfiguration");
            }

            // A merge, not a replace. Entries already here stay, and duplicates collapse.
            ConfiguredStatusItems.UnionWith(otherAxisStatusItemConfiguration.ConfiguredStatusItems);
        }

        /// <summary>
        /// Adds a new axis status item by index.
        /// </summary>
        /// <param name="axisStatusItem">The status item enum.</param>
        /// <param name="axisIndex">The index of the axis.</param>
        public void Add(AxisStatusItem axisStatusItem, int axisIndex)
        {
            Add(axisStatusItem, axisIndex, StatusItemConfiguration.DefaultStatusItemArgument);
        }

        /// <summary>
        /// Adds a new axis status item by index.
        /// </summary>
        /// <param name="axisStatusItem">The status item enum.</param>
        /// <param name="axisIndex">The index of the axis.</param>
        /// <param name="argument">The argument for the status item.</param>
        public void Add(AxisStatusItem axisStatusItem, int axisIndex, int argument)
        {
            // No range check is done here. An unknown index only fails when ToAxisIndex resolves
            // it during the request.
            ConfiguredStatusItems.Add(Tuple.Create(axisStatusItem, AxisInput.FromAxisIndex(axisIndex), argument));
        }

        /// <summary>
        /// Adds a new axis status item by name.
        /// </summary>
        /// <param name="axisStatusItem">The status item enum.</param>
        /// <param name="axisName">The name of the axis.</param>
        public void Add(AxisStatusItem axisStatusItem, string axisName)
        {
            if (string.IsNullOrEmpty(axisName))
            {
                // An empty name is reported as ArgumentNullException as well.
                throw new ArgumentNullException("axisName");
            }
            Add(axisStatusItem, axisName, StatusItemConfiguration.DefaultStatusItemArgument);
        }

        /// <summary>
        /// Adds a new axis status item by name.
        /// </summary>
        /// <param name="axisStatusItem">The status item enum.</param>
        /// <param name="axisName">The name of the axis.</param>
        /// <param name="argument">The argument for the status item.</param>
        public void Add(AxisStatusItem axisStatusItem, string axisName, int argument)
        {
            if (string.IsNullOrEmpty(axisName))
            {
                throw new ArgumentNullException("axisName");
            }
            ConfiguredStatusItems.Add(Tuple.Create(axisStatusItem, AxisInput.FromAxisName(axisName), argument));
        }

        /// <summary>
        /// Removes the axis status item by index.
        /// </summary>
        /// <param name="axisStatusItem">The status item enum.</param>
        /// <param name="axisIndex">The index of the axis.</param>
        public bool Remove(AxisStatusItem axisStatusItem, int axisIndex)
        {
            return Remove(axisStatusItem, axisIndex, StatusItemConfiguration.DefaultStatusItemArgument);
        }

        /// <summary>
        /// Removes the axis status item by index.
        /// </summary>
        /// <param name="axisStatusItem">The status item enum.</param>
        /// <param name="axisIndex">The index of the axis.</param>
        /// <param name="argument">The argument for the status item.</param>
        public bool Remove(AxisStatusItem axisStatusItem, int axisIndex, int argument)
        {
            // Returns false when no exact match exists. The argument must match the one used when
            // the item was added.
            return ConfiguredStatusItems.Remove(Tuple.Create(axisStatusItem, AxisInput.FromAxisIndex(axisIndex), argument));
        }

        /// <summary>
        /// Removes the axis status item by name.
        /// </summary>
        /// <param name="axisStatusItem">The status item enum.</param>
        /// <param name="axisName">The name of the axis.</param>
        public bool Remove(AxisStatusItem axisStatusItem, string axisName)
        {
            if (string.IsNullOrEmpty(axisName))
            {
                throw new ArgumentNullException("axisName");
            }

            return Remove(axisStatusItem, axisName, StatusItemConfiguration.DefaultStatusItemArgument);
        }

        /// <summary>
        /// Removes the axis status item by name.
        /// </summary>
        /// <param name="axisStatusItem">The status item enum.</param>
        /// <param name="axisName">The name of the axis.</param>
        /// <param name="argument">The argument for the status item.</param>
        public bool Remove(AxisStatusItem axisStatusItem, string axisName, int argument)
        {
            if (string.IsNullOrEmpty(axisName))
            {
                throw new ArgumentNullException("axisName");
            }

            return ConfiguredStatusItems.Remove(Tuple.Create(axisStatusItem, AxisInput.FromAxisName(axisName), argument));
        }

        /// <summary>
        /// Clears the axis status item configurations for this configuration.
        /// </summary>
        public void Clear()
        {
            ConfiguredStatusItems.Clear();
        }
    }

    /// <summary>
    /// Struct to hold a set of task status items that should be captured.
    /// </summary>
    public sealed class TaskStatusItemConfigurationCollection
    {
        /// <summary>
        /// Same set semantics as the axis collection: duplicates collapse, and an index entry and a
        /// name entry for one task stay distinct.
        /// </summary>
        internal HashSet<Tuple<TaskStatusItem, TaskInput, int>> ConfiguredStatusItems { get; } = new HashSet<Tuple<TaskStatusItem, TaskInput, int>>();

        internal TaskStatusItemConfigurationCollection() { }

        /// <summary>
        /// Gets the number of task status items configured.
        /// </summary>
        public int Count { get { return ConfiguredStatusItems.Count; } }

        /// <summary>
        /// Copies the task status item configurations from another task status item configuration and adds them to this configuration.
        /// </summary>
        /// <param name="otherTaskStatusItemConfiguration">The other task status item configuration containing the settings to copy from.</param>
        public void AddFrom(TaskStatusItemConfigurationCollection otherTaskStatusItemConfiguration)
        {
            if(otherTaskStatusItemConfiguration == null)
            {
                throw new ArgumentNullException("otherTaskStatusItemConfiguration");
            }

            // A merge with the existing entries; duplicates collapse.
            ConfiguredStatusItems.UnionWith(otherTaskStatusItemConfiguration.ConfiguredStatusItems);
        }

        /// <summary>
        /// Adds a new task status item by index.
        /// </summary>
        /// <param name="taskStatusItem">The status item enum.</param>
        /// <param name="taskIndex">The index of the task.</param>
        public void Add(TaskStatusItem taskStatusItem, int taskIndex)
        {
            Add(taskStatusItem, taskIndex, StatusItemConfiguration.DefaultStatusItemArgument);
        }

        /// <summary>
        /// Adds a new task status item by index.
        /// </summary>
        /// <param name="taskStatusItem">The status item enum.</param>
        /// <param name="taskIndex">The index of the task.</param>
        /// <param name="argument">The argument for the status item.</param>
        public void Add(TaskStatusItem taskStatusItem, int taskIndex, int argument)
        {
            // The index is not validated until the request is built.
            ConfiguredStatusItems.Add(Tuple.Create(taskStatusItem, TaskInput.FromTaskIndex(taskIndex), argument));
        }

        /// <summary>
        /// Adds a new task status item by name.
        /// </summary>
        /// <param name="taskStatusItem">The status item enum.</param>
        /// <param name="taskName">The name of the task.</param>
        public void Add(TaskStatusItem taskStatusItem, string taskName)
        {
            if (string.IsNullOrEmpty(taskName))
            {
                throw new ArgumentNullException("taskName");
            }

            Add(taskStatusItem, taskName, StatusItemConfiguration.DefaultStatusItemArgument);
        }

        /// <summary>
        /// Adds a new task status item by name.
        /// </summary>
        /// <param name="taskStatusItem">The status item enum.</param>
        /// <param name="taskName">The name of the task.</param>
        /// <param name="argument">The argument for the status item.</param>
        public void Add(TaskStatusItem taskStatusItem, string taskName, int argument)
        {
            if (string.IsNullOrEmpty(taskName))
            {
                throw new ArgumentNullException("taskName");
            }

            ConfiguredStatusItems.Add(Tuple.Create(taskStatusItem, TaskInput.FromTaskName(taskName), argument));
        }

        /// <summary>
        /// Removes the task status item by index.
        /// </summary>
        /// <param name="taskStatusItem">The status item enum.</param>
        /// <param name="taskIndex">The index of the task.</param>
        public bool Remove(TaskStatusItem taskStatusItem, int taskIndex)
        {
            return Remove(taskStatusItem, taskIndex, StatusItemConfiguration.DefaultStatusItemArgument);
        }

        /// <summary>
        /// Removes the task status item by index.
        /// </summary>
        /// <param name="taskStatusItem">The status item enum.</param>
        /// <param name="taskIndex">The index of the task.</param>
        /// <param name="argument">The argument for the status item.</param>
        public bool Remove(TaskStatusItem taskStatusItem, int taskIndex, int argument)
        {
            // Returns false unless the item, task and argument all match exactly.
            return ConfiguredStatusItems.Remove(Tuple.Create(taskStatusItem, TaskInput.FromTaskIndex(taskIndex), argument));
        }

        /// <summary>
        /// Removes the task status item by name.
        /// </summary>
        /// <param name="taskStatusItem">The status item enum.</param>
        /// <param name="taskName">The name of the task.</param>
        public bool Remove(TaskStatusItem taskStatusItem, string taskName)
        {
            if (string.IsNullOrEmpty(taskName))
            {
                throw new ArgumentNullException("taskName");
            }

            return Remove(taskStatusItem, taskName, StatusItemConfiguration.DefaultStatusItemArgument);
        }

        /// <summary>
        /// Removes the task status item by name.
        /// </summary>
        /// <param name="taskStatusItem">The status item enum.</param>
        /// <param name="taskName">The name of the task.</param>
        /// <param name="argument">The argument for the status item.</param>
        public bool Remove(TaskStatusItem taskStatusItem, string taskName, int argument)
        {
            if (string.IsNullOrEmpty(taskName))
            {
                throw new ArgumentNullException("taskName");
            }

            return ConfiguredStatusItems.Remove(Tuple.Create(taskStatusItem, TaskInput.FromTaskName(taskName), argument));
        }

        /// <summary>
        /// Clears the task status item configurations for this configuration.
        /// </summary>
        public void Clear()
        {
            ConfiguredStatusItems.Clear();
        }
    }

    /// <summary>
    /// Struct to hold a set of system status items that should be captured.
    /// </summary>
    public sealed class SystemStatusItemConfigurationCollection
    {
        /// <summary>
        /// Keyed by item and argument only. The same item with different arguments is kept as
        /// separate entries.
        /// </summary>
        internal HashSet<Tuple<SystemStatusItem, int>> ConfiguredStatusItems { get; } = new HashSet<Tuple<SystemStatusItem, int>>();

        internal SystemStatusItemConfigurationCollection() { }

        /// <summary>
        /// Gets the number of system status items configured.
        /// </summary>
        public int Count { get { return ConfiguredStatusItems.Count; } }

        /// <summary>
        /// Copies the system status item configurations from another task status item configuration and adds them to this configuration.
        /// </summary>
        /// <param name="otherStatusItemSystemConfiguration">The other system status item configuration containing the settings to copy from.</param>
        public void AddFrom(SystemStatusItemConfigurationCollection otherStatusItemSystemConfiguration)
        {
            if(otherStatusItemSystemConfiguration == null)
            {
                throw new ArgumentNullException("otherStatusItemSystemConfiguration");
            }

            // A merge with the existing entries; duplicates collapse.
            ConfiguredStatusItems.UnionWith(otherStatusItemSystemConfiguration.ConfiguredStatusItems);
        }

        /// <summary>
        /// Adds a new system status item.
        /// </summary>
        /// <param name="systemStatusItem">The status item enum.</param>
        public void Add(SystemStatusItem systemStatusItem)
        {
            Add(systemStatusItem, StatusItemConfiguration.DefaultStatusItemArgument);
        }

        /// <summary>
        /// Adds a new system status item.
        /// </summary>
        /// <param name="systemStatusItem">The status item enum.</param>
        /// <param name="argument">The argument for the status item.</param>
        public void Add(SystemStatusItem systemStatusItem, int argument)
        {
            ConfiguredStatusItems.Add(Tuple.Create(systemStatusItem, argument));
        }

        /// <summary>
        /// Removes the system status item.
        /// </summary>
        /// <param name="systemStatusItem">The status item enum.</param>
        public bool Remove(SystemStatusItem systemStatusItem)
        {
            return Remove(systemStatusItem, StatusItemConfiguration.DefaultStatusItemArgument);
        }

        /// <summary>
        /// Removes the system status item.
        /// </summary>
        /// <param name="systemStatusItem">The status item enum.</param>
        /// <param name="argument">The argument for the status item.</param>
        public bool Remove(SystemStatusItem systemStatusItem, int argument)
        {
            return ConfiguredStatusItems.Remove(Tuple.Create(systemStatusItem, argument));
        }

        /// <summary>
        /// Clears the system status item configurations for this configuration.
        /// </summary>
        public void Clear()
        {
            ConfiguredStatusItems.Clear();
        }
    }
}
