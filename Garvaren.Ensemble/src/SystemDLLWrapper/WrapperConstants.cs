/*
 * Holds a size constant for the system wrapper's error messages.
 */
using System;

namespace Garvaren.Ensemble.SystemDLLWrapper
{
    internal class WrapperConstants
    {
        internal const UInt32 ErrorMessages_MessageLength = 512;
    }    
}
