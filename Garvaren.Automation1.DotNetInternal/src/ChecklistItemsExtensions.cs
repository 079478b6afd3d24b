/*
 * Extension methods that expose the controller's checklist items configuration. The first returns
 * a configuration accessor that turns the downloaded bytes into a ChecklistItemsFile, and the
 * second picks the checklist change out of a configuration-changed event.
 */
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNetInternal
{
    public static class ChecklistItemsExtensions
    {
        public static Configuration<ChecklistItemsFile> GetChecklistItems(this ControllerConfiguration controllerConfiguration, Controller controller)
        {
            return new Configuration<ChecklistItemsFile>(controller.Requester, ConfigurationFileType.ChecklistItems, "Checklist Items", (bytes) => new ChecklistItemsFile(bytes));
        }

        public static ConfigurationChange GetChecklistItems(this ConfigurationChangedEventArgs eventArgs)
        {
            return eventArgs.ChecklistItems;
        }
    }
}
