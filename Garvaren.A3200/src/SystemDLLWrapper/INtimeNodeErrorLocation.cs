/*
 * Eight INtime node error locations numbered 1 to 8; 0, the default of the type, has no member.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum INtimeNodeErrorLocation : int
    {
        NodeNotFound = 1,
        NodeStartFailed = 2,
        NodeStartTimeout = 3,
        INtimeServicesTimeout = 4,
        INtimeNetworkingTimeout = 5,
        INtimeNetworkConfiguration = 6,
        INtimeRegistryConfiguration = 7,
        UnsupportedRtosVersion = 8,
    }
}
