using Garvaren.A3200.Variables;
using System;

namespace Garvaren.A3200.Status.Custom
{
    /// <summary>
    /// Encapsulates a diagnostics configuration.
    /// </summary>
    [Serializable]
    public class CustomDiagnosticsConfiguration : ICloneable
    {
        /// <summary>
        /// The collection of system status signals.
        /// </summary>
        private readonly SystemSignalEntryCollection systemItems;

        /// <summary>
        /// The collection of axis status signals.
        /// </summary>
        private readonly AxisSignalEntryCollection axisItems;

        /// <summary>
        /// The collection of task status signals.
        /// </summary>
        private readonly TaskSignalEntryCollection taskItems;

        /// <summary>
        /// The collection of variable status signals.
        /// </summary>
        private readonly VariableSignalEntryCollection variableItems;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomDiagnosticsConfiguration" /> class.
        /// </summary>
        public CustomDiagnosticsConfiguration()
        {
            this.systemItems = new SystemSignalEntryCollection();
            this.axisItems = new AxisSignalEntryCollection();
            this.taskItems = new TaskSignalEntryCollection();
            this.variableItems = new VariableSignalEntryCollection();
        }

        /// <summary>
        /// Gets the items for the controller system.
        /// </summary>
        /// <value>Collection.</value>
        public SystemSignalEntryCollection System
        {
            get { return this.systemItems; }
        }

        /// <summary>
        /// Gets the items for axes.
        /// </summary>
        /// <value>Collection.</value>
        public AxisSignalEntryCollection Axis
        {
            get { return this.axisItems; }
        }

        /// <summary>
        /// Gets the items for tasks.
        /// </summary>
        /// <value>Collection.</value>
        public TaskSignalEntryCollection Task
        {
            get { return this.taskItems; }
        }
        
        /// <summary>
        /// Gets the items for variables.
        /// </summary>
        /// <value>Collection.</value>
        public VariableSignalEntryCollection Variable
        {
            get { return this.variableItems; }
        }

        /// <summary>
        /// Clears the configuration.
        /// </summary>
        public void Clear()
        {
            this.systemItems.Clear();
            this.axisItems.Clear();
            this.taskItems.Clear();
            this.variableItems.Clear();
        }

        /// <summary>
        /// Clones the configuration.
        /// </summary>
        /// <returns>Copy.</returns>
        object ICloneable.Clone()
        {
            // This is a shallow copy: the new configuration gets fresh collections, but the entry
            // objects are shared with the original, not cloned.
            var ret = new CustomDiagnosticsConfiguration();
            foreach (var item in this.axisItems)
            {
                ret.Axis.Add(item);
            }

            foreach (var item in this.systemItems)
            {
                ret.System.Add(item);
            }

            foreach (var item in this.taskItems)
            {
                ret.Task.Add(item);
            }

            foreach (var item in this.variableItems)
            {
                ret.Variable.Add(item);
            }

            return ret;
        }
    }
}
