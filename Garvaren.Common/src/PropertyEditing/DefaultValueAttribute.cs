namespace Garvaren.Common.PropertyEditing
{
    /// <summary>
    /// The value a member takes when none is given. It is a <see cref="System.ComponentModel.DefaultValueAttribute"/>,
    /// so property grids read it as they read that one.
    /// </summary>
    public class DefaultValueAttribute : System.ComponentModel.DefaultValueAttribute
    {
        /// <summary>
        /// Creates the attribute with the given default value.
        /// </summary>
        /// <param name="value">The default value.</param>
        public DefaultValueAttribute(object value)
            : base(value)
        {
        }
    }
}
