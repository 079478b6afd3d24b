namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Garvaren.Automation1.Communication;

    /// <summary>
    /// Represents a read-only collection of <see cref="ControllerTask"/> objects.
    /// </summary>
    /// <remarks>
    /// This type supports the .NET Framework infrastructure and is not intended to be used directly from your code.
    /// </remarks>
    public sealed class ControllerTaskCollection : IReadOnlyList<ControllerTask>
    {
        /// <summary>
        /// The refreshable task set.
        /// </summary>
        private readonly RefreshableLazy<TaskSet> refreshableTaskSet;

        /// <summary>
        /// The task collection.
        /// </summary>
        private readonly IReadOnlyList<ControllerTask> tasks;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerTaskCollection" /> class.
        /// </summary>
        /// <param name="requester">The requester pointed at the current Instance's controller.</param>
        /// <param name="compiler">The compiler belonging to the current Instance.</param>
        /// <param name="refreshableTaskSet">The refreshable task set.</param>
        /// <param name="supportedTaskCount">The number of concurrent tasks supported by the controller.</param>
        internal ControllerTaskCollection(Requester requester, ICompiler compiler, RefreshableLazy<TaskSet> refreshableTaskSet, int supportedTaskCount)
        {
            this.refreshableTaskSet = refreshableTaskSet;
            // One task object is built per supported index, so index i of the list is always the
            // task with index i, and the indexers below rely on that.
            this.tasks = Enumerable.Range(0, supportedTaskCount).Select((_, taskIndex) => new ControllerTask(taskIndex, requester, compiler, refreshableTaskSet)).ToList().AsReadOnly();
        }

        /// <summary>
        /// Gets the number of tasks in the current <see cref="ControllerTaskCollection" />.
        /// </summary>
        /// <value>The number of tasks in the current <see cref="ControllerTaskCollection" />.</value>
        public int Count => this.tasks.Count;

        /// <summary>
        /// Gets the <see cref="ControllerTask" /> at the specified index.
        /// </summary>
        /// <value>The <see cref="ControllerTask" /> at the specified index.</value>
        /// <param name="taskIndex">Zero-based index of the <see cref="ControllerTask" /> to get.</param>
        /// <returns>The task at the specified index.</returns>
        /// <exception cref="Garvaren.Automation1.Communication.Exceptions.FaultException{Communication.Errors.ArgumentException}">
        /// An error has been raised while attempting to set an invalid arguments.
        /// </exception>
        /// <remarks>
        /// For a list of error codes, see <see cref="Communication.Errors.ArgumentException" />.
        /// </remarks>
        public ControllerTask this[int taskIndex]
        {
            get
            {
                // Negative or out-of-range indices raise the controller's invalid-task error
                // instead of the list's own out-of-range exception.
                if (taskIndex < 0 || taskIndex >= this.Count)
                {
                    throw ExceptionResolver.ArgumentException_ArgumentChecking_InvalidTask();
                }

                return this.tasks[taskIndex];
            }
        }

        /// <summary>
        /// Gets the <see cref="ControllerTask" /> with the specified name.
        /// </summary>
        /// <value>The <see cref="ControllerTask"/> with the specified name.</value>
        /// <param name="taskName">The name of the task to get.</param>
        /// <returns>The task with the specified name.</returns>
        /// <exception cref="Garvaren.Automation1.Communication.Exceptions.FaultException{Communication.Errors.AxisDatabase}">
        /// An error has been raised while attempting to perform an AxisDatabase function.
        /// Please see the axis database documentation for information about controller unit initialization.
        /// </exception>
        /// <exception cref="Garvaren.Automation1.Communication.Exceptions.FaultException{Communication.Errors.ArgumentException}">
        /// An error has been raised while attempting to set an invalid arguments.
        /// </exception>
        /// <remarks>
        /// For a list of error codes, see <see cref="Communication.Errors.AxisDatabase" />
        /// or <see cref="Communication.Errors.ArgumentException" />.
        /// </remarks>
        public ControllerTask this[string taskName]
        {
            get
            {
                // Name resolution goes through the refreshable task set, so a renamed task is
                // found by its current name; an unknown name raises from that lookup.
                var taskIndex = this.refreshableTaskSet.Value.GetTaskIndexFromTaskName(taskName);
                // The index from the task set is used directly without a range check, so it must
                // stay within the supported task count used to build the list.
                return this.tasks[taskIndex];
            }
        }

        /// <summary>
        /// Returns an enumerator that iterates through the <see cref="ControllerTaskCollection" />.
        /// </summary>
        /// <returns>A <see cref="IEnumerator{ControllerTask}" /> for the <see cref="ControllerTaskCollection" />.</returns>
        public IEnumerator<ControllerTask> GetEnumerator()
        {
            // Enumeration runs in index order, the order the tasks were created in.
            return this.tasks.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the <see cref="ControllerTaskCollection" />.
        /// </summary>
        /// <returns>A <see cref="IEnumerator" /> for the <see cref="ControllerTaskCollection" />.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
