using System;
using System.Collections;
using System.Collections.Generic;
using Garvaren.A3200.Status.Custom;
using Garvaren.A3200.Units;

namespace Garvaren.A3200.DataCollection
{
	/// <summary>
	/// Identifies one signal to collect: the signal, the axis, task or variable it is read from, and
	/// an optional argument. Entries are equal when signal, index (or index name) and argument match.
	/// </summary>
	[Serializable]
	public class DataSignalEntry<TSignal, TIndexName, TIndex> : SignalEntry<TSignal, TIndexName, TIndex>
		where TIndex : IComparable
	{
		internal DataSignalEntry(TSignal signal, TIndexName name, TIndex index, int argument, TIndex minValue, TIndex maxValue)
			: base(signal, name, index, argument, minValue, maxValue)
		{
		}
	}

	/// <summary>
	/// An axis signal to collect.
	/// </summary>
	[Serializable]
	public class AxisDataSignalEntry : DataSignalEntry<AxisDataSignal, string, int>
	{
		public AxisDataSignalEntry(AxisDataSignal signal, int axisIndex) : this(signal, axisIndex, 0) { }
		public AxisDataSignalEntry(AxisDataSignal signal, string axisName) : this(signal, axisName, 0) { }
		public AxisDataSignalEntry(AxisDataSignal signal, int axisIndex, int argument) : base(signal, null, axisIndex, argument, 0, Global.MaxAxes - 1) { }
		public AxisDataSignalEntry(AxisDataSignal signal, string axisName, int argument) : base(signal, axisName, -1, argument, 0, Global.MaxAxes - 1) { }
	}

	/// <summary>
	/// An extended axis signal to collect.
	/// </summary>
	[Serializable]
	public class AxisExtendedDataSignalEntry : DataSignalEntry<AxisExtendedDataSignal, string, int>
	{
		public AxisExtendedDataSignalEntry(AxisExtendedDataSignal signal, int axisIndex) : this(signal, axisIndex, 0) { }
		public AxisExtendedDataSignalEntry(AxisExtendedDataSignal signal, string axisName) : this(signal, axisName, 0) { }
		public AxisExtendedDataSignalEntry(AxisExtendedDataSignal signal, int axisIndex, int argument) : base(signal, null, axisIndex, argument, 0, Global.MaxAxes - 1) { }
		public AxisExtendedDataSignalEntry(AxisExtendedDataSignal signal, string axisName, int argument) : base(signal, axisName, -1, argument, 0, Global.MaxAxes - 1) { }
	}

	/// <summary>
	/// A system signal to collect.
	/// </summary>
	[Serializable]
	public class SystemDataSignalEntry : DataSignalEntry<SystemDataSignal, int?, int>
	{
		public SystemDataSignalEntry(SystemDataSignal signal) : this(signal, 0) { }
		public SystemDataSignalEntry(SystemDataSignal signal, int argument) : base(signal, null, 0, argument, 0, 0) { }
	}

	/// <summary>
	/// A task signal to collect.
	/// </summary>
	[Serializable]
	public class TaskDataSignalEntry : DataSignalEntry<TaskDataSignal, TaskId?, int>
	{
		public TaskDataSignalEntry(TaskDataSignal signal, TaskId taskId) : this(signal, taskId, 0) { }
		public TaskDataSignalEntry(TaskDataSignal signal, int taskIndex) : this(signal, taskIndex, 0) { }
		public TaskDataSignalEntry(TaskDataSignal signal, TaskId taskId, int argument) : base(signal, InternalUtilities.ValidateTaskId(taskId), -1, argument, 0, Global.MaxUserTasks - 1) { }
		public TaskDataSignalEntry(TaskDataSignal signal, int taskIndex, int argument) : base(signal, null, taskIndex, argument, 0, Global.MaxUserTasks - 1) { }
	}

	/// <summary>
	/// A variable to collect.
	/// </summary>
	[Serializable]
	public class VariableDataSignalEntry : DataSignalEntry<string, TaskId?, int>
	{
		public VariableDataSignalEntry(string variableName) : this(variableName, TaskId.TLibrary) { }
		public VariableDataSignalEntry(string variableName, TaskId taskId) : base(variableName, InternalUtilities.ValidateTaskId(taskId), -1, 0, 0, Global.MaxUserTasks - 1) { }
		public VariableDataSignalEntry(string variableName, int taskIndex) : base(variableName, null, taskIndex, 0, 0, Global.MaxUserTasks - 1) { }
	}

	/// <summary>
	/// The axis signals to collect.
	/// </summary>
	[Serializable]
	public class AxisDataSignalEntryCollection : SignalEntryCollection<AxisDataSignalEntry>
	{
		internal AxisDataSignalEntryCollection() { }
		public void Add(AxisDataSignal signal, int axisIndex, int argument) { this.Add(new AxisDataSignalEntry(signal, axisIndex, argument)); }
	}

