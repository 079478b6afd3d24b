/*
 * Defines three int codes, 1 through 3, for the category in the remarks; zero has no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0106
    /// </remarks>
    public enum HyperWireCommunicationConfigurationErrorLocation : int
    {
        CommunicationConfigurationNotSet = 1,
        MissingCommunicationMode = 2,
        InvalidCommunicationMode = 3
    }
}
