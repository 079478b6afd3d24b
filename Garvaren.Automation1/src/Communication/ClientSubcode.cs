/*
 * Four subcodes numbered 1 to 4; a zero value matches no member.
 */
namespace Garvaren.Automation1.Communication
{
    public enum ClientSubcode : int
    {
        ExclusiveClientType = 1,
        OnServerHeartbeat = 2,
        OnClientLogIn = 3,
        OnClientLogOut = 4,
    }
}
