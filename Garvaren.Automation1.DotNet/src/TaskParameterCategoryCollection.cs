/*
 * Exposes one TaskParameterCategory per supported task as a read-only list, built once in the
 * constructor with the shared getter and setter delegates. Both indexers check the requested index
 * or name against the current task set from refreshableTaskSet before returning a prebuilt
 * category. Count and enumeration cover every supported slot without consulting the task set.
 */
using Garvaren.Automation1.Communication;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A subset of <see cref="DotNet.TaskParameters"/> that are the same for all tasks.
    /// </summary>
    public sealed class TaskParameterCategoryCollection : IReadOnlyList<TaskParameterCategory>
    {
        private readonly RefreshableLazy<TaskSet> refreshableTaskSet;
        private readonly IList<TaskParameterCategory> parametersPerTask;

        internal TaskParameterCategoryCollection(RefreshableLazy<TaskSet> refreshableTaskSet, int supportedTaskCount, Func<Parameter, object> getter, Action<Parameter, object> setter)
        {
            this.refreshableTaskSet = refreshableTaskSet;
            // Position i holds the category built with task index i; for example, a
            // supportedTaskCount of 3 gives categories 0 to 2. Both indexers depend on this
            // alignment.
            parametersPerTask = Enumerable.Range(0, supportedTaskCount).Select(taskIndex => new TaskParameterCategory(taskIndex, getter, setter)).ToList().AsReadOnly();
        }

        /// <inheritdoc />
        public int Count
        {
            // Count is fixed at supportedTaskCount from construction.
            get { return parametersPerTask.Count; }
        }

        /// <inheritdoc />
        public TaskParameterCategory this[int taskIndex]
        {
            get
            {
                // Validation against the task set happens before the list is indexed.
                refreshableTaskSet.Value.ValidateTaskIndex(taskIndex);
                return parametersPerTask[taskIndex];
            }
        }

        /// <inheritdoc />
        public TaskParameterCategory this[string taskName]
        {
            get
            {
                // The name is resolved to an index by the task set, then used directly as the list
                // position.
                int taskIndex = refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName);
                return parametersPerTask[taskIndex];
            }
        }

        /// <inheritdoc />
        public IEnumerator<TaskParameterCategory> GetEnumerator()
        {
            // Yields every supported slot, whether or not the task set has validated it.
            return parametersPerTask.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
