// Stand-in for Prism (the WPF application framework whose module loading calls part 008's
// CustomModuleRegistration). Prism is not served by the package registry here. This file holds
// only the members part 008 calls, written from those callers: the container interfaces a module
// is handed, the module interface, the exception a module throws when it cannot load, and the
// view-to-view-model registration. It is compiled into part 008's assembly.
using System;
using System.Collections.Generic;

namespace Prism.Ioc
{
    /// <summary>
    /// Handed to <see cref="Prism.Modularity.IModule.RegisterTypes"/>, where a module registers its types.
    /// </summary>
    public interface IContainerRegistry
    {
    }

    /// <summary>
    /// Handed to <see cref="Prism.Modularity.IModule.OnInitialized"/>, where a module asks for services.
    /// </summary>
    public interface IContainerProvider
    {
        T Resolve<T>();
    }
}

namespace Prism.Modularity
{
    using Prism.Ioc;

    /// <summary>
    /// A module that the host's module loading registers and then initializes.
    /// </summary>
    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);

        void OnInitialized(IContainerProvider containerProvider);
    }

    /// <summary>
    /// Thrown when a module type cannot be loaded.
    /// </summary>
    public class ModuleTypeLoadingException : Exception
    {
        public ModuleTypeLoadingException(string message)
            : base(message)
        {
        }
    }
}

namespace Prism.Mvvm
{
    /// <summary>
    /// Keeps which view model type goes with which view.
    /// </summary>
    public static class ViewModelLocationProvider
    {
        private static readonly Dictionary<string, Type> viewModelTypes = new Dictionary<string, Type>();

        /// <summary>
        /// Maps the view named <paramref name="viewTypeName"/> to <paramref name="viewModelType"/>;
        /// a later call for the same view replaces the earlier one.
        /// </summary>
        public static void Register(string viewTypeName, Type viewModelType)
        {
            viewModelTypes[viewTypeName] = viewModelType;
        }
    }
}
