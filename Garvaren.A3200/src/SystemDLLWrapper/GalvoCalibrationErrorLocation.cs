/*
 * Four galvo calibration error locations numbered 1 to 4, with none at 0.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum GalvoCalibrationErrorLocation : int
    {
        GalvoCalAllocate = 1,
        GalvoCalNotAllocated = 2,
        GalvoCalFull = 3,
        GalvoCalIncorrectType = 4,
    }
}
