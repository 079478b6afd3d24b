/*
 * Eight capability subcodes numbered 1 to 8 with no gaps; a zero value is unnamed.
 */
namespace Garvaren.Automation1.Communication
{
    public enum ControllerCapabilitiesSubcode : int
    {
        GetSupportedAxesTasks = 1,
        GetControllerType = 2,
        GetEthernetConfigurationSupport = 3,
        PerformsSoftwareUpdating = 4,
        UsesHyperWireCard = 5,
        HasSettableClock = 6,
        HasAccessControlSupport = 7,
        HasEthercatSupport = 8,
    }
}
