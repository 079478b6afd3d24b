using Prism.Ioc;
using Prism.Mvvm;
using Prism.Modularity;
using System;
using System.Windows.Controls;

namespace Garvaren.Automation1.Applications.Core
{
    /// <summary>
    /// Registers custom modules with the <see langword="MachineApp"/> software. Custom modules must inherit from this abstract class.
    /// The concrete class must provide an implementation for the <see cref="Metadata"/> and <see cref="UserControlType"/> properties.
    /// The <see cref="DataContextType"/> property
    /// specifies the data context (view model) for the custom module's user control.
    /// </summary>
    public abstract class CustomModuleRegistration : IModule
    {
        /// <summary>
        /// Describes the custom module's <see langword="MachineApp"/> behavior. Custom modules must provide
        /// a concrete implementation of this property. The single parameter in <see cref="Metadata"/> is
        /// the module's display name.
        /// </summary>
        public abstract CustomModuleMetadata Metadata { get; }

        /// <summary>
        /// The type of the custom module's user control. Custom modules must provide
        /// a concrete implementation of this property. The type must inherit the
        /// <see cref="UserControl"/> class, and the type name must match the user control's name.
        /// </summary>
        public abstract Type UserControlType { get; }

        /// <summary>
        /// Data context (view model) for the associated custom module <see cref="UserControl"/>. The single data context instance
        /// for this property is created the first time the module is loaded. The default implementation returns the type <see cref="object"/>.
        /// Custom modules may override to provide additional functionality via the associated data context. Custom modules whose data context
        /// derive from <see cref="Prism.Mvvm.BindableBase"/> will allow the custom module to respond to navigation events, to be saved
        /// with the application state, and to be reset by the user via the global toolbar button, assuming the inherited virtual methods
        /// are properly overridden.
        /// <para>
        /// Note: The <see cref="Prism.Modularity.IModule.RegisterTypes"/> method will automatically register this data context and the custom
        /// module's user control with Prism's <see cref="ViewModelLocationProvider"/>.
        /// </para>
        /// </summary>
        public virtual Type DataContextType => typeof(object);

        /// <summary>
        /// Runs in the base constructor, so the overridden properties are read before the derived
        /// constructor body runs and must not depend on it. Metadata is read several times, once
        /// for each check.
        /// </summary>
        public CustomModuleRegistration()
        {
            // Must come first, because every later error message reads Metadata.Name.
            if (Metadata == null)
            {
                throw new ModuleTypeLoadingException("The custom module must have a valid CustomModuleMetadata instance.");
            }

            // Rejects Unsupported, the enum default, and any undefined value cast to the enum.
            switch (Metadata.MachineAppModuleType)
            {
                case MachineAppModuleType.Primary:
                case MachineAppModuleType.Secondary:
                    break;

                default:
                    throw new ModuleTypeLoadingException($"The {nameof(CustomModuleMetadata.MachineAppModuleType)} for the custom module named '{Metadata.Name}' must be {nameof(MachineAppModuleType.Primary)} or {nameof(MachineAppModuleType.Secondary)}.");
            }

            if (Metadata.MachineAppModuleType == MachineAppModuleType.Secondary &&
                Metadata.HasModuleToolbar)
            {
                throw new ModuleTypeLoadingException("The custom module named '" + Metadata.Name + "' is a secondary module and cannot have a module toolbar.");
            }

            // Checked before IsSubclassOf, which would otherwise throw on null.
            if (UserControlType == null)
            {
                throw new ModuleTypeLoadingException("The control type for the custom module named '" + Metadata.Name + "' must not be null.");
            }

            // IsSubclassOf is strict, so UserControl itself is rejected and only a derived type
            // passes.
            if (!UserControlType.IsSubclassOf(typeof(UserControl)))
            {
                throw new ModuleTypeLoadingException($"The control type for the custom module named '{Metadata.Name}' must inherit from the {nameof(UserControl)} type.");
            }

            // The default DataContextType is object, which never equals a UserControl subclass, so
            // only an override can fail this check.
            if (UserControlType == DataContextType)
            {
                throw new ModuleTypeLoadingException($"The {nameof(UserControlType)} and the {nameof(DataContextType)} for the custom module named '{Metadata.Name}' must not be the same type.");
            }
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
            containerProvider.Resolve<IModuleService>().RegisterCustomModule(this);
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // The key is the control's namespace-qualified name from Type.ToString, which is what
            // Prism matches when it auto-wires a view model.
            ViewModelLocationProvider.Register(UserControlType.ToString(), DataContextType);
        }
    }
}
