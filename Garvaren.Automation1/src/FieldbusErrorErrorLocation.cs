/*
 * Defines nine int codes, 1 through 9 with no gaps, for the category in the remarks; the default
 * value 0 matches none of them.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x00C4
    /// </remarks>
    public enum FieldbusErrorErrorLocation : int
    {
        PciLookupFail = 1,
        PciInvalidAddress = 2,
        PollingThreadFail = 3,
        InvalidFieldbusHandle = 4,
        FieldbusLogFileNotFound = 5,
        FieldbusTooManyCards = 6,
        FieldbusStartupFailed = 7,
        FieldbusOutOfBounds = 8,
        NetworkTimeout = 9
    }
}
