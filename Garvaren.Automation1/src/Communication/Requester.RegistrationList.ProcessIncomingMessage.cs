namespace Garvaren.Automation1.Communication
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Garvaren.Automation1.Communication.ClientServer;

    public sealed partial class Requester
    {
        public sealed partial class RegistrationList
        {
            /// <summary>
            /// Decoders found so far, keyed by opcode and subcode (the context key is left out,
            /// since one request type serves every context).
            /// </summary>
            private static readonly ConcurrentDictionary<Tuple<Type, int, int>, Func<Message, object>> decoders = new ConcurrentDictionary<Tuple<Type, int, int>, Func<Message, object>>();

            /// <summary>
            /// Hands an incoming message to the handler registered for its routing key. A request
            /// is answered with the handler's response, under the request's own routing key; an
            /// event is passed to its handler and gets no reply. A message nothing is registered
            /// for is refused.
            /// </summary>
            private Message processIncomingMessageCore(Message incomingMessage, MessageId messageId)
            {
                Func<IRequest, RequestMetadata, IResponse> requestHandler;
                Action<IEvent, RequestMetadata> eventHandler;
                lock (this.registrationLock)
                {
                    this.requestRegistrations.TryGetValue(incomingMessage.RoutingKey, out requestHandler);
                    this.eventRegistrations.TryGetValue(incomingMessage.RoutingKey, out eventHandler);
                }

                var requestMetadata = new RequestMetadata(messageId, incomingMessage.RoutingKey);
                if (requestHandler != null)
                {
                    IResponse response = requestHandler((IRequest)decode(typeof(IRequest), incomingMessage), requestMetadata);
                    if (response == null)
                    {
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_NullResponse();
                    }

                    return response.ToMessage(incomingMessage.RoutingKey.ContextKey);
                }

                if (eventHandler != null)
                {
                    eventHandler((IEvent)decode(typeof(IEvent), incomingMessage), requestMetadata);
                    return null;
                }

                throw ExceptionResolver.CommunicationException_RequestProcessing_UnknownRequestRegistration();
            }

            /// <summary>
            /// Turns a message into the request or event object it carries. Every request and
            /// event type reads itself with a static CreateFrom(Message) that refuses messages of
            /// another opcode or subcode; the first type of the wanted kind whose CreateFrom takes
            /// the message is remembered for later messages with the same opcode and subcode.
            /// </summary>
            private static object decode(Type kind, Message message)
            {
                var key = Tuple.Create(kind, message.RoutingKey.Opcode, message.RoutingKey.Subcode);
                if (decoders.TryGetValue(key, out Func<Message, object> decoder))
                {
                    return decoder(message);
                }

                IEnumerable<MethodInfo> candidates = typeof(RegistrationList).Assembly.GetTypes()
                    .Where(type => kind.IsAssignableFrom(type) && !type.IsInterface)
                    .Select(type => type.GetMethod("CreateFrom", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Message) }, null))
                    .Where(method => method != null);
                foreach (MethodInfo createFrom in candidates)
                {
                    object result;
                    try
                    {
                        result = createFrom.Invoke(null, new object[] { message });
                    }
                    catch (TargetInvocationException)
                    {
                        continue;
                    }

                    decoders[key] = m =>
                    {
                        try
                        {
                            return createFrom.Invoke(null, new object[] { m });
                        }
                        catch (TargetInvocationException ex)
                        {
                            throw ex.InnerException;
                        }
                    };
                    return result;
                }

                throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequest(message.RoutingKey.ToString());
            }
        }
    }
}
