/*
 * Lists three criticality levels in order: FatalError 0, Error 1, Message 2.
 */
namespace Garvaren.Ensemble.Exceptions
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    public enum Criticality
    {
        FatalError,
        Error,
        Message
    }
}
