/*
 * Defines eleven int codes, 1 through 11 with no gaps, for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x00F2
    /// </remarks>
    public enum HyperWireCommunicationErrorErrorLocation : int
    {
        /// <summary>
        /// The values run without gaps from here, so Enum.IsDefined is true for exactly 1 to 11.
        /// </summary>
        InvalidAsynchronousNode = 1,
        InvalidCommunicationState = 2,
        InvalidAsynchronousCommand = 3,
        InvalidCommunicationChannel = 4,
        TooLargeAsyncSend = 5,
        AsyncBusRetries = 6,
        TooLargeAsyncResponse = 7,
        BusResetTimeout = 8,
        NotNetworkMaster = 9,
        EmptyAsyncResponse = 10,
        NoEnumerateResponse = 11
    }
}
