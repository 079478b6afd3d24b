namespace Garvaren.Common.PropertyEditing
{
    /// <summary>
    /// The group an editor lists a member under. It is a <see cref="System.ComponentModel.CategoryAttribute"/>,
    /// so property grids group by it as they do by that one.
    /// </summary>
    public class CategoryAttribute : System.ComponentModel.CategoryAttribute
    {
        /// <summary>
        /// Creates the attribute with the given category name.
        /// </summary>
        /// <param name="category">The category name.</param>
        public CategoryAttribute(string category)
            : base(category)
        {
        }
    }
}
