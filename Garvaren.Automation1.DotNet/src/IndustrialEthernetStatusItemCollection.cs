/*
 * Records which industrial Ethernet mappings should be read as status items, and holds the typed
 * results of a status read grouped by axis, task, system and industrial Ethernet. The
 * configuration collection keys each mapping by its name and an array index. The one-argument
 * overloads use -1 as that index, and a leading "$" is dropped so both spellings reach the same
 * key. Each result collection is built once from a sequence of results into a dictionary and is
 * only read afterwards, with lookups returning null on a miss. StatusItemResults bundles the four
 * collections with the controller units and can flatten them into one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A set of (mapping name, array index) pairs to request. It can only be created inside the
    /// assembly, and callers then fill it through Add, Remove, AddFrom and Clear.
    /// </summary>
    public sealed class IndustrialEthernetStatusItemConfigurationCollection
    {
        /// <summary>
        /// The HashSet compares Tuple keys by value, so adding the same name and index twice keeps
        /// a single entry and Count stays unchanged.
        /// </summary>
        internal HashSet<Tuple<string, int>> ConfiguredIndustrialEthernetMappings { get; } = new HashSet<Tuple<string, int>>();

        internal IndustrialEthernetStatusItemConfigurationCollection() { }

        public int Count => ConfiguredIndustrialEthernetMappings.Count;

        /// <summary>
        /// Merges another configuration into this one. Pairs that are already present are not
        /// duplicated, and the other collection is left as it was. A null argument throws before
        /// anything changes.
        /// </summary>
        public void AddFrom(IndustrialEthernetStatusItemConfigurationCollection otherIndustrialEthernetStatusItemConfiguration)
        {
            if(otherIndustrialEthernetStatusItemConfiguration == null)
            {
                throw new ArgumentNullException(nameof(otherIndustrialEthernetStatusItemConfiguration));
            }

            // Both sets hold names that have already had their "$" removed, so the union needs no
            // further normalising.
            ConfiguredIndustrialEthernetMappings.UnionWith(otherIndustrialEthernetStatusItemConfiguration.ConfiguredIndustrialEthernetMappings);
        }
    
        /// <summary>
        /// Adds a mapping addressed by name only, stored with index -1. For example, Add("Speed")
        /// stores ("Speed", -1), which is a different entry from Add("Speed", 0).
        /// </summary>
        public void Add(string industrialEthernetMappingName)
        {
            Add(industrialEthernetMappingName, -1);
        }

        /// <summary>
        /// Adds one element of a mapping array. The name is normalised before it becomes part of
        /// the key, so Add("$Speed", 3) and Add("Speed", 3) create the same single entry.
        /// </summary>
        public void Add(string industrialEthernetMappingArrayName, int industrialEthernetMappingArrayIndex)
        {
            // Only one leading "$" is removed. "$$X" is stored as "$X".
            if (industrialEthernetMappingArrayName.StartsWith("$"))
            {
                industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.Substring(1);
            }

            // Tuple.Create builds a new key, and the set compares it by value, so there is no
            // shared reference between callers and the stored entry.
            ConfiguredIndustrialEthernetMappings.Add(Tuple.Create(industrialEthernetMappingArrayName, industrialEthernetMappingArrayIndex));
        }

        /// <summary>
        /// Removes a name-only mapping, which means the entry with index -1. It returns false when
        /// that pair was never added, even if array elements with the same name exist.
        /// </summary>
        public bool Remove(string industrialEthernetMappingName)
        {
            return Remove(industrialEthernetMappingName, -1);
        }

        /// <summary>
        /// Applies the same "$" stripping as Add, so an entry added as "$Speed" can be removed as
        /// "Speed" and the reverse also works.
        /// </summary>
        public bool Remove(string industrialEthernetMappingArrayName, int industrialEthernetMappingArrayIndex)
        {
            if (industrialEthernetMappingArrayName.StartsWith("$"))
            {
                industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.Substring(1);
            }

            // HashSet.Remove returns false rather than throwing when the key is absent.
            return ConfiguredIndustrialEthernetMappings.Remove(Tuple.Create(industrialEthernetMappingArrayName, industrialEthernetMappingArrayIndex));
        }

        public void Clear()
        {
            ConfiguredIndustrialEthernetMappings.Clear();
        }
    }

    /// <summary>
    /// The common base of every result. It holds the numeric value that was read and the argument
    /// that was requested with it. Subclasses supply the name that identifies which item the value
    /// belongs to.
    /// </summary>
    public abstract class StatusItemResult
    {
        internal StatusItemResult(int argument, double value)
        {
            this.Argument = argument;
            this.Value = value;
        }

        /// <summary>
        /// Subclasses return their enum's ToString() for axis, task and system results, and the
        /// mapping name for industrial Ethernet results.
        /// </summary>
        abstract public string StatusItemName { get; }

        public double Value { get; }
        public int Argument { get; }
    }

    /// <summary>
    /// One value for an axis status item. It carries both the axis name and the axis index, so it
    /// can be found by either through AxisStatusItemResultCollection.
    /// </summary>
    public sealed class AxisStatusItemResult : StatusItemResult
    {
        internal AxisStatusItemResult(AxisStatusItem axisStatusItem, int argument, double value, string axisName, int axisIndex) : base(argument, value)
        {
            this.AxisName = axisName;
            this.AxisIndex = axisIndex;
            this.AxisStatusItem = axisStatusItem;
        }

        public string AxisName { get; }

        public int AxisIndex { get; }

        public AxisStatusItem AxisStatusItem { get; }

        /// <summary>
        /// Gives the enum member's name, not the axis name.
        /// </summary>
        public override string StatusItemName => this.AxisStatusItem.ToString();
    }

    /// <summary>
    /// One value for a task status item. It carries both the task name and the task index, so it
    /// can be looked up by either.
    /// </summary>
    public sealed class TaskStatusItemResult : StatusItemResult
    {
        internal TaskStatusItemResult(TaskStatusItem taskStatusItem, int argument, double value, string taskName, int taskIndex) : base(argument, value)
        {
            this.TaskName = taskName;
            this.TaskIndex = taskIndex;
            this.TaskStatusItem = taskStatusItem;
        }

        public string TaskName { get; }

        public int TaskIndex { get; }

        public TaskStatusItem TaskStatusItem { get; }

        public override string StatusItemName => this.TaskStatusItem.ToString();
    }

    /// <summary>
    /// One value for a controller-wide status item, identified only by the item and its argument.
    /// </summary>
    public sealed class SystemStatusItemResult : StatusItemResult
    {
        internal SystemStatusItemResult(SystemStatusItem systemStatusItem, int argument, double value) : base(argument, value)
        {
            this.SystemStatusItem = systemStatusItem;
        }

        public SystemStatusItem SystemStatusItem { get; }

        public override string StatusItemName => this.SystemStatusItem.ToString();
    }

    /// <summary>
    /// One value read for an industrial Ethernet mapping. The index is -1 for a name-only mapping,
    /// matching the one-argument overloads.
    /// </summary>
    public sealed class IndustrialEthernetStatusItemResult : StatusItemResult
    {
        internal IndustrialEthernetStatusItemResult(string mappingName, int index, int argument, double value) : base(argument, value)

        {
            this.IndustrialEthernetMappingName = mappingName;
            this.IndustrialEthernetMappingArrayIndex = index;
        }
        
        public string IndustrialEthernetMappingName { get; }

        public int IndustrialEthernetMappingArrayIndex { get; }

        /// <summary>
        /// Gives the mapping name as stored, without the array index.
        /// </summary>
        public override string StatusItemName => this.IndustrialEthernetMappingName;

    }

    /// <summary>
    /// Groups the four result collections from one read together with the units they were reported
    /// in.
    /// </summary>
    public sealed class StatusItemResults
    {
        internal StatusItemResults(AxisStatusItemResultCollection axisStatusItemResults, TaskStatusItemResultCollection taskStatusItemResults, SystemStatusItemResultCollection systemStatusItemResults, IndustrialEthernetStatusItemResultCollection industrialEthernetResults, ControllerUnits units)
        {
            this.Axis = axisStatusItemResults;
            this.Task = taskStatusItemResults;
            this.System = systemStatusItemResults;
            this.IndustrialEthernet = industrialEthernetResults;
            this.Units = units;
        }

        public AxisStatusItemResultCollection Axis { get; }
        public TaskStatusItemResultCollection Task { get; }
        public SystemStatusItemResultCollection System { get; }
        public IndustrialEthernetStatusItemResultCollection IndustrialEthernet { get; }
        public ControllerUnits Units { get; }

        /// <summary>
        /// Builds a new list on every access, in the order axis, task, system, then industrial
        /// Ethernet. Callers that loop over it more than once should keep the returned list rather
        /// than reading the property again.
        /// </summary>
        public IEnumerable<StatusItemResult> AllResults =>
            Axis
            .Concat<StatusItemResult>(Task)
            .Concat(System)
            .Concat(IndustrialEthernet.Cast<StatusItemResult>())
            .ToList();

        /// <summary>
        /// Adds up the four collection counts without building the list that AllResults creates.
        /// </summary>
        public int Count => Axis.Count + Task.Count + System.Count + IndustrialEthernet.Count;
    }

    /// <summary>
    /// Read-only axis results keyed by (item, axis index, argument). The AxisSet is kept so that
    /// axis names can be turned into indexes when a lookup is made.
    /// </summary>
    public sealed class AxisStatusItemResultCollection : IEnumerable<AxisStatusItemResult>
    {
        private readonly Dictionary<Tuple<AxisStatusItem, int, int>, AxisStatusItemResult> results;

        internal AxisStatusItemResultCollection(AxisSet axisSet, IEnumerable<AxisStatusItemResult> axisStatusItemResults)
        {
            this.AxisSet = axisSet;
            // ToDictionary throws ArgumentException if two results share the same item, axis index
            // and argument, so the input must hold each combination at most once.
            results = axisStatusItemResults.ToDictionary(result => Tuple.Create(result.AxisStatusItem, result.AxisIndex, result.Argument), result => result);
        }

        internal AxisSet AxisSet { get; }

        public int Count => results.Count;

        /// <summary>
        /// Looks up the result using StatusItemConfiguration.DefaultStatusItemArgument, which finds
        /// only results that were requested with that argument.
        /// </summary>
        public AxisStatusItemResult this[AxisStatusItem axisStatusItem, int axisIndex] => this[axisStatusItem, axisIndex, StatusItemConfiguration.DefaultStatusItemArgument];

        /// <summary>
        /// Every indexer overload ends up here. A missing key gives null instead of throwing, so
        /// callers must check the result before reading Value.
        /// </summary>
        public AxisStatusItemResult this[AxisStatusItem axisStatusItem, int axisIndex, int argument] => results.TryGetValue(Tuple.Create(axisStatusItem, axisIndex, argument), out AxisStatusItemResult result) ? result : null;

        /// <summary>
        /// Converts the name to an index through AxisSet and then performs the same
        /// default-argument lookup as the index overload.
        /// </summary>
        public AxisStatusItemResult this[AxisStatusItem axisStatusItem, string axisName] => this[axisStatusItem, AxisSet.GetAxisIndexFromAxisName(axisName), StatusItemConfiguration.DefaultStatusItemArgument];

        public AxisStatusItemResult this[AxisStatusItem axisStatusItem, string axisName, int argument] => this[axisStatusItem, AxisSet.GetAxisIndexFromAxisName(axisName), argument];

        public IEnumerator<AxisStatusItemResult> GetEnumerator() => this.results.Values.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Read-only task results keyed by (item, task index, argument). The TaskSet is kept so task
    /// names can be resolved to indexes.
    /// </summary>
    public sealed class TaskStatusItemResultCollection : IEnumerable<TaskStatusItemResult>
    {
        private readonly Dictionary<Tuple<TaskStatusItem, int, int>, TaskStatusItemResult> results;

        internal TaskStatusItemResultCollection(TaskSet taskSet, IEnumerable<TaskStatusItemResult> taskStatusItemResults)
        {
            this.TaskSet = taskSet;
            // Duplicate (item, task index, argument) keys make ToDictionary throw, in the same way
            // as for axes.
            results = taskStatusItemResults.ToDictionary(result => Tuple.Create(result.TaskStatusItem, result.TaskIndex, result.Argument), result => result);
        }

        internal TaskSet TaskSet { get; }

        public int Count => results.Count;

        public TaskStatusItemResult this[TaskStatusItem taskStatusItem, int taskIndex] => this[taskStatusItem, taskIndex, StatusItemConfiguration.DefaultStatusItemArgument];

        /// <summary>
        /// Every task lookup reaches this indexer. It returns null when there is no result for the
        /// key.
        /// </summary>
        public TaskStatusItemResult this[TaskStatusItem taskStatusItem, int taskIndex, int argument] => results.TryGetValue(Tuple.Create(taskStatusItem, taskIndex, argument), out TaskStatusItemResult result) ? result : null;

        public TaskStatusItemResult this[TaskStatusItem taskStatusItem, string taskName] => this[taskStatusItem, TaskSet.GetTaskIndexFromTaskName(taskName), StatusItemConfiguration.DefaultStatusItemArgument];

        public TaskStatusItemResult this[TaskStatusItem taskStatusItem, string taskName, int argument] => this[taskStatusItem, TaskSet.GetTaskIndexFromTaskName(taskName), argument];

        public IEnumerator<TaskStatusItemResult> GetEnumerator() => this.results.Values.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Read-only system results keyed by (item, argument). There is no index because these items
    /// belong to the whole controller.
    /// </summary>
    public sealed class SystemStatusItemResultCollection : IEnumerable<SystemStatusItemResult>
    {
        private readonly Dictionary<Tuple<SystemStatusItem, int>, SystemStatusItemResult> results;

        internal SystemStatusItemResultCollection(IEnumerable<SystemStatusItemResult> systemStatusItemResults)
        {
            // A duplicate (item, argument) pair in the input makes construction throw.
            results = systemStatusItemResults.ToDictionary(result => Tuple.Create(result.SystemStatusItem, result.Argument), result => result);
        }

        public int Count => results.Count;

        public SystemStatusItemResult this[SystemStatusItem systemStatusItem] => this[systemStatusItem, StatusItemConfiguration.DefaultStatusItemArgument];

        public SystemStatusItemResult this[SystemStatusItem systemStatusItem, int argument] => results.TryGetValue(Tuple.Create(systemStatusItem, argument), out SystemStatusItemResult result) ? result : null;

        public IEnumerator<SystemStatusItemResult> GetEnumerator() => this.results.Values.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Read-only industrial Ethernet results keyed by (mapping name, array index), the same pair
    /// that the configuration collection stores.
    /// </summary>
    public sealed class IndustrialEthernetStatusItemResultCollection : IEnumerable<IndustrialEthernetStatusItemResult>
    {
        private readonly Dictionary<Tuple<string, int>, IndustrialEthernetStatusItemResult> results;

        internal IndustrialEthernetStatusItemResultCollection(IEnumerable<IndustrialEthernetStatusItemResult> industrialEthernetMappingStatusItemResults)
        {
            // The names are used as they are stored on each result. Any "$" stripping happens only
            // on lookup.
            results = industrialEthernetMappingStatusItemResults.ToDictionary(result => Tuple.Create(result.IndustrialEthernetMappingName, result.IndustrialEthernetMappingArrayIndex), result => result);
        }

        public int Count => results.Count;

        /// <summary>
        /// Looks up a name-only mapping, using index -1 as the configuration's Add(name) does.
        /// </summary>
        public IndustrialEthernetStatusItemResult this[string industrialEthernetMappingName] => this[industrialEthernetMappingName, -1];

        public IndustrialEthernetStatusItemResult this[string industrialEthernetMappingArrayName, int industrialEthernetMappingArrayIndex]
        {
            get
            {
                // Removes one leading "$" so lookups match names that were normalised when they
                // were configured. For example, this["$Speed", 2] finds the key ("Speed", 2).
                if (industrialEthernetMappingArrayName.StartsWith("$"))
                {
                    industrialEthernetMappingArrayName = industrialEthernetMappingArrayName.Substring(1);
                }

                // Returns null when the mapping and index were not among the results.
                return results.TryGetValue(Tuple.Create(industrialEthernetMappingArrayName, industrialEthernetMappingArrayIndex), out IndustrialEthernetStatusItemResult result) ? result : null;
            }
        }

        /// <summary>
        /// Enumerates the stored results in the dictionary's value order. That order is not
        /// guaranteed to match the order of the input sequence.
        /// </summary>
        public IEnumerator<IndustrialEthernetStatusItemResult> GetEnumerator() => results.Values.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
