/*
 * Pairs a client id with the network layer used to reach that client; it only holds these two
 * read-only values.
 */
namespace Garvaren.Automation1.Communication.ClientServer
{
    public sealed class ClientProxy
    {
        public ClientProxy(int clientId, INetworkLayer networkLayer)
        {
            this.ClientId = clientId;
            this.NetworkLayer = networkLayer;
        }

        public int ClientId { get; }

        public INetworkLayer NetworkLayer { get; }
    }
}
