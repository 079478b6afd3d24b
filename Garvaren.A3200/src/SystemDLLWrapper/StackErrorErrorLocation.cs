namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Xml.Serialization;

    /// <summary>
    /// A list of stack errors.
    /// </summary>
    internal enum StackErrorErrorLocation
    {
        /// <summary>
        /// Bad string.
        /// </summary>
        StackString = 1,

        /// <summary>
        /// System function call stack was too large.
        /// Make sure functions are not calling each other recursively instead of using iteration.
        /// </summary>
        StackOverflow = 2,

        /// <summary>
        /// Variable stack was too large.
        /// Make sure functions are not calling each other recursively instead of using iteration.
        /// </summary>
        StackOverflow2 = 3,

        /// <summary>
        /// Boolean stack was too large.
        /// Make sure functions are not calling each other recursively instead of using iteration.
        /// </summary>
        StackOverflow3 = 4,

        /// <summary>
        /// ASC Command Line Interpreter received a return statement while the stack is empty.
        /// </summary>
        StackEmpty = 5,
    }
}
