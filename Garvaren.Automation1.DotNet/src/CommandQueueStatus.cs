namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Represents the status of the command queue.
    /// </summary>
    public class CommandQueueStatus
    {
        /// <summary>
        /// Gets whether the command queue is paused.
        /// </summary>
        public bool IsPaused { get; }

        /// <summary>
        /// Gets whether the command queue is empty.
        /// </summary>
        public bool IsEmpty
        {
            // This is derived only from NumberOfUnexecutedCommands and ignores IsPaused. A paused
            // queue with no pending commands still reports empty.
            get
            {
                return this.NumberOfUnexecutedCommands == 0;
            }
        }

        /// <summary>
        /// Gets the line number the command queue is actively executing.
        /// </summary>
        public int CommandQueueLineNumber { get; }
    
        /// <summary>
        /// Gets the number of commands that have already executed.
        /// </summary>
        public int NumberOfExecutedCommands { get; }

        /// <summary>
        /// Gets the number of commands that have not yet executed.
        /// </summary>
        public int NumberOfUnexecutedCommands { get; }

        /// <summary>
        /// Gets the number of times the command queue has been empty.
        /// </summary>
        public int NumberOfTimesEmptied { get; }

        /// <summary>
        /// The constructor is internal, so only this assembly creates instances. The values are
        /// stored as given, with no check that the counts are non-negative.
        /// </summary>
        internal CommandQueueStatus(
            bool isPaused,
            int commandQueueLineNumber,
            int numberOfExecutedCommands,
            int numberOfUnexecutedCommands,
            int numberOfTimesEmptied)
        {
            this.IsPaused = isPaused;
            this.CommandQueueLineNumber = commandQueueLineNumber;
            this.NumberOfExecutedCommands = numberOfExecutedCommands;
            this.NumberOfUnexecutedCommands = numberOfUnexecutedCommands;
            this.NumberOfTimesEmptied = numberOfTimesEmptied;
        }
    }
}
