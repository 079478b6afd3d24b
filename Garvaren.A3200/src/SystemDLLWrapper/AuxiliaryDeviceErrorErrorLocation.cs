/*
 * Auxiliary device error locations are 1 and 2, so zero has no member.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum AuxiliaryDeviceErrorErrorLocation
    {
        AuxiliaryDevice_InvalidConfiguration = 1,
        AuxiliaryDevice_DeviceNotDetected = 2
    }
}
