/*
 * Defines one int code, 1, with no category remark attached.
 */
namespace Garvaren.Automation1
{
    public enum DebuggingErrorErrorLocation : int
    {
        FileOutOfDate = 1
    }
}
