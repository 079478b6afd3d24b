/*
 * Numbers the places where an asynchronous communication error can be raised within its category.
 * The values run from 1 through 10 without gaps.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x000F
    /// </remarks>
    public enum AsynchronousCommunicationErrorErrorLocation : int
    {
        AsyncErrorRespTimeout = 1,
        AsyncTransmitAckComplete = 2,
        AsyncReceiveAckComplete = 3,
        AsyncReceiveBadNode = 4,
        AsyncTimeoutTx = 5,
        AsyncTimeoutRx = 6,
        AsyncError4 = 7,
        AsyncBadNodes = 8,
        AsyncBadDipSwitch = 9,
        AsyncCommandBadNode = 10
    }
}
