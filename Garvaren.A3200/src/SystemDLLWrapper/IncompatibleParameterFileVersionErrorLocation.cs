/*
 * Two parameter file version mismatch locations, 1 and 2; 0 has no name.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum IncompatibleParameterFileVersionErrorLocation : int
    {
        ParameterFileVersion_OldVersionDetected = 1,
        ParameterFileVersion_NewVersionDetected = 2,
    }
}
