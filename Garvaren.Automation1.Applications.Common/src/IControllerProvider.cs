/*
 * Exposes a single read-only Controller through the LoggedInController property.
 */
using Garvaren.Automation1.DotNet;

namespace Garvaren.Automation1.Applications.Core
{
    public interface IControllerProvider
    {
        Controller LoggedInController { get; }
    }
}
