/*
 * Defines a single int code, 3; the values 0 to 2 and every other int are unnamed.
 */
namespace Garvaren.Automation1
{
    public enum NormalcyErrorErrorLocation : int
    {
        NormalcyRolloverCountsZero = 3
    }
}
