/*
 * Defines seventeen int codes from 1 to 20 for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0010
    /// </remarks>
    public enum PCModbusErrorErrorLocation : int
    {
        RTEnetCreateMutex = 1,
        RTEnetRegSizeInvalid = 2,
        RTEnetMalloc = 3,
        RTEnetNoRegs = 4,
        RTEnetMutexTimeout = 5,
        RTEnetSend = 6,
        RTEnetReceive = 7,
        RTEnetInitReceive = 8,
        RTEnetInvalidAddress = 9,
        RTEnetInvalidConnection = 10,
        /// <summary>
        /// Value 11 is unassigned, as are 13 and 17 further down, so casting any of those three
        /// numbers gives an unnamed value.
        /// </summary>
        RTEnetInvalidRegister = 12,
        RTEnetInvalidPointer = 14,
        RTEnetNotInitialized = 15,
        RTEnetBufferTooSmall = 16,
        /// <summary>
        /// The numbering skips 17 between the last RTEnet member and this one.
        /// </summary>
        ModbusRegReadOnly = 18,
        ModbusTooManySlaves = 19,
        ModbusTooManyMasters = 20
    }
}
