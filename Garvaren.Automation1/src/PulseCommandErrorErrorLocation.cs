/*
 * Defines two int codes, 1 and 2, for the category in the remarks, whose ID is written in decimal.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 249
    /// </remarks>
    public enum PulseCommandErrorErrorLocation : int
    {
        PulseCannotChangeConfiguration = 1,
        PulseNotConfigured = 2
    }
}