	/// <summary>
	/// The extended axis signals to collect.
	/// </summary>
	[Serializable]
	public class AxisExtendedDataSignalEntryCollection : SignalEntryCollection<AxisExtendedDataSignalEntry>
	{
		internal AxisExtendedDataSignalEntryCollection() { }
		public void Add(AxisExtendedDataSignal signal, int axisIndex, int argument) { this.Add(new AxisExtendedDataSignalEntry(signal, axisIndex, argument)); }
	}

	/// <summary>
	/// The system signals to collect.
	/// </summary>
	[Serializable]
	public class SystemDataSignalEntryCollection : SignalEntryCollection<SystemDataSignalEntry>
	{
		internal SystemDataSignalEntryCollection() { }
		public void Add(SystemDataSignal signal, int argument) { this.Add(new SystemDataSignalEntry(signal, argument)); }
	}

	/// <summary>
	/// The task signals to collect.
	/// </summary>
	[Serializable]
	public class TaskDataSignalEntryCollection : SignalEntryCollection<TaskDataSignalEntry>
	{
		internal TaskDataSignalEntryCollection() { }
		public void Add(TaskDataSignal signal, TaskId taskId, int argument) { this.Add(new TaskDataSignalEntry(signal, taskId, argument)); }
	}

	/// <summary>
	/// The variables to collect.
	/// </summary>
	[Serializable]
	public class VariableDataSignalEntryCollection : SignalEntryCollection<VariableDataSignalEntry>
	{
		internal VariableDataSignalEntryCollection() { }
		public void Add(string variableName, TaskId taskId) { this.Add(new VariableDataSignalEntry(variableName, taskId)); }
		public void CopyTo(VariableDataSignalEntry[] array, int index) { this.entries.CopyTo(array, index); }
	}

	/// <summary>
	/// Collects samples at a fixed period.
	/// </summary>
	public class SampleTriggerTimeConfiguration
	{
		private readonly double period;
		private readonly TimeUnit units;

		public SampleTriggerTimeConfiguration(double period, TimeUnit units)
		{
			this.period = period;
			this.units = units;
		}

		/// <summary>
		/// Gets the period between samples, in milliseconds.
		/// </summary>
		internal double Milliseconds { get { return this.period * UnitUtilities.GetTimeScale(this.units) * 1000; } }
	}

	/// <summary>
	/// Collects a sample whenever a signal changes as the trigger says.
	/// </summary>
	public class SampleTriggerChangeConfiguration
	{
		public SampleTriggerChangeConfiguration(Status.AxisStatusSignal signal, string axisName, int optional, DataCollectionSampleTrigger trigger)
			: this((int)signal, -1, optional, trigger)
		{
			this.AxisName = axisName;
		}

		public SampleTriggerChangeConfiguration(Status.SystemStatusSignal signal, int optional, DataCollectionSampleTrigger trigger)
			: this((int)signal, 0, optional, trigger)
		{
		}

		public SampleTriggerChangeConfiguration(Status.TaskStatusSignal signal, int task, int optional, DataCollectionSampleTrigger trigger)
			: this((int)signal, task, optional, trigger)
		{
		}

		public SampleTriggerChangeConfiguration(string variableName, int task, DataCollectionSampleTrigger trigger)
			: this(0, task, 0, trigger)
		{
			this.VariableName = variableName;
		}

		private SampleTriggerChangeConfiguration(int signal, int index, int optional, DataCollectionSampleTrigger trigger)
		{
			this.Signal = signal;
			this.Index = index;
			this.Optional = optional;
			this.Trigger = trigger;
		}

		public int Signal { get; private set; }
		public int Index { get; private set; }
		public int Optional { get; private set; }
		public DataCollectionSampleTrigger Trigger { get; private set; }
		public string AxisName { get; private set; }
		public string VariableName { get; private set; }
	}

	/// <summary>
	/// When samples are taken: at a fixed period, or when a signal changes. Setting one clears the
	/// other.
	/// </summary>
	public class SampleTriggerConfiguration
	{
		/// <summary>
		/// Period used when samples are taken on a change.
		/// </summary>
		private const double ChangeSamplingMilliseconds = 1.0;

		private SampleTriggerTimeConfiguration time = new SampleTriggerTimeConfiguration(1.0, TimeUnit.Milliseconds);
		private SampleTriggerChangeConfiguration change;

		public SampleTriggerTimeConfiguration Time
		{
			get { return this.time; }
			set { this.time = value; if (value != null) this.change = null; }
		}

		public SampleTriggerChangeConfiguration Change
		{
			get { return this.change; }
			set { this.change = value; if (value != null) this.time = null; }
		}

		internal double getMsec()
		{
			return this.time != null ? this.time.Milliseconds : ChangeSamplingMilliseconds;
		}
	}

