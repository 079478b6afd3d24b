namespace Garvaren.A3200.SystemDLLWrapper
{
    using System.Xml.Serialization;

    /// <summary>
    /// A list of tool table errors.
    /// </summary>
    internal enum ToolTableErrorErrorLocation
    {
        /// <summary>
        /// Tool already allocated.
        /// </summary>
        ToolAlreadyAllocated = 1,

        /// <summary>
        /// Requested tool not valid.
        /// </summary>
        InvalidTool = 2,

        /// <summary>
        /// Tool not in use.
        /// </summary>
        ToolNotInUse = 3,

        /// <summary>
        /// Cannot modify format or delete tool table while any tool is in use.
        /// </summary>
        ToolActive = 4,

        /// <summary>
        /// Duplicate tool being added.
        /// </summary>
        DuplicateTool = 5,
    }
}
