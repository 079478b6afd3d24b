/*
 * Distinguishes two connection setups: local-or-server as 0, client as 1.
 */
namespace Garvaren.Automation1.DotNet
{
    internal enum SetupConnectionMode
    {
        LocalOrServer = 0,
        Client = 1,
    }
}
