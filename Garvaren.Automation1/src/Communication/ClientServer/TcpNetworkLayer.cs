using System;
using System.Net.Sockets;
using System.Threading;

namespace Garvaren.Automation1.Communication.ClientServer
{
    /// <summary>
    /// A network layer that leverages IP networking to provide inter-process or inter-machine communication.
    /// </summary>
    public sealed class TcpNetworkLayer : INetworkLayer, IDisposable
    {
        public bool IsConnected
        {
            get { return Interlocked.CompareExchange(ref isConnected, 1, 1) == 1; }
        }
        int isConnected = 1;

        private readonly Socket socket;
        private readonly object sendLock;
        private readonly object receiveLock;

        // Receive buffers start at this size and grow as data actually arrives
        private const int InitialReceiveBufferLength = 64 * 1024;

        private TcpNetworkLayer(Socket socket)
        {
            this.socket = socket;
            this.sendLock = new object();
            this.receiveLock = new object();
        }

        /// <summary>
        /// Creates a network layer around an already-established and accepted connection.
        /// </summary>
        /// <param name="socket"></param>
        /// <returns></returns>
        public static TcpNetworkLayer FromAccepted(Socket socket)
        {
            return new TcpNetworkLayer(socket);
        }

        /// <summary>
        /// Connects to a host.
        /// </summary>
        /// <param name="host">The host to connect to. This supports IPv6 and IPv4.</param>
        /// <param name="port">The port to connect to on the host.</param>
        /// <returns>
        /// A <see cref="TcpNetworkLayer"/> that can be used for communication with the specified host.
        /// </returns>
        /// <exception cref="ControllerCommunicationException">If a connection cannot be made</exception>
        public static TcpNetworkLayer ConnectTo(string host, int port)
        {
            // IPv6 sockets can accept IPv4 connections (IPv4-mapped-IPv6) however trying to connect
            // to an IPv4 host using IPv6-only sockets will fail
            Socket socket = new Socket(AddressFamily.InterNetworkV6 /*Address family since we are making a dual socket - we can accept ipv4 and ipv6 connections*/, SocketType.Stream, ProtocolType.Tcp)
            {
                Blocking = true,
                DualMode = true, // Dual socket - can accept ipv4 and ipv6 connections.
                NoDelay = true, // Disable Nagle - Lower latency is more important than a few extra bytes of packet overhead
            };
            try
            {
                socket.Connect(host, port);
            }
            catch (SocketException ex)
            {
                socket.Dispose();
                throw ExceptionResolver.CommunicationException_Connect_Failed((int)ex.SocketErrorCode);
            }

            return new TcpNetworkLayer(socket);
        }

        public void Dispose()
        {
            Disconnect();
        }

        public void Disconnect()
        {
            if (Interlocked.CompareExchange(ref isConnected, 0, 1) == 1)
            {
                // First setting IsDisconnected to true then attempting to shutdown/disconnect/dispose the socket
                // makes IsDisconnected optimistic, but it makes sure that if the above fails, we still don't think we're connected.

                // Need to call BOTH shutdown AND disconnect else dotnet will
                // report closed connections as still connected
                socket.Shutdown(SocketShutdown.Both);
                socket.Disconnect(false);
                socket.Dispose();
            }
        }

        /// <summary>
        /// Sends the chunk data to the host this network connection is connected to.
        /// </summary>
        public void SendData(byte[] data)
        {
            // TCP header
            // Identifier (4 bytes) = "A1TC"
            // Data Length (4 bytes) = data.Length
            byte[] tcpHeader = new byte[8];
            uint dataLength = (uint)data.Length;

            // Identifier
            tcpHeader[0] = (byte)'A';
            tcpHeader[1] = (byte)'1';
            tcpHeader[2] = (byte)'T';
            tcpHeader[3] = (byte)'C';

            // Data Length (4 bytes - message length with 0x00 padding)
            tcpHeader[4] = (byte)dataLength;
            tcpHeader[5] = (byte)(dataLength >> 8);
            tcpHeader[6] = (byte)(dataLength >> 16);
            tcpHeader[7] = (byte)(dataLength >> 24);

            lock (sendLock)
            {
                send(tcpHeader);
                send(data);
            }
        }

