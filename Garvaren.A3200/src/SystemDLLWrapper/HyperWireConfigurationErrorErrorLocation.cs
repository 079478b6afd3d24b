/*
 * Three HyperWire configuration error locations, 1 to 3, with none at 0.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum HyperWireConfigurationErrorErrorLocation : int
    {
        InvalidBackplaneConfig = 1,
        InvalidChannelConfig = 2,
        InvalidPhysicalChain = 3,
    }
}
