namespace Garvaren.Automation1.Communication
{
  using System;

  using Garvaren.Automation1.Communication.ClientServer;

  /// <summary>
  /// Sends requests with a response timeout and one-way events, and exposes login state and server
  /// version; incoming messages go through a settable handler that gets a Message and its
  /// MessageId.
  /// </summary>
  public interface IRequestLayer
  {
    Func<Message, MessageId, Message> ProcessIncomingMessageHandler { get; set; }

    Version ServerVersion { get; }

    bool IsLoggedIn { get; }

    IResponse SendRequest(IRequest requestToSend, TimeSpan responseTimeout);

    void SendEvent(IEvent eventToSend);

    void Wait();

    void LogOut();
  }
}
