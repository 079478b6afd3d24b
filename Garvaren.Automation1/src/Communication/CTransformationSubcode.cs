/*
 * Integer subcodes starting at 1, so a zero value names no member.
 */
namespace Garvaren.Automation1.Communication
{
    public enum CTransformationSubcode : int
    {
        StartProcess = 1,
        StopProcess = 2,
    }
}
