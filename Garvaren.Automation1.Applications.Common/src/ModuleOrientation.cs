namespace Garvaren.Automation1.Applications.Core
{
    /// <summary>
    /// The <see cref="ModuleOrientation"/> enum type defines values that specify the aspect ratio
    /// of a <see langword="MachineApp"/> module.
    /// </summary>
    public enum ModuleOrientation
    {
        /// <summary>
        /// Specifies that the aspect ratio of the module can be anything. This is the default value for a custom module.
        /// </summary>
        Any = 0,

        /// <summary>
        /// Specifies that the module has a horizontal orientation. That is, the width is greater than the height.
        /// Custom modules can be placed in any column, but can only be placed in the top row or the bottom row.
        /// </summary>
        Horizontal,

        /// <summary>
        /// Specifies that the module has a vertical orientation. That is, the height is greater than the width.
        /// Custom modules can be placed in any row, but can only be placed in the left-most column or right-most column.
        /// </summary>
        Vertical
    }
}
