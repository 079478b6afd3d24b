using System;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// A class representing exceptions related to status items.
    /// </summary>
    public class StatusItemException : Exception
    {
        /// <summary>
        /// The constructor is internal, so only this library can raise this exception, while
        /// callers can still catch it.
        /// </summary>
        internal StatusItemException(string message)
            : base(message)
        {
        }
    }
}
