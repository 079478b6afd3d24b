using System;

namespace Garvaren.Common.PropertyEditing
{
    /// <summary>
    /// Tells an editor how many elements an array value may hold, from Minimum to Maximum
    /// inclusive.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LengthAttribute : Attribute
    {
        private readonly int minimum;
        private readonly int maximum;

        /// <summary>
        /// Creates the attribute for the given range of lengths.
        /// </summary>
        /// <param name="minimum">The fewest elements allowed.</param>
        /// <param name="maximum">The most elements allowed.</param>
        public LengthAttribute(int minimum, int maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
        }

        /// <summary>
        /// Gets the fewest elements allowed.
        /// </summary>
        public int Minimum
        {
            get { return this.minimum; }
        }

        /// <summary>
        /// Gets the most elements allowed.
        /// </summary>
        public int Maximum
        {
            get { return this.maximum; }
        }
    }
}
