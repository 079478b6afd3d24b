namespace Garvaren.A3200.Variables
{
    /// <summary>
    /// A descriptor for a variable. If the task ID is equal to -1, then the variable is
    /// global.
    /// </summary>
    internal struct VariableDescriptor
    {
        /// <summary>
        /// The fully-qualified name of the variable.
        /// </summary>
        public string name;
        /// <summary>
        /// The task in which this variable appears.
        /// </summary>
        public TaskId taskId;
    }
}
