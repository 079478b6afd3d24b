using Garvaren.A3200.Exceptions;

namespace Garvaren.A3200
{
    /// <summary>
    /// Lets a native call's result be checked where it is made.
    /// </summary>
    internal static class ErrorDataExtensions
    {
        /// <summary>
        /// Throws the exception that matches the error; does nothing on success.
        /// </summary>
        public static void ResolveThrow(this ErrorData errorData)
        {
            ExceptionResolver.ResolveThrow(errorData);
        }
    }
}
