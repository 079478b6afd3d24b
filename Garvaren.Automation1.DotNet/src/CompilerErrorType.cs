namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Enumeration of compiler error types.
    /// </summary>
    internal enum CompilerErrorType
    {
        /// <summary>
        /// The error type is information.
        /// </summary>
        Information = 0,

        /// <summary>
        /// The error type is a warning.
        /// </summary>
        Warning = 1,

        /// <summary>
        /// The error type is a compiler error.
        /// </summary>
        Error = 2,

        /// <summary>
        /// The error type is none.
        /// </summary>
        None = 3,
    }
}
