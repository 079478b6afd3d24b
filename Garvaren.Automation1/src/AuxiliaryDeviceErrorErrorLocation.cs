/*
 * Defines thirteen int codes, 0 through 12 with no gaps, for the category whose ID appears in the
 * remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x00DA
    /// </remarks>
    public enum AuxiliaryDeviceErrorErrorLocation : int
    {
        /// <summary>
        /// Because this member is 0, it is also the enum's default value, so an unset field of this
        /// type reads as this name.
        /// </summary>
        IllegalTransactionAttempt = 0,
        IllegalDeviceAddress = 1,
        IllegalFunction = 2,
        IllegalDataAddress = 3,
        IllegalDataValue = 4,
        SlaveDeviceFailure = 5,
        Acknowledge = 6,
        SlaveDeviceBusy = 7,
        NegativeAcknowledge = 8,
        MemoryParityError = 9,
        GatewayPathUnavailable = 10,
        GatewayTargetFailedToRespond = 11,
        IllegalDeviceNumber = 12
    }
}
