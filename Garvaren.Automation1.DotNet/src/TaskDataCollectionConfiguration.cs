using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class represents the configuration for collecting data on a specific task.
    /// </summary>
    public sealed class TaskDataCollectionConfiguration
    {
        /// <summary>
        /// A list of tuples that contains the task data collection information. The tuple is in the form of 
        /// (taskSignal, taskInput, argument).
        /// </summary>
        internal HashSet<Tuple<TaskDataSignal, TaskInput, int>> Configuration { get; } = new HashSet<Tuple<TaskDataSignal, TaskInput, int>>();

        /// <summary>
        /// Only code inside this library can create an instance, so every configuration a caller
        /// holds is built and handed out by the library.
        /// </summary>
        internal TaskDataCollectionConfiguration() { }

        /// <summary>
        /// Returns the count of the task signals.
        /// </summary>
        public int Count => Configuration.Count;

        /// <summary>
        /// Appends all the signals of the specified configuration to the end of the current instance.
        /// </summary>
        /// <param name="otherTaskDataCollectionConfiguration">Configuration containing signals to append the current instance.</param>
        public void AddFrom(TaskDataCollectionConfiguration otherTaskDataCollectionConfiguration)
        {
            if (otherTaskDataCollectionConfiguration == null)
            {
                throw new ArgumentNullException(nameof(otherTaskDataCollectionConfiguration));
            }
            // UnionWith skips tuples already present, so merging a configuration that shares
            // signals leaves Count lower than the sum of both counts; merging an instance into
            // itself changes nothing.
            Configuration.UnionWith(otherTaskDataCollectionConfiguration.Configuration);
        }

        /// <summary>
        /// Appends a data collection signal to the end of the current task configuration.
        /// </summary>
        /// <param name="taskDataSignal">The task data signal to configure.</param>
        /// <param name="taskIndex">The task index associated with the data signal.</param>
        public void Add(TaskDataSignal taskDataSignal, int taskIndex)
        {
            // Passes the shared default argument, so a later Remove or results lookup without an
            // argument finds this same entry.
            Add(taskDataSignal, taskIndex, DataCollectionConfiguration.DefaultDataSignalArgument);
        }

        /// <summary>
        /// Appends a data collection signal to the end of the current task configuration.
        /// </summary>
        /// <param name="taskDataSignal">The task data signal to configure.</param>
        /// <param name="taskIndex">The task index associated with the data signal.</param>
        /// <param name="argument">Additional arguments required for the specified data signal.
        /// This is typically used for parameter data signals.</param>
        public void Add(TaskDataSignal taskDataSignal, int taskIndex, int argument)
        {
            // The set compares tuples by value, so adding the same signal, task and argument a
            // second time is ignored and Count stays the same.
            Configuration.Add(Tuple.Create(taskDataSignal, TaskInput.FromTaskIndex(taskIndex), argument));
        }

        /// <summary>
        /// Appends a data collection signal to the end of the current task configuration.
        /// </summary>
        /// <param name="taskDataSignal">The task data signal to configure.</param>
        /// <param name="taskName">The task name associated with the data signal.</param>
        public void Add(TaskDataSignal taskDataSignal, string taskName)
        {
            // Empty names are rejected along with null, but both cases throw
            // ArgumentNullException.
            if (string.IsNullOrEmpty(taskName))
            {
                throw new ArgumentNullException(nameof(taskName));
            }

            Add(taskDataSignal, taskName, DataCollectionConfiguration.DefaultDataSignalArgument);
        }

        /// <summary>
        /// Appends a data collection signal to the end of the current task configuration.
        /// </summary>
        /// <param name="taskDataSignal">The task data signal to configure.</param>
        /// <param name="taskName">The task name associated with the data signal.</param>
        /// <param name="argument">Additional arguments required for the specified data signal.
        /// This is typically used for parameter data signals.</param>
        public void Add(TaskDataSignal taskDataSignal, string taskName, int argument)
        {
            if (string.IsNullOrEmpty(taskName))
            {
                throw new ArgumentNullException(nameof(taskName));
            }

            // A task given by name and the same task given by index produce different TaskInput
            // values here, so they may be stored as two separate entries.
            Configuration.Add(Tuple.Create(taskDataSignal, TaskInput.FromTaskName(taskName), argument));
        }

        /// <summary>
        /// Removes the two-element signal from the task configuration.
        /// </summary>
        /// <param name="taskDataSignal">The task data signal to configure.</param>
        /// <param name="taskIndex">The task index associated with the data signal.</param>
        /// <returns>Returns true if the element is successfully found and removed; otherwise, false.</returns>
        public bool Remove(TaskDataSignal taskDataSignal, int taskIndex)
        {
            // Matches only entries added with the default argument; an entry added with an
            // explicit argument stays in the set.
            return Remove(taskDataSignal, taskIndex, DataCollectionConfiguration.DefaultDataSignalArgument);
        }

        /// <summary>
        /// Removes the three-element signal from the task configuration.
        /// </summary>
        /// <param name="taskDataSignal">The task data signal to configure.</param>
        /// <param name="taskIndex">The task index associated with the data signal.</param>
        /// <param name="argument">Additional arguments required for the specified data signal.
        /// This is typically used for parameter data signals.</param>
        /// <returns>Returns true if the element is successfully found and removed; otherwise, false.</returns>
        public bool Remove(TaskDataSignal taskDataSignal, int taskIndex, int argument)
        {
            // Removal needs an exact match on all three parts, so the argument must be the one
            // used in Add.
            return Configuration.Remove(Tuple.Create(taskDataSignal, TaskInput.FromTaskIndex(taskIndex), argument));
        }

        /// <summary>
        /// Removes the two-element signal from the task configuration.
        /// </summary>
        /// <param name="taskDataSignal">The task data signal to configure.</param>
        /// <param name="taskName">The task name associated with the data signal.</param>
        /// <returns>Returns true if the element is successfully found and removed; otherwise, false.</returns>
        public bool Remove(TaskDataSignal taskDataSignal, string taskName)
        {
            if (string.IsNullOrEmpty(taskName))
            {
                throw new ArgumentNullException(nameof(taskName));
            }

            return Remove(taskDataSignal, taskName, DataCollectionConfiguration.DefaultDataSignalArgument);
        }

        /// <summary>
        /// Removes the three-element signal from the task configuration.
        /// </summary>
        /// <param name="taskDataSignal">The task data signal to configure.</param>
        /// <param name="taskName">The task name associated with the data signal.</param>
        /// <param name="argument">Additional arguments required for the specified data signal.
        /// This is typically used for parameter data signals.</param>
        /// <returns>Returns true if the element is successfully found and removed; otherwise, false.</returns>
        public bool Remove(TaskDataSignal taskDataSignal, string taskName, int argument)
        {
            if (string.IsNullOrEmpty(taskName))
            {
                throw new ArgumentNullException(nameof(taskName));
            }

            // A name-based entry is removed only by the name-based overloads; passing the
            // equivalent index may not match it.
            return Configuration.Remove(Tuple.Create(taskDataSignal, TaskInput.FromTaskName(taskName), argument));
        }

        /// <summary>
        /// Removes all elements from the data collection configuration.
        /// </summary>
        public void Clear()
        {
            // Clears only this configuration; sets that were merged into it earlier through
            // AddFrom keep their own entries.
            Configuration.Clear();
        }
    }
}
