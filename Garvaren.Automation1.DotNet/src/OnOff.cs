/*
 * Maps Off and On to 0 and 1, the two switch states.
 */
namespace Garvaren.Automation1.DotNet
{
    internal enum OnOff
    {
        Off = 0,
        On = 1,
    }
}
