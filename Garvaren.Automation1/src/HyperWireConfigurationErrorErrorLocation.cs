namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xF6
    /// </remarks>
    public enum HyperWireConfigurationErrorErrorLocation : int
    {
        InvalidBackplaneConfig = 1,
        InvalidChannelConfig = 2,
        InvalidPhysicalChain = 3
    }
}
