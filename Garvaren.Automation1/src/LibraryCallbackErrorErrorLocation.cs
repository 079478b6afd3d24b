/*
 * Defines one int code, 1, and carries no category remark.
 */
namespace Garvaren.Automation1
{
    public enum LibraryCallbackErrorErrorLocation : int
    {
        CallbackNotRegistered = 1
    }
}
