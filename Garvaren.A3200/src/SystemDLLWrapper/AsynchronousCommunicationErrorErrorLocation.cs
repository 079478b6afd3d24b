/*
 * Asynchronous communication error locations run from 1 to 10 without gaps. A zero-initialized
 * value has no name, and its ToString() returns "0".
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum AsynchronousCommunicationErrorErrorLocation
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
