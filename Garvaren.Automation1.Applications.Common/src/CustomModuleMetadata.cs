namespace Garvaren.Automation1.Applications.Core
{
    /// <summary>
    /// Defines the behavior of a <see langword="MachineApp"/> custom module. The <see cref="CustomModuleMetadata"/> instance must be returned by the
    /// CustomModuleRegistration.Metadata property. See the CustomModuleRegistration class for more information.
    /// </summary>
    public sealed record CustomModuleMetadata
    {
        /// <summary>
        /// Only the name is required; the other settings are init-only with defaults. None is
        /// validated here: the CustomModuleRegistration constructor rejects an Unsupported module
        /// type and a toolbar on a secondary module.
        /// </summary>
        public CustomModuleMetadata(string name)
        {
            // Stored as given, with no null or empty check; registration error messages quote it.
            Name = name;
        }

        /// <summary>
        /// The display name of the custom module.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Specifies the functional layer of the <see langword="MachineApp"/> software that this custom module implements. Custom modules must set this property 
        /// to <see cref="MachineAppModuleType.Primary"/> or <see cref="MachineAppModuleType.Secondary"/>. The default value is <see cref="MachineAppModuleType.Primary"/>.
        /// </summary>
        public MachineAppModuleType MachineAppModuleType { get; init; } = MachineAppModuleType.Primary;

        /// <summary>
        /// Specifies the orientation of the custom module. Defaults to <see cref="ModuleOrientation.Any"/> if not specified.
        /// </summary>
        public ModuleOrientation ModuleOrientation { get; init; } = ModuleOrientation.Any;

        /// <summary>
        /// Specifies whether the custom module can be instantiated multiple times. Defaults to false.
        /// </summary>
        public bool AllowMultipleInstances { get; init; } = false;

        /// <summary>
        /// Specifies whether to show a module toolbar for the custom module's user interface (UI) control.
        /// This value can only be true for primary modules. Defaults to false.
        /// </summary>
        public bool HasModuleToolbar { get; init; } = false;
    }
}
