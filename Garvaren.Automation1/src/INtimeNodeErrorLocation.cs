/*
 * Defines eight int codes, 1 through 8, for the category in the remarks; the default value 0 has
 * no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xBA
    /// </remarks>
    public enum INtimeNodeErrorLocation : int
    {
        NodeNotFound = 1,
        NodeStartFailed = 2,
        NodeStartTimeout = 3,
        INtimeServicesTimeout = 4,
        INtimeNetworkingTimeout = 5,
        INtimeRegistryConfiguration = 6,
        UnsupportedRtosVersion = 7,
        INtimeCommunicationError = 8
    }
}
