using System;

namespace Garvaren.Common.PropertyEditing
{
    /// <summary>
    /// The value an editor fills in first for a member. It only seeds the editor: whatever value
    /// is then given is passed on as it is.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class ValueAttribute : Attribute
    {
        private readonly double value;

        /// <summary>
        /// Creates the attribute with the given starting value.
        /// </summary>
        /// <param name="value">The starting value.</param>
        public ValueAttribute(double value)
        {
            this.value = value;
        }

        /// <summary>
        /// Gets the starting value.
        /// </summary>
        public double Value
        {
            get { return this.value; }
        }
    }
}
