using System;
using Garvaren.Automation1.Communication.ClientServer;
using System.IO;
namespace Garvaren.Automation1.Communication.Requests.ControllerCapabilities
{
    /// <summary>
    /// BEGIN(GetSupportedAxesTasksResponseDocBlock)
    /// GetSupportedAxesTasksResponse
    /// BEGIN(Description)
    /// Get the number of supported axes and tasks from the controller.
    /// END(Description)
    ///
    /// BEGIN(Properties)
    ///  : NumberOfSupportedAxes
    ///      Non-nullable : @"System.Int32"
    ///      Default value : write-only
    /// 
    ///    The number of supported axes
    /// 
    ///    - Minimum value for read-only properties is `0`
    ///    - Maximum value for read-only properties is `2147483647`
    ///  : NumberOfSupportedTasks
    ///      Non-nullable : @"System.Int32"
    ///      Default value : write-only
    /// 
    ///    The number of supported tasks
    /// 
    ///    - Minimum value for read-only properties is `0`
    ///    - Maximum value for read-only properties is `2147483647`
    /// END(Properties)
    /// END(GetSupportedAxesTasksResponseDocBlock)
    /// 
    /// BEGIN(GetSupportedAxesTasksRequestDocBlock)
    /// GetSupportedAxesTasksRequest
    /// BEGIN(Description)
    /// Determine the max number of supported axes and tasks of the current software and firmware.
    /// END(Description)
    ///
    /// BEGIN(Properties)
    ///  (None)
    /// END(Properties)
    /// END(GetSupportedAxesTasksRequestDocBlock)
    /// </summary>
    public sealed class GetSupportedAxesTasksRequest : IRequest<GetSupportedAxesTasksResponse>
    {
        /// <summary>
        /// Constructor for the GetSupportedAxesTasksRequest request.
        /// </summary>
        public GetSupportedAxesTasksRequest()
        {
        }

        /// <summary>
        /// Decodes the request with opcode 11 and subcode 1. The request carries no fields, so its
        /// payload is only the 4-byte version.
        /// </summary>
        internal static GetSupportedAxesTasksRequest CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 11)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 1)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var request = new GetSupportedAxesTasksRequest();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Any bytes after the version are rejected, because this request defines no
                // fields.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        /// <summary>
        /// Both CreateResponse overloads go to the same decoder, so the typed and untyped paths
        /// yield identical results.
        /// </summary>
        GetSupportedAxesTasksResponse IRequest<GetSupportedAxesTasksResponse>.CreateResponse(ClientServer.Message message)
        {
            return GetSupportedAxesTasksResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(ClientServer.Message message)
        {
            return GetSupportedAxesTasksResponse.CreateFrom(message);
        }

        Garvaren.Automation1.Communication.ClientServer.Message IRequest.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The request and its response share the routing key (11, 1). The same key is
            // therefore checked in both CreateFrom methods.
            return new ClientServer.Message(new RoutingKey(11, 1, contextKey), messageData);
        }

        /// <summary>
        /// The payload is 4 bytes: the version only.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += sizeof(int);
            return size;
        }

        /// <summary>
        /// The version number of this request class.
        /// </summary>
        internal static readonly int RequestVersion = 426413505;
    }

    /// <inheritdoc cref="GetSupportedAxesTasksRequest" />
    public sealed class GetSupportedAxesTasksResponse : IResponse
    {
        /// <summary>
        /// Used only by CreateFrom, which sets both counts from the message.
        /// </summary>
        private GetSupportedAxesTasksResponse()
        {
        }

        /// <summary>
        /// Constructor for the GetSupportedAxesTasksResponse response.
        /// </summary>
        /// <param name="numberOfSupportedAxes">The number of supported axes</param>
        /// <param name="numberOfSupportedTasks">The number of supported tasks</param>
        public GetSupportedAxesTasksResponse(int numberOfSupportedAxes, int numberOfSupportedTasks)
        {
            NumberOfSupportedAxes = numberOfSupportedAxes;
            NumberOfSupportedTasks = numberOfSupportedTasks;
        }

        /// <summary>
        /// The number of supported axes
        /// </summary>
        public int NumberOfSupportedAxes { get; internal set; }
        /// <summary>
        /// The number of supported tasks
        /// </summary>
        public int NumberOfSupportedTasks { get; internal set; }

        /// <summary>
        /// The payload is the version followed by the axis count and the task count, each a
        /// little-endian int32. Both counts are taken as read, without range checks, so negative
        /// values pass through.
        /// </summary>
        internal static GetSupportedAxesTasksResponse CreateFrom(ClientServer.Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != 11)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != 1)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            var response = new GetSupportedAxesTasksResponse();

            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }
                // The axes count comes before the tasks count. Swapping these two reads would
                // silently exchange the two values.
                response.NumberOfSupportedAxes = reader.ReadInt32();
                response.NumberOfSupportedTasks = reader.ReadInt32();
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return response;
        }

        Garvaren.Automation1.Communication.ClientServer.Message IResponse.ToMessage(int contextKey)
        {
            byte[] messageData = new byte[getMessageDataSize()];
            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);
                writer.Write(NumberOfSupportedAxes);
                writer.Write(NumberOfSupportedTasks);
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new ClientServer.Message(new RoutingKey(11, 1, contextKey), messageData);
        }

        /// <summary>
        /// The size is 12 bytes: version, axes and tasks, each 4.
        /// </summary>
        private int getMessageDataSize()
        {
            int size = 0;
            size += sizeof(int);
            size += sizeof(int);
            size += sizeof(int);
            return size;
        }

        /// <summary>
        /// The version number of this request class.
        /// </summary>
        internal static readonly int RequestVersion = 426413505;
    }
}
