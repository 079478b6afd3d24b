using System;
using System.Net;
using System.Net.Sockets;

namespace Garvaren.Automation1.Communication.ClientServer
{
    /// <summary>
    /// Listens for connections from a TCP network layer
    /// </summary>
    public class TcpNetworkLayerListener : INetworkLayerListener, IDisposable
    {
        private Socket? listenSocket;

        public void BindAndListen(int listenPort)
        {
            listenSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp)
            {
                Blocking = true,
                DualMode = true,
                NoDelay = true
            };
            listenSocket.Bind(new IPEndPoint(IPAddress.IPv6Any, listenPort));
            listenSocket.Listen(1000);
        }

        /// <summary>
        /// Returns a new TCP network layer that has accepted a new connection.
        /// </summary>
        public INetworkLayer? TryAccept()
        {
            if (listenSocket!.Poll(0, SelectMode.SelectRead))
            {
                return TcpNetworkLayer.FromAccepted(listenSocket.Accept());
            }

            return null;
        }

        public void Dispose()
        {
            listenSocket?.Dispose();
        }
    }
}
