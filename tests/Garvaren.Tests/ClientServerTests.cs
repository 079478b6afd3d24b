/*
 * Runs a Server on a loopback TCP listener started in the constructor, and stops it in Dispose by
 * cancelling its token and waiting up to ten seconds. Clients log in through
 * ClientRequestLayer.LogIn, and the server's credential delegate accepts only the fixed password.
 * In one test, a client registers a handler for the get-clients server request and a second client
 * sends that request, so the routing delegate must pass it to the handler. The other test checks
 * the error id for a wrong password.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.Server;
using Xunit;

namespace Garvaren.Tests
{
	/// <summary>
	/// Part 003: the part's own Server on a TCP listener, clients logging in through the handshake,
	/// and a request answered by a handler registered on another client.
	/// </summary>
	public class ClientServerTests : IDisposable
	{
		private const string Password = "secret";
		private readonly CancellationTokenSource stopServer = new CancellationTokenSource();
		private readonly Task serverTask;
		private readonly Server server;
		private readonly int port;
		/// <summary>
		/// Stays zero until a handler registers; while it is zero, the routing delegate sends
		/// requests to no client.
		/// </summary>
		private int handlerClientId;

		public ClientServerTests()
		{
			// Binding port 0 lets the operating system choose a free port, which is read and then
			// released so the server's listener can bind it.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			var listener = new TcpNetworkLayerListener();
			listener.BindAndListen(port);
			// Server requests (opcode 2) go to the client that handles them; nothing else is routed.
			server = new Server(
				(clientId, userName, password) => password == Password ? 0 : -1,
				routingKey => routingKey.Opcode == 2 && handlerClientId != 0 ? new[] { handlerClientId } : new int[0],
				clientId => { },
				null);
			// Listen runs on a long-running task so that the constructor returns while the server
			// accepts clients; cancelling stopServer ends it.
			serverTask = Task.Factory.StartNew(() => server.Listen(new INetworkLayerListener[] { listener }, stopServer.Token), TaskCreationOptions.LongRunning);
		}

		public void Dispose()
		{
			stopServer.Cancel();
			serverTask.Wait(TimeSpan.FromSeconds(10));
		}

		private ClientRequestLayer logIn(string password)
		{
			return ClientRequestLayer.LogIn(TcpNetworkLayer.ConnectTo("127.0.0.1", port), "user", password, null);
		}

		[Fact]
		public void RequestIsAnsweredByTheRegisteredHandler()
		{
			ClientRequestLayer handlerLayer = logIn(Password);
			var handler = new Requester(handlerLayer);
			handler.Register.ServerGetClients((request, metadata) => new GetClientsResponse(server.LoggedInClientIds.ToArray()), 0);
			// Set only after Register, so requests are routed to this client once its handler
			// exists; the handler answers with the server's logged-in ids.
			handlerClientId = handlerLayer.Client.ClientId;

			ClientRequestLayer clientLayer = logIn(Password);
			GetClientsResponse response = new Requester(clientLayer).Send.ServerGetClients(new GetClientsRequest());

			// Both clients are logged in, so the answer holds exactly their two ids; sorting both
			// sides makes the comparison ignore order.
			Assert.Equal(new[] { handlerClientId, clientLayer.Client.ClientId }.OrderBy(id => id), response.LoggedInClientIds.OrderBy(id => id));
			clientLayer.LogOut();
			handlerLayer.LogOut();
		}

		[Fact]
		public void WrongPasswordGivesTheLogInError()
		{
			// The credential delegate returns -1 for any other password, and LogIn surfaces that
			// as a ControllerCommunicationException carrying the incorrect-credentials error id.
			var error = Assert.Throws<ControllerCommunicationException>(() => logIn("wrong"));
			Assert.Equal((int)ErrorId.CommunicationException_Connect_IncorrectCredentials, error.Error);
		}
	}
}
