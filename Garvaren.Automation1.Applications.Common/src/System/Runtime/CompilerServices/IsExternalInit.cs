namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Needed by the compiler for the init-only setters of <see cref="Garvaren.Automation1.Applications.Core.CustomModuleMetadata"/>;
    /// .NET Framework 4.8 does not have it.
    /// </summary>
    internal static class IsExternalInit
    {
    }
}
