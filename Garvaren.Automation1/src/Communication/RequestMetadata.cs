using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication
{
	/// <summary>
	/// What a request or event handler learns about an incoming message besides its content: the
	/// message id, and with it the id of the client that sent it, and the routing key it came in
	/// on.
	/// </summary>
	public sealed class RequestMetadata
	{
		/// <summary>Initializes a new instance of the RequestMetadata type.</summary>
		/// <param name="messageId">The id of the incoming message.</param>
		/// <param name="routingKey">The routing key of the incoming message.</param>
		public RequestMetadata(MessageId messageId, RoutingKey routingKey)
		{
			MessageId = messageId;
			RoutingKey = routingKey;
		}

		/// <summary>Gets the id of the incoming message.</summary>
		public MessageId MessageId { get; }

		/// <summary>Gets the id of the client that sent the message.</summary>
		public int ClientId => MessageId.ClientId;

		/// <summary>Gets the routing key of the incoming message; its context key is the one the handler was registered for.</summary>
		public RoutingKey RoutingKey { get; }
	}
}
