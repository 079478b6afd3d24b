namespace Garvaren.Automation1.Applications.Core
{
    /// <summary>
    /// This interface defines the services for managing <see langword="MachineApp"/> custom modules. Most
    /// <see langword="MachineApp"/> users will not use this interface.
    /// </summary>
    public interface IModuleService
    {
        /// <summary>
        /// Registers a custom module with the <see langword="MachineApp"/> software. This method should only be called by the <see cref="CustomModuleRegistration.OnInitialized(Prism.Ioc.IContainerProvider)"/> method.
        /// See the <see cref="CustomModuleRegistration"/> class for details.
        /// </summary>
        bool RegisterCustomModule(CustomModuleRegistration registration);
    }
}
