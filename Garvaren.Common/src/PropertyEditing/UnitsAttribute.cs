using System;

namespace Garvaren.Common.PropertyEditing
{
    /// <summary>
    /// Tells an editor which kind of quantity a value holds, for example an axis number or a
    /// distance.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class UnitsAttribute : Attribute
    {
        private readonly Units units;

        /// <summary>
        /// Creates the attribute for the given kind of quantity.
        /// </summary>
        /// <param name="units">The kind of quantity.</param>
        public UnitsAttribute(Units units)
        {
            this.units = units;
        }

        /// <summary>
        /// Gets the kind of quantity.
        /// </summary>
        public Units Units
        {
            get { return this.units; }
        }
    }
}
