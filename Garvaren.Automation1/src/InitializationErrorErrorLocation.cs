/*
 * Defines four int codes, 1 through 4, for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0097
    /// </remarks>
    public enum InitializationErrorErrorLocation : int
    {
        /// <summary>
        /// These member names end in 1, 3 and 4 while their values are 1, 2 and 3, so the suffix in
        /// a name is not its code.
        /// </summary>
        InitTaskEngineFail1 = 1,
        InitTaskEngineFail3 = 2,
        InitTaskEngineFail4 = 3,
        EventSMCStartedFailed = 4
    }
}
