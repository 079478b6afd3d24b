/*
 * Lists six Ethernet communication-lost locations numbered 1 to 6; 0, the enum default, matches
 * none of them.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum EthernetCommunicationLostErrorLocation : int
    {
        EnetCommunTimeout = 1,
        EnetReceiveError1 = 2,
        EnetReceiveError2 = 3,
        EnetSendError1 = 4,
        EnetInternalError = 5,
        EnetInternalError3 = 6,
    }
}
