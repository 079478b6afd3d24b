namespace Garvaren.Automation1.Communication
{
  using Garvaren.Automation1.Communication.ClientServer;

  /// <summary>
  /// Requests build an outgoing Message for a context key and turn the reply Message into a
  /// response; the generic form returns a TResponse.
  /// </summary>
  public interface IRequest
  {
    Message ToMessage(int contextKey);

    IResponse CreateResponse(Message reply);
  }

  public interface IRequest<TResponse> : IRequest
    where TResponse : IResponse
  {
    new TResponse CreateResponse(Message reply);
  }
}