	/// <summary>
	/// What to collect, how many points, and when to take samples.
	/// </summary>
	public class DataCollectionConfiguration
	{
		private readonly SystemDataSignalEntryCollection system = new SystemDataSignalEntryCollection();
		private readonly AxisDataSignalEntryCollection axis = new AxisDataSignalEntryCollection();
		private readonly AxisExtendedDataSignalEntryCollection axisExtended = new AxisExtendedDataSignalEntryCollection();
		private readonly TaskDataSignalEntryCollection task = new TaskDataSignalEntryCollection();
		private readonly VariableDataSignalEntryCollection variable = new VariableDataSignalEntryCollection();
		private readonly SampleTriggerConfiguration sampleTrigger = new SampleTriggerConfiguration();

		public SystemDataSignalEntryCollection System { get { return this.system; } }
		public AxisDataSignalEntryCollection Axis { get { return this.axis; } }
		public AxisExtendedDataSignalEntryCollection AxisExtended { get { return this.axisExtended; } }
		public TaskDataSignalEntryCollection Task { get { return this.task; } }
		public VariableDataSignalEntryCollection Variable { get { return this.variable; } }
		public SampleTriggerConfiguration SampleTrigger { get { return this.sampleTrigger; } }

		/// <summary>
		/// Gets or sets the number of points to collect.
		/// </summary>
		public int PointsToCollect { get; set; }

		/// <summary>
		/// Removes every signal.
		/// </summary>
		public void Clear()
		{
			this.system.Clear();
			this.axis.Clear();
			this.axisExtended.Clear();
			this.task.Clear();
			this.variable.Clear();
		}
	}

	/// <summary>
	/// The collected signals of one category, found by signal entry.
	/// </summary>
	public class CategoryDataResults<TSignal, TIndexName, TIndex, TEntry> : IEnumerable<TEntry>
		where TIndex : IComparable
		where TEntry : CollectedDataSignalEntry<TSignal, TIndexName, TIndex>
	{
		protected readonly List<TEntry> results = new List<TEntry>();

		internal CategoryDataResults(IEnumerable<TEntry> data)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}
			this.results.AddRange(data);
		}

		/// <summary>
		/// Gets the collected signal equal to the given entry, or null.
		/// </summary>
		public TEntry this[DataSignalEntry<TSignal, TIndexName, TIndex> entry]
		{
			get
			{
				if (entry == null)
				{
					throw new ArgumentNullException("entry");
				}
				return this.results.Find(collected => entry.Equals(collected));
			}
		}

		IEnumerator IEnumerable.GetEnumerator() { return this.results.GetEnumerator(); }

		public IEnumerator<TEntry> GetEnumerator() { return this.results.GetEnumerator(); }
	}

	/// <summary>
	/// The collected system signals.
	/// </summary>
	public class SystemDataResults : CategoryDataResults<SystemDataSignal, int?, int, CollectedSystemDataSignalEntry>
	{
		internal SystemDataResults(IEnumerable<CollectedSystemDataSignalEntry> data) : base(data) { }

		public CollectedSystemDataSignalEntry this[SystemDataSignal signal] { get { return this[new SystemDataSignalEntry(signal)]; } }

		public CollectedSystemDataSignalEntry this[SystemDataSignal signal, int argument] { get { return this[new SystemDataSignalEntry(signal, argument)]; } }
	}

	/// <summary>
	/// The points collected by one data collection run, in the given units.
	/// </summary>
	public class DataCollectionResults
	{
		private readonly Controller controller;

		internal DataCollectionResults(Controller controller, UnitInformation units, SystemDataResults system, AxisDataResults axis, AxisExtendedDataResults axisExtended, TaskDataResults task, VariableDataResults variable, int collectedPoints, double collectionPeriod)
		{
			this.controller = controller;
			this.Units = units;
			this.System = system;
			this.Axis = axis;
			this.AxisExtended = axisExtended;
			this.Task = task;
			this.Variable = variable;
			this.CollectedPoints = collectedPoints;
			this.CollectionPeriod = collectionPeriod;
		}

		public UnitInformation Units { get; private set; }
		public SystemDataResults System { get; private set; }
		public AxisDataResults Axis { get; private set; }
		public AxisExtendedDataResults AxisExtended { get; private set; }
		public TaskDataResults Task { get; private set; }
		public VariableDataResults Variable { get; private set; }

		/// <summary>
		/// Gets the number of points collected.
		/// </summary>
		public int CollectedPoints { get; private set; }

		/// <summary>
		/// Gets the period between points, in milliseconds.
		/// </summary>
		public double CollectionPeriod { get; private set; }

		/// <summary>
		/// Returns these results converted to the given units.
		/// </summary>
		public DataCollectionResults ConvertUnits(UnitInformation newUnits)
		{
			if (newUnits == null)
			{
				throw new ArgumentNullException("newUnits");
			}
			return Garvaren.A3200.Units.UnitUtilities.ConvertData(this.controller, newUnits, this);
		}
	}
}
