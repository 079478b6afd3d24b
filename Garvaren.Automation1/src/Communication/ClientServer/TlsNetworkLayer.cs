/*
 * Sends and receives length-prefixed messages over a TCP connection wrapped in TLS 1.2.
 * ConnectToSecure builds the only instance, after the handshake succeeds. Each message is an
 * 8-byte header of four marker bytes and a 32-bit length, followed by the data. Separate locks let
 * one thread send while another receives, and keep the parts of two messages from interleaving.
 * Any I/O failure calls Disconnect and raises a disconnected exception. The isConnected flag
 * ensures the stream and client are closed only once.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace Garvaren.Automation1.Communication.ClientServer
{
    /// <summary>
    /// A network layer like <see cref="TcpNetworkLayer"/> (the same framing: 'A1TC', then the
    /// 32-bit little-endian length, then the data) carried inside a TLS stream. The server is
    /// trusted only when its certificate has the expected SHA-1 thumbprint.
    /// </summary>
    public sealed class TlsNetworkLayer : INetworkLayer, IDisposable
    {
        public bool IsConnected
        {
            // CompareExchange with equal new and comparand values never changes the field, so this
            // is an atomic read of the flag.
            get { return Interlocked.CompareExchange(ref isConnected, 1, 1) == 1; }
        }
        /// <summary>
        /// The flag starts at 1 because an instance only exists after a successful connect and
        /// handshake.
        /// </summary>
        int isConnected = 1;

        private readonly TcpClient tcpClient;
        private readonly SslStream sslStream;
        private readonly object sendLock = new object();
        private readonly object receiveLock = new object();

        private TlsNetworkLayer(TcpClient tcpClient, SslStream sslStream)
        {
            this.tcpClient = tcpClient;
            this.sslStream = sslStream;
        }

        /// <summary>
        /// Connects to <paramref name="host"/> and authenticates the server against
        /// <paramref name="expectedCertificate"/>, a hex SHA-1 thumbprint without delimiters.
        /// </summary>
        public static TlsNetworkLayer ConnectToSecure(string host, int port, string expectedCertificate)
        {
            var tcpClient = new TcpClient { NoDelay = true };
            try
            {
                tcpClient.Connect(host, port);
                // The validation callback accepts the server only when its certificate's SHA-1
                // thumbprint equals expectedCertificate, ignoring case. It does not look at the
                // chain or policy errors. Passing false leaves the TCP stream to be closed with
                // the SslStream.
                var sslStream = new SslStream(tcpClient.GetStream(), false,
                    (sender, certificate, chain, errors) => certificate != null && string.Equals(new X509Certificate2(certificate).Thumbprint, expectedCertificate, StringComparison.OrdinalIgnoreCase));
                sslStream.AuthenticateAsClient(host, null, SslProtocols.Tls12, false);
                return new TlsNetworkLayer(tcpClient, sslStream);
            }
            catch (AuthenticationException)
            {
                tcpClient.Close();
                throw ExceptionResolver.DisconnectedException_NetworkLayer_NotConnectedCantReceive();
            }
            catch
            {
                tcpClient.Close();
                throw;
            }
        }

        public void Dispose()
        {
            Disconnect();
        }

        public void Disconnect()
        {
            // Only the caller that swaps the flag from 1 to 0 disposes the streams, so repeated or
            // concurrent calls, for example from both send and receive failing, do nothing.
            if (Interlocked.CompareExchange(ref isConnected, 0, 1) == 1)
            {
                sslStream.Dispose();
                tcpClient.Close();
            }
        }

        public void SendData(byte[] data)
        {
            byte[] tlsHeader = new byte[8];
            uint dataLength = (uint)data.Length;

            tlsHeader[0] = (byte)'A';
            tlsHeader[1] = (byte)'1';
            tlsHeader[2] = (byte)'T';
            tlsHeader[3] = (byte)'C';

            // The length is written least significant byte first. For example, 300 bytes (0x12C)
            // gives 0x2C, 0x01, 0x00, 0x00.
            tlsHeader[4] = (byte)dataLength;
            tlsHeader[5] = (byte)(dataLength >> 8);
            tlsHeader[6] = (byte)(dataLength >> 16);
            tlsHeader[7] = (byte)(dataLength >> 24);

            // Holding the lock across both writes keeps each header directly followed by its own
            // data when several threads send.
            lock (sendLock)
            {
                try
                {
                    sslStream.Write(tlsHeader);
                    sslStream.Write(data);
                }
                catch (IOException)
                {
                    this.Disconnect();
                    throw ExceptionResolver.DisconnectedException_NetworkLayer_NotConnectedCantSend();
                }
            }
        }

        public byte[] ReceiveData()
        {
            byte[] tlsHeader = new byte[8];

            lock (receiveLock)
            {
                receive(tlsHeader);

                // A wrong marker means the stream is out of step. The connection is dropped,
                // because no later header could be found reliably.
                if (tlsHeader[0] != 'A' || tlsHeader[1] != '1' || tlsHeader[2] != 'T' || tlsHeader[3] != 'C')
                {
                    this.Disconnect();
                    throw ExceptionResolver.DisconnectedException_NetworkLayer_InvalidTcpDataStream();
                }

                // On a little-endian host, BitConverter reads back the byte order that SendData
                // writes.
                uint announcedLength = BitConverter.ToUInt32(tlsHeader, 4);
                // Lengths above int.MaxValue cannot be an array size, so they are treated as a
                // corrupt stream. A length of 0 yields an empty array without reading.
                if (announcedLength > int.MaxValue)
                {
                    this.Disconnect();
                    throw ExceptionResolver.DisconnectedException_NetworkLayer_InvalidTcpDataStream();
                }

                byte[] data = new byte[(int)announcedLength];
                receive(data);
                return data;
            }
        }

        /// <summary>
        /// Fills the whole buffer, because a single SslStream.Read may return fewer bytes than
        /// asked for.
        /// </summary>
        private void receive(byte[] data)
        {
            int read = 0;
            while (read < data.Length)
            {
                int value;
                try
                {
                    value = sslStream.Read(data, read, data.Length - read);
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
                {
                    this.Disconnect();
                    throw ExceptionResolver.DisconnectedException_NetworkLayer_NotConnectedCantReceive();
                }

                // Read returning 0 means the peer closed the connection before the buffer was
                // full.
                if (value == 0)
                {
                    this.Disconnect();
                    throw ExceptionResolver.DisconnectedException_NetworkLayer_NotConnectedCantReceive();
                }
                read += value;
            }
        }
    }
}
