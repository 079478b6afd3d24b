/*
 * Adapts one logged-in Client to the MessageRequestLayer contract by forwarding every member to
 * it, so the handler property, server version, login state, waiting, logout, sending and
 * broadcasting all act on that single connection.
 */
using System;
using System.Threading;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication
{
    public class ClientRequestLayer : MessageRequestLayer
    {
        public Client Client { get; }

        public override Func<Message, MessageId, Message> ProcessIncomingMessageHandler
        {
            get { return this.Client.ProcessIncomingMessageHandler; }
            set { this.Client.ProcessIncomingMessageHandler = value; }
        }

        public override Version ServerVersion => this.Client.ServerVersion;

        public override bool IsLoggedIn => this.Client.IsLoggedIn;

        /// <summary>
        /// Private, so LogIn is the only way to get an instance, and each instance wraps a Client
        /// that Client.LogIn has already returned.
        /// </summary>
        private ClientRequestLayer(Client client)
        {
            this.Client = client;
        }

        public static ClientRequestLayer LogIn(INetworkLayer networkLayer, string userName, string password, ILogger logger)
        {
            // The null first argument, 64000 and the two-second span are fixed here and callers
            // cannot choose them; if Client.LogIn throws, no layer is created.
            Client client = Client.LogIn(null, networkLayer, userName, password, 64000, TimeSpan.FromSeconds(2), logger);
            return new ClientRequestLayer(client);
        }

        public override void Wait()
        {
            Client.Wait();
        }

        public override void LogOut()
        {
            Client.LogOut();
        }

        protected override Message SendMessage(Message message, Action<double> sendProgress, TimeSpan replyTimeout, CancellationToken cancellationToken)
        {
            return Client.SendMessage(message, sendProgress, replyTimeout, cancellationToken);
        }

        protected override void BroadcastMessage(Message message)
        {
            Client.BroadcastMessage(message);
        }
    }
}
