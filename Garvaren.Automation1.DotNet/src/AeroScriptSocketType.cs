/*
 * Distinguishes TCP connection sockets from listener sockets, implicitly numbered 0, 1.
 */
namespace Garvaren.Automation1.DotNet
{
	internal enum AeroScriptSocketType
    {
        TcpConnectionSocket,
        TcpListenerSocket
    }
}
