/*
 * Assigns codes 0 to 3 to four run and step execution modes.
 */
namespace Garvaren.Automation1.DotNet
{
    internal enum TaskExecutionMode
    {
        RunInto = 0,
        StepInto = 1,
        StepOver = 2,
        RunOver = 3,
    }
}
