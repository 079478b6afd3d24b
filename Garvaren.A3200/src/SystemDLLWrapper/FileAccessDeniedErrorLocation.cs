/*
 * Three file-access-denied locations, 1 to 3, with no member at zero.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum FileAccessDeniedErrorLocation : int
    {
        ParameterFileAccessDenied = 1,
        ProgramFileAccessDenied = 2,
        UnknownFileAccessDenied = 3,
    }
}
