/*
 * Variable scopes numbered 0 to 2. Global is 0 here but 1 in VarMemType.
 */
namespace Garvaren.Ensemble.Tasks
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    public enum VariableScope
    {
        [CustomDisplayName("Global")]
        Global,
        [CustomDisplayName("Argument")]
        Argument,
        [CustomDisplayName("Local")]
        Local
    }
}
