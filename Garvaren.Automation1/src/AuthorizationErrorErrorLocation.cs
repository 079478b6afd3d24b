/*
 * Numbers the places where an authorization error is raised, from 1 through 4.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x00F7
    /// </remarks>
    public enum AuthorizationErrorErrorLocation : int
    {
        Axiscal1DUnauthorized = 1,
        Axiscal2DUnauthorized = 2,
        UnauthorizedOperation = 3,
        DriveConfigurationNotAuthorized = 4
    }
}
