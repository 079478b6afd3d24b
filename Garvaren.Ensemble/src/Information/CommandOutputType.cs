/*
 * Kinds of command output with readable labels, numbered 0 to 2 in order. None is 0 and is the
 * default.
 */
namespace Garvaren.Ensemble.Information
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    public enum CommandOutputType
    {
        [CustomDisplayName("No output")]
        None,
        [CustomDisplayName("Current output")]
        Current,
        [CustomDisplayName("Voltage output")]
        Voltage
    }
}
