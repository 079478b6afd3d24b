/*
 * Long-based plugin flags. All is -1, which sets every bit, so it includes Safety.
 */
namespace Garvaren.Ensemble.Firmware
{
    using Garvaren.Ensemble;
    using System;
    using System.Runtime.CompilerServices;

    [Flags]
    public enum PluginType : long
    {
        None = 0L,
        All = -1L,
        Safety = 1L
    }
}
