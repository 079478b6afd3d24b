/*
 * Defines a single int code, 1, and carries no category remark.
 */
namespace Garvaren.Automation1
{
    public enum CriticalSectionErrorLocation : int
    {
        MaxCriticalSectionNestDepth = 1
    }
}
