using System;

namespace Garvaren.Common.PropertyEditing
{
    /// <summary>
    /// Names the type that supplies the choices an editor offers for a value, such as the axis
    /// names of a controller.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class ItemsSourceAttribute : Attribute
    {
        private readonly Type type;

        /// <summary>
        /// Creates the attribute for the given source type.
        /// </summary>
        /// <param name="type">The type that supplies the choices.</param>
        public ItemsSourceAttribute(Type type)
        {
            this.type = type;
        }

        /// <summary>
        /// Gets the type that supplies the choices.
        /// </summary>
        public Type Type
        {
            get { return this.type; }
        }
    }
}
