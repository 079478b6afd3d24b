namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Enumeration of PSO window dependence options.
    /// </summary>
    internal enum PsoWindowDependance
    {
        /// <summary>
        /// Co-dependent functionality.
        /// </summary>
        CoDependent,

        /// <summary>
        /// Independent functionality.
        /// </summary>
        Independent,
    }
}
