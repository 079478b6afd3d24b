using System;
using System.Diagnostics.CodeAnalysis;
using Garvaren.Automation1.Communication;
using JetBrains.Annotations;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Packed structure to hold information as a task index or a task name.
    /// </summary>
    [PublicAPI]
    [SuppressMessage("ReSharper", "ArrangeAccessorOwnerBody")]
    internal sealed class TaskInput : IEquatable<TaskInput>
    {
        private readonly string taskName;

        private readonly int? taskIndex;

        /// <summary>
        /// Exactly one of the two arguments is non-null.
        /// </summary>
        private TaskInput(string taskName, int? taskIndex)
        {
            this.taskName = taskName;
            this.taskIndex = taskIndex;
        }

        /// <summary>
        /// Create the <see cref="TaskInput"/> object from the given task name.
        /// </summary>
        /// <param name="taskName">The task name object.</param>
        /// <returns>The task input.</returns>
        [NotNull]
        internal static TaskInput FromTaskName([NotNull] string taskName)
        {
            // An empty name is also rejected with ArgumentNullException.
            if (string.IsNullOrEmpty(taskName))
            {
                throw new ArgumentNullException(nameof(taskName));
            }

            return new TaskInput(taskName: taskName, null);
        }

        /// <summary>
        /// Create the <see cref="TaskInput"/> object from the given task index.
        /// </summary>
        /// <param name="taskIndex">The task index object.</param>
        /// <returns>The task input.</returns>
        [NotNull]
        internal static TaskInput FromTaskIndex(int taskIndex)
        {
            // Only the theoretical limit is checked here; the index is checked against the actual
            // task set when it is converted.
            if (taskIndex < 0 || taskIndex >= Constants.MaxTheoreticalTaskCount)
            {
                throw ExceptionResolver.ArgumentException_ArgumentChecking_InvalidTask();
            }

            return new TaskInput(null, taskIndex);
        }

        /// <summary>
        /// Convert this instance of <see cref="TaskInput"/> to a task name from the given <see cref="TaskSet"/>.
        /// </summary>
        /// <param name="taskSet">The task set.</param>
        /// <returns>The associated task name if found.</returns>
        [NotNull]
        internal string ToTaskName([NotNull] TaskSet taskSet)
        {
            if (taskSet == null)
            {
                throw new ArgumentNullException(nameof(taskSet));
            }

            if (this.taskName != null)
            {
                // A stored name is still checked against the task set before it is returned.
                taskSet.ValidateTaskName(this.taskName);
                return this.taskName;
            }

            if (this.taskIndex != null)
            {
                return taskSet.GetTaskNameFromTaskIndex(this.taskIndex.GetValueOrDefault());
            }

            throw new NotImplementedException(nameof(this.ToTaskName));
        }

        /// <summary>
        /// Convert this instance of <see cref="TaskInput"/> to a task index from the given <see cref="TaskSet"/>.
        /// </summary>
        /// <param name="taskSet">The task set.</param>
        /// <returns>The associated task index if found.</returns>
        internal int ToTaskIndex([NotNull] TaskSet taskSet)
        {
            if (taskSet == null)
            {
                throw new ArgumentNullException(nameof(taskSet));
            }

            if (this.taskName != null)
            {
                return taskSet.GetTaskIndexFromTaskName(this.taskName);
            }

            if (this.taskIndex != null)
            {
                taskSet.ValidateTaskIndex(this.taskIndex.GetValueOrDefault());
                return this.taskIndex.GetValueOrDefault();
            }

            throw new NotImplementedException(nameof(this.ToTaskIndex));
        }

        public override int GetHashCode()
        {
            // The hash comes from whichever field is set, which matches Equals.
            if (this.taskName != null)
            {
                return this.taskName.GetHashCode();
            }

            if (this.taskIndex != null)
            {
                return this.taskIndex.GetHashCode();
            }

            // Both factories set exactly one field, so this is reached only if that rule is
            // broken.
            throw new NotImplementedException(nameof(this.GetHashCode));
        }

        public override bool Equals(object obj) => this.Equals(other: obj as TaskInput);

        public bool Equals(TaskInput other)
        {
            // This calls the overloaded operator, which settles null through ReferenceEquals and
            // its own null test without calling Equals, so there is no recursion.
            if (other == null)
            {
                return false;
            }

            // The form matters: a name and an index that resolve to the same task are not equal.
            // Only same name or same index match, since exactly one field is set.
            return this.taskName == other.taskName && this.taskIndex == other.taskIndex;
        }

        public static bool operator ==(TaskInput a, TaskInput b)
        {
            // This also covers two nulls. The null test below uses "is null" because == here would
            // call this operator again.
            if (ReferenceEquals(objA: a, objB: b))
            {
                return true;
            }

            if (a is null || b is null)
            {
                return false;
            }

            return a.Equals(other: b);
        }

        public static bool operator !=(TaskInput a, TaskInput b) => !(a == b);
    }
}
