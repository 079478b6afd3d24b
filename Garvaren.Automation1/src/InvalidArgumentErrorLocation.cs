/*
 * Defines thirty-seven int codes from 1 to 39 for the category in the remarks. Values 9 and 15 are
 * skipped, which is why the member count is lower than the highest value.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0027
    /// </remarks>
    public enum InvalidArgumentErrorLocation : int
    {
        InvalidTask = 1,
        InvalidParm = 2,
        InvalidProgHandle = 3,
        InvalidLineIndex = 4,
        InvalidCsParm = 5,
        InvalidPhysAxis = 6,
        InvalidSpindle = 7,
        InvalidSpindleType = 8,
        /// <summary>
        /// Value 9 is unassigned, so casting 9 to InvalidArgumentErrorLocation compiles, but
        /// Enum.IsDefined returns false for it.
        /// </summary>
        InvalidCutterPhysAxis = 10,
        InvalidCircularOffset = 11,
        InvalidCircularTarget = 12,
        InvalidNormalcyPhysAxis = 13,
        InvalidReturnType = 14,
        /// <summary>
        /// Value 15 is also unassigned, and the numbering resumes here at 16 and runs without gaps
        /// to 39.
        /// </summary>
        InvalidCornerRoundParam = 16,
        InvalidJoystickAxisGroup = 17,
        ValueOutOfRange = 18,
        ValueNotInteger = 19,
        IndexNotInteger = 20,
        InternalInvalidCtrlCode = 21,
        ArgumentOutOfRange = 22,
        GlobalVarIndexOutOfRange = 23,
        ValueNotPositive = 24,
        PsoBadArgument = 25,
        InvalidStatusItem = 26,
        TimerIndexBad = 27,
        ZeroCountsPerUserUnit = 28,
        InvalidOperation = 29,
        InvalidTypeCast = 30,
        IndexNot32Bits = 31,
        MaskNotSizeOfOne = 32,
        InvalidStatusItemFast = 33,
        DuplicateAxis = 34,
        FunctionNotAvailable = 35,
        ArrayLengthMismatch = 36,
        DuplicateArrayValue = 37,
        InvalidBooleanValue = 38,
        JoystickAxesOutOfRange = 39
    }
}
