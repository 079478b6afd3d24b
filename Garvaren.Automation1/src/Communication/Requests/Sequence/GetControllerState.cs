/*
 * Builds and parses the Message pair used to ask for the controller's current ControllerState. The
 * request body holds only the shared version value. The reply body holds that value followed by
 * the state as a 32-bit integer. The sender calls ToMessage through the interface, and the
 * receiver calls CreateFrom. CreateFrom checks the routing key, then the version, then the exact
 * body length, and only then returns an object. Both classes use the same routing key pair and
 * version value, so a change to one must be copied to the other.
 */
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Sequence
{
    public sealed class GetControllerStateRequest : IRequest<GetControllerStateResponse>
    {
        /// <summary>
        /// Written first in every body and compared on read. The response class holds the same
        /// value, and a message whose first four bytes differ is rejected with a version mismatch
        /// error.
        /// </summary>
        internal static readonly int RequestVersion = -1684852040;


        public GetControllerStateRequest() { }


        /// <summary>
        /// Rebuilds a request from a received message. The routing key checks run before any byte
        /// is read, so a message meant for another operation fails with a translation error rather
        /// than a data error.
        /// </summary>
        internal static GetControllerStateRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 27)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            var result = new GetControllerStateRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // The body must be exactly the four version bytes, so any trailing byte makes the
                // message invalid.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        /// <summary>
        /// Both CreateResponse implementations delegate to the same parser, so callers using the
        /// generic or the non-generic interface get the same result.
        /// </summary>
        GetControllerStateResponse IRequest<GetControllerStateResponse>.CreateResponse(Message message)
        {
            return GetControllerStateResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return GetControllerStateResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer is sized up front, and a MemoryStream over a fixed array cannot grow.
            // Writing more than getMessageDataSize allows therefore throws, and writing less is
            // caught by the position check below.
            var bytes = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(bytes)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != bytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 27, contextKey), bytes);
        }
        private int getMessageDataSize()
        {            
            return sizeof(int);
        }
    }

    public sealed class GetControllerStateResponse : IResponse
    {
        internal static readonly int RequestVersion = -1684852040;

        public ControllerState CurrentState { get; internal set; }

        private GetControllerStateResponse() { }

        public GetControllerStateResponse(ControllerState currentState)
        {
            this.CurrentState = currentState;
        }

        internal static GetControllerStateResponse CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            if (message.RoutingKey.Opcode != 8)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            if (message.RoutingKey.Subcode != 27)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            var result = new GetControllerStateResponse();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
				// The cast to ControllerState does not check that the integer is a defined member,
				// so an unknown value passes through unchanged.
				result.CurrentState = (ControllerState)reader.ReadInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }
            return result;
        }

        Message IResponse.ToMessage(int contextKey)
        {
            var bytes = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(bytes)))
            {
                // The layout is version then state, eight bytes in all, matching the order
                // CreateFrom reads and the sum in getMessageDataSize.
                writer.Write(RequestVersion);
	            writer.Write((int)CurrentState);
                if (writer.BaseStream.Position != bytes.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            return new Message(new RoutingKey(8, 27, contextKey), bytes);
        }
        private int getMessageDataSize()
        {            
            return sizeof(int)+
                sizeof(int);
        }
    }
}
