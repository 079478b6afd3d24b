/*
 * Twelve HyperWire communication error locations are numbered 1 to 12 with no gaps. Any int
 * outside that range, including the default 0, casts to an unnamed value.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum HyperWireCommunicationErrorErrorLocation : int
    {
        InvalidAsynchronousNode = 1,
        InvalidCommunicationState = 2,
        InvalidAsynchronousCommand = 3,
        InvalidCommunicationChannel = 4,
        ConfiguringDrives = 5,
        TooLargeAsyncSend = 6,
        AsyncBusRetries = 7,
        TooLargeAsyncResponse = 8,
        BusResetTimeout = 9,
        NotNetworkMaster = 10,
        EmptyAsyncResponse = 11,
        NoEnumerateResponse = 12,
    }
}
