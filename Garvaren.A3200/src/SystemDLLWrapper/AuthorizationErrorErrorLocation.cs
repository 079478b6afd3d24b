/*
 * Authorization failure locations are numbered 1 to 4, so zero has no member.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum AuthorizationErrorErrorLocation
    {
        Axiscal1DUnauthorized = 1,
        Axiscal2DUnauthorized = 2,
        UnauthorizedOperation = 3,
        DriveConfigurationNotAuthorized = 4
    }
}
