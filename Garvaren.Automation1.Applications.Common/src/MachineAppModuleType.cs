namespace Garvaren.Automation1.Applications.Core
{
    /// <summary>
    /// Defines the values for a module's functional layer in the <see langword="MachineApp"/> software.
    /// </summary>
    public enum MachineAppModuleType
    {
        /// <summary>
        /// Specifies that the functional layer is unsupported. This is the default value.
        /// </summary>
        Unsupported,

        /// <summary>
        /// Specifies that the functional layer is for the primary set of modules. Any primary custom module provided by this API
        /// must set the <see cref="MachineAppModuleType"/> property of the <see cref="CustomModuleMetadata"/> object to this value.
        /// </summary>
        Primary,

        /// <summary>
        /// Specifies that the functional layer is for the secondary set of modules. Any secondary custom module provided by this API
        /// must set the <see cref="MachineAppModuleType"/> property of the <see cref="CustomModuleMetadata"/> object to this value.
        /// </summary>
        Secondary
    }
}
