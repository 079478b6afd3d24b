namespace Garvaren.Automation1.Applications.Core
{
    /// <summary>
    /// A <see langword="MachineApp"/> user message's severity.
    /// </summary>
    public enum UserMessageSeverity
    {
        /// <summary>
        /// Informational or purely informational to the user who is prompted with the dialog box.
        /// For example, prompting the user for input, or prompting the user for a confirmation (ok) to an action.
        /// </summary>
        Message,

        /// <summary>
        /// Informational only. For example, a successful operation, or a typical console dialog message.
        /// </summary>
        Information,

        /// <summary>
        /// A warning to the user.
        /// </summary>
        Warning,

        /// <summary>
        /// An error to the user.
        /// </summary>
        Error
    }
}
