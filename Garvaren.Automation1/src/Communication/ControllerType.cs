/*
 * Two controller kinds; PcBased is 0 and so the default value.
 */
namespace Garvaren.Automation1.Communication
{
    public enum ControllerType : int
    {
        PcBased = 0,
        DriveBased = 1,
    }
}
