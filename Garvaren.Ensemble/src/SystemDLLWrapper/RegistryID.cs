/*
 * Registry keys whose display names equal their member names. The values are 0, 1, 3, 4 and 7 to
 * 10, leaving 2, 5 and 6 unassigned, so casting 2 gives no key.
 */
namespace Garvaren.Ensemble.SystemDLLWrapper
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    internal enum RegistryID
    {
        [CustomDisplayName("InstallDir")]
        InstallDir,
        [CustomDisplayName("A3200IniFile")]
        A3200IniFile,
        [CustomDisplayName("A3200MMIPosFile")]
        A3200MMIPosFile = 3,
        [CustomDisplayName("DefaultTeachFile")]
        DefaultTeachFile,
        [CustomDisplayName("ProgramDir")]
        ProgramDir = 7,
        [CustomDisplayName("RTX_InstallDir")]
        RTX_InstallDir,
        [CustomDisplayName("RTX_VersionString")]
        RTX_VersionString,
        [CustomDisplayName("RT_TCP_IP_VersionString")]
        RT_TCP_IP_VersionString
    }
}
