namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0014
    /// </remarks>
    public enum CommunicationsCardConfigurationErrorLocation : int
    {
        NoRealTimeCardSupport = 1,
        SpecificCommunicationsCardSelection = 2
    }
}
