/*
 * Variable memory kind. Local is 0 and is the default; Global is 1.
 */
namespace Garvaren.Ensemble.Tasks
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    internal enum VarMemType
    {
        [CustomDisplayName("Local")]
        Local,
        [CustomDisplayName("Global")]
        Global
    }
}
