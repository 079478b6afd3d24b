/*
 * Defines two int codes, 1 and 2, and carries no category remark.
 */
namespace Garvaren.Automation1
{
    public enum CommunicationsFailureErrorLocation : int
    {
        CommunicationsEventSetTx = 1,
        CommunicationsEventSetRx = 2
    }
}
