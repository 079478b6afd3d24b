/*
 * The three parameter scopes in order: System 0, Axis 1, Task 2.
 */
namespace Garvaren.Ensemble.Parameters
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    public enum ParameterContext
    {
        System,
        Axis,
        Task
    }
}
