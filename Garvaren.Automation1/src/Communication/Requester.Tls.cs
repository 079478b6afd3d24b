namespace Garvaren.Automation1.Communication
{
    public sealed partial class Requester
    {
        /// <summary>
        /// Gets the a1 server default TLS port, the port of encrypted connections
        /// (<see cref="ClientServer.TlsNetworkLayer"/>).
        /// </summary>
        /// <value>The default TLS port.</value>
        public static int DefaultTlsPort
        {
            get
            {
                return 12201;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the connection to the server is carried over TLS.
        /// </summary>
        public bool IsCommunicationEncrypted => this.requestLayer is ClientRequestLayer clientRequestLayer && clientRequestLayer.Client.IsCommunicationEncrypted;
    }
}
