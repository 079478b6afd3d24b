/*
 * Defines seven int codes, 1 through 7, for the category in the remarks; the default value 0 has
 * no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x010B
    /// </remarks>
    public enum RequestProcessingErrorLocation : int
    {
        UnhandledException = 1,
        NullRequest = 2,
        NullResponse = 3,
        NotHandled = 4,
        UnknownRequest = 5,
        UnknownRequestForRegistration = 6,
        RequestAlreadyRegistered = 7
    }
}
