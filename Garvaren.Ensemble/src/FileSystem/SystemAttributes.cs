/*
 * Bit flags for file attributes that can be combined, so Compressed|Hidden is 3.
 */
namespace Garvaren.Ensemble.FileSystem
{
    using System;

    [Flags]
    public enum SystemAttributes
    {
        None = 0,
        Compressed = 1,
        Hidden = 2,
        NoCrcData = 4,
        PcCreated = 8
    }
}
