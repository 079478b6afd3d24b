/*
 * Extension methods for access control. One returns a configuration accessor bound to the
 * controller's requester that parses the downloaded bytes with the internal XML constructor, and
 * the other returns the access-control change carried by a configuration-changed event.
 */
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNetInternal
{
    public static class ConfiguredAccessControlExtensions
    {
        public static Configuration<ConfiguredAccessControl> GetAccessControl(this ControllerConfiguration controllerConfiguration, Controller controller)
        {
            return new Configuration<ConfiguredAccessControl>(controller.Requester, ConfigurationFileType.AccessControl, "Access Control", (bytes) => new ConfiguredAccessControl(bytes));
        }

        public static ConfigurationChange GetAccessControl(this ConfigurationChangedEventArgs eventArgs)
        {
            return eventArgs.AccessControl;
        }
    }
}
