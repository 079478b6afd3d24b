namespace Garvaren.Ensemble.FileSystem
{
    /// <summary>
    /// Defines the mode to use when retrieving a file from the controller.
    /// </summary>
    public enum FileRetreiveMode
    {
        /// <summary>
        /// Don't overwrite existing files.
        /// </summary>
        NoOverwrite = 0,
        /// <summary>
        /// Overwrite any existing files.
        /// </summary>
        Overwrite = 1,
        /// <summary>
        /// Append to any existing files.
        /// </summary>
        Append = 2,
    }
}
