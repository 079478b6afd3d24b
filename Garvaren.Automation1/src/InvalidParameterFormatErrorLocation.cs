/*
 * Defines fifteen int codes, 1 through 15 without gaps, for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0109
    /// </remarks>
    public enum InvalidParameterFormatErrorLocation : int
    {
        ParameterFormatErrorMissingVersion = 1,
        ParameterFormatErrorMismatchVersion = 2,
        ParameterFormatErrorMissingParametersNode = 3,
        ParameterFormatErrorMissingSystemNode = 4,
        ParameterFormatErrorMissingAxesNode = 5,
        ParameterFormatErrorMissingTasksNode = 6,
        ParameterFormatErrorMissingID = 7,
        ParameterFormatErrorInvalidID = 8,
        ParameterFormatErrorNoValue = 9,
        /// <summary>
        /// From 10 onward the members come in two runs of three, one for axis indexes and one for
        /// task indexes. Each run goes invalid, then duplicate, then out of range.
        /// </summary>
        ParameterFormatInvalidAxisIndex = 10,
        ParameterFormatDuplicateAxisIndex = 11,
        ParameterFormatOutOfRangeAxisIndex = 12,
        ParameterFormatInvalidTaskIndex = 13,
        ParameterFormatDuplicateTaskIndex = 14,
        ParameterFormatOutOfRangeTaskIndex = 15
    }
}
