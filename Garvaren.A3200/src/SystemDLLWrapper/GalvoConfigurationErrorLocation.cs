/*
 * Nine galvo configuration error locations numbered 1 to 9 in sequence. The default value, 0,
 * matches no member.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum GalvoConfigurationErrorLocation : int
    {
        GalvoNoGalvoAxis = 1,
        GalvoNotSupported = 2,
        GalvoInvalidLaserOnDelay1K = 3,
        MarkingOnTheFlyInUse = 4,
        GalvoWobbleNotConfigured = 5,
        GalvoInvalidLaserOnDelay2K = 6,
        GalvoInvalidLaserOnDelayIFOV = 7,
        GalvoInvalidLaserOnDelayNotAutoMode = 8,
        GalvoFeatureSpecificToGCLOrGL4 = 9,
    }
}
