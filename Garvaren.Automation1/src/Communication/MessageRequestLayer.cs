/*
 * Turns typed requests and events into Messages and leaves the transport to subclasses through the
 * abstract SendMessage and BroadcastMessage. SendRequest sends the message, then checks the
 * reply's routing key. An error key is turned into a thrown exception, and any other key that
 * differs from the request's is an internal error. Only a reply whose key matches is handed back
 * to the request to build its response. SendEvent broadcasts and does not wait for a reply.
 */
using Garvaren.Automation1.Communication.ClientServer;
using Garvaren.Automation1.Communication.Requests.Failure;
using System;
using System.Threading;

namespace Garvaren.Automation1.Communication
{
    public abstract class MessageRequestLayer : IRequestLayer
    {
        public abstract Func<Message, MessageId, Message> ProcessIncomingMessageHandler { get; set; }

        public abstract Version ServerVersion { get; }

        public abstract bool IsLoggedIn { get; }

        protected abstract Message SendMessage(Message message, Action<double> sendProgress, TimeSpan replyTimeout, CancellationToken cancellationToken);

        protected abstract void BroadcastMessage(Message message);

        public abstract void Wait();

        public abstract void LogOut();


        public IResponse SendRequest(IRequest requestToSend, TimeSpan responseTimeout)
        {
            if (requestToSend == null)
            {
                throw new ArgumentNullException("requestToSend");
            }
            var requestMessage = requestToSend.ToMessage(0);
            // No progress callback and CancellationToken.None are passed, so responseTimeout is
            // the only limit the caller sets on the wait.
            Message responseMessage = this.SendMessage(requestMessage, null, responseTimeout, CancellationToken.None);
            if (responseMessage.RoutingKey == Requester.SendHelper.errorRoutingKey)
            {
                // The error reply is decoded first so that its error id and its integer and string
                // tokens can be handed to ExceptionResolver.
                ErrorResponse errorResponse = ErrorResponse.CreateFrom(responseMessage);
                Garvaren.Automation1.Communication.ExceptionResolver.ResolveAndThrow(errorResponse.Exception.ErrorId, errorResponse.Exception.IntegerToken0, errorResponse.Exception.StringToken0_String);
            }
            else if (responseMessage.RoutingKey != requestMessage.RoutingKey)
            {
                // Example: a request sent with key A and answered with key B fails with the text
                // "expected A, got B".
                throw ExceptionResolver.InternalErrorException_RequestSending_WrongResponseTypeReturned(string.Format("expected {0}, got {1}", requestMessage.RoutingKey, responseMessage.RoutingKey));
            }
            return requestToSend.CreateResponse(responseMessage);
        }

        public void SendEvent(IEvent eventToSend)
        {
            if (eventToSend == null)
            {
                throw new ArgumentNullException("eventToSend");
            }
            Message eventMessage = eventToSend.ToMessage(0);
            this.BroadcastMessage(eventMessage);
        }
    }
}
