/*
 * Bit flags for active features; zero means none, values combine bitwise.
 */
using System;

namespace Garvaren.Automation1.DotNet
{
    [Flags]
    internal enum ActiveFeatures
    {
        None = 0,
        ControllerPlusOption = 1 << 0x0
    }
}
