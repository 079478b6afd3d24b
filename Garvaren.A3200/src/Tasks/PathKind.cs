using System;

namespace Garvaren.A3200.Tasks
{
    /// <summary>
    /// An enum used to specify different types of paths.
    /// </summary>
    public enum PathKind
    {
        /// <summary>
        /// Used to specify that the path is from the object file.
        /// </summary>
        [CustomDisplayName("Object")]
        Object = 0,

        /// <summary>
        /// Used to specify that the path is from the source file.
        /// </summary>
        [CustomDisplayName("Source")]
        Source
    }
}