        /// <summary>
        /// Waits for and receives the next chunk of data from the host this network connection is connected to.
        /// </summary>
        public byte[] ReceiveData()
        {
            // TCP header
            // Identifier (4 bytes) = "A1TC"
            // Data Length (4 bytes) = data.Length
            byte[] tcpHeader = new byte[8];

            lock (receiveLock)
            {
                receive(tcpHeader);

                // Check that the response is properly formatted.
                if (tcpHeader[0] != 'A' || tcpHeader[1] != '1' || tcpHeader[2] != 'T' || tcpHeader[3] != 'C')
                {
                    this.Disconnect();
                    throw ExceptionResolver.DisconnectedException_NetworkLayer_InvalidTcpDataStream();
                }

                uint announcedLength = BitConverter.ToUInt32(tcpHeader, 4);
                if (announcedLength > int.MaxValue)
                {
                    this.Disconnect();
                    throw ExceptionResolver.DisconnectedException_NetworkLayer_InvalidTcpDataStream();
                }

                int dataLength = (int)announcedLength;
                byte[] data = new byte[Math.Min(dataLength, InitialReceiveBufferLength)];
                receive(data);
                while (data.Length < dataLength)
                {
                    int received = data.Length;
                    byte[] block = new byte[Math.Min(dataLength - received, received)];
                    receive(block);
                    Array.Resize(ref data, received + block.Length);
                    Buffer.BlockCopy(block, 0, data, received, block.Length);
                }
                return data;
            }
        }

        /// <summary>
        /// Helper function to send all the data from a buffer on this socket.
        /// This repeatedly sends until all the data has been sent.
        /// </summary>
        /// <param name="data">Data to send</param>
        private void send(byte[] data)
        {
            int tx = 0;
            while (tx < data.Length)
            {
                int value;
                SocketError error;

                value = socket.Send(data, tx, data.Length - tx, SocketFlags.None, out error);
                tx += value;

                if (error != SocketError.Success)
                {
                    this.Disconnect();
                    throw ExceptionResolver.InternalErrorException_NetworkLayer_TcpSendError((int)error);
                }
            }
        }

        /// <summary>
        /// Helper function to read all requested data from this socket.
        /// Repeatedly reads from the socket until the requested amount of data is received.
        /// </summary>
        private void receive(byte[] data)
        {
            int read = 0;
            while (read < data.Length)
            {
                int value;
                SocketError error;

                value = socket.Receive(data, read, data.Length - read, SocketFlags.None, out error);
                read += value;

                if (error != SocketError.Success)
                {
                    // Note that in the case of a local Socket.Disconnect, network error 10004 will attempt to
                    // be returned. This function makes sure that in the case where the local network layer was disconnected,
                    // we only ever throw exceptions of type DisconnectedException so that the rest of the code
                    // doesn't need to check for both exceptions.
                    if (error == SocketError.Interrupted)
                    {
                        // This is a user disconnect
                        this.Disconnect();
                        throw ExceptionResolver.DisconnectedException_NetworkLayer_NotConnectedCantReceive();
                    }
                    else
                    {
                        // This is some other failure
                        this.Disconnect();
                        throw ExceptionResolver.InternalErrorException_NetworkLayer_TcpReceiveError((int)error);
                    }
                }
                else if (value == 0)
                {
                    // If the error code returned was success, but we read nothing, that means the socket has been disconnected.
                    this.Disconnect();
                    throw ExceptionResolver.DisconnectedException_NetworkLayer_NotConnectedCantReceive();
                }
            }
        }
    }
}
