/*
 * Run levels numbered 0 to 3; Off is 0 and the default.
 */
namespace Garvaren.Automation1.Communication
{
    public enum ControllerRunLevel : int
    {
        Off = 0,
        Loader = 1,
        FullNoProgramAutomation = 2,
        Full = 3,
    }
}
