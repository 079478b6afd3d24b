/*
 * Defines eight int codes from 1 to 9 for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0095
    /// </remarks>
    public enum InvalidInternalArgumentErrorLocation : int
    {
        InvalidIntDataType = 1,
        InvalidIntMathDblType = 2,
        InvalidIntCodeType = 3,
        InvalidIntMathList = 4,
        /// <summary>
        /// Value 5 is unassigned, so casting 5 to this type gives a value with no name.
        /// </summary>
        ArcReadjustmentFailure = 6,
        CutterRadiusDoubleCheckFailure = 7,
        ArcIntersectionError = 8,
        InvalidInterruptReturnType = 9
    }
}
