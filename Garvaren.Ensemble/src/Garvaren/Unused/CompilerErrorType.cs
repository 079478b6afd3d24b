/*
 * Labels three compiler message kinds. Warning is 0, so default(CompilerErrorType) is Warning, not
 * None.
 */
namespace Garvaren.Unused
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    internal enum CompilerErrorType
    {
        [CustomDisplayName("Warning")]
        Warning,
        [CustomDisplayName("Error")]
        Error,
        [CustomDisplayName("None")]
        None
    }
}
