/*
 * Defines one int code, 1, and has no category remark.
 */
namespace Garvaren.Automation1
{
    public enum FileAccessDeniedErrorLocation : int
    {
        UnknownFileAccessDenied = 1
    }
}
