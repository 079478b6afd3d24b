using System;
using System.ComponentModel;

namespace Garvaren
{
    /// <summary>
    /// Display name attribute that can be applied to any target.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal class CustomDisplayNameAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public CustomDisplayNameAttribute()
        {
        }

        /// <summary>
        /// Creates the attribute with the given display name.
        /// </summary>
        /// <param name="displayName">The display name.</param>
        public CustomDisplayNameAttribute(string displayName)
            : base(displayName)
        {
        }
    }
}
