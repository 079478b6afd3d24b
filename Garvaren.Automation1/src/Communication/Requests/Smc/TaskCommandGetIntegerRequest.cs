/*
 * Asks for an integer value tied to one task, picked by its task index, and translates it to and
 * from a Smc/TaskCommandGetInteger message body. The body is a fixed 8 bytes: the version stamp
 * followed by the task index. ToMessage writes them and CreateFrom reads them back in that order.
 * The reply is decoded through both CreateResponse implementations by
 * TaskCommandGetIntegerResponse.CreateFrom.
 */
using System.IO;

using Garvaren.Automation1.Communication.ClientServer;

namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class TaskCommandGetIntegerRequest : IRequest<TaskCommandGetIntegerResponse>
    {
        public TaskCommandGetIntegerRequest(uint taskIndex)
        {
            TaskIndex = taskIndex;
        }
        
        public uint TaskIndex { get; internal set; }
        
        /// <summary>
        /// Checks the message's opcode and subcode before reading, then fills a fresh instance from
        /// the body.
        /// </summary>
        internal static TaskCommandGetIntegerRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }

            if (message.RoutingKey.Opcode != (int)Opcode.Smc)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }

            if (message.RoutingKey.Subcode != (int)SmcSubcode.TaskCommandGetInteger)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }
            
            var result = new TaskCommandGetIntegerRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                var version = reader.ReadInt32();
                if (version != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Read as an unsigned 32-bit number. Nothing here checks it against any task
                // count.
                result.TaskIndex = reader.ReadUInt32();

                // Catches a body longer than 8 bytes; a shorter one throws from BinaryReader
                // before this point.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return result;
        }

        /// <summary>
        /// Used by CreateFrom, which sets TaskIndex from the body.
        /// </summary>
        private TaskCommandGetIntegerRequest()
        {
        }
        
        internal static readonly int RequestVersion = -2034000452;
        
        /// <summary>
        /// Both CreateResponse forms decode through the same method, so the reply's routing key is
        /// validated against TaskCommandGetInteger.
        /// </summary>
        TaskCommandGetIntegerResponse IRequest<TaskCommandGetIntegerResponse>.CreateResponse(Message message)
        {
            return TaskCommandGetIntegerResponse.CreateFrom(message);
        }
        
        IResponse IRequest.CreateResponse(Message message)
        {
            return TaskCommandGetIntegerResponse.CreateFrom(message);
        }
        
        /// <summary>
        /// The caller's contextKey goes into the routing key unchanged, alongside the fixed opcode
        /// and subcode.
        /// </summary>
        Message IRequest.ToMessage(int contextKey)
        {
            var messageDataSize = getMessageDataSize();
            var result = new byte[messageDataSize];
            using (var writer = new BinaryWriter(new MemoryStream(result)))
            {
                writer.Write(RequestVersion);
                writer.Write(this.TaskIndex);

                if(writer.BaseStream.Position != result.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }
            
            return new Message(
                new RoutingKey((int)Opcode.Smc, (int)SmcSubcode.TaskCommandGetInteger, contextKey), result);
        }
        
        private int getMessageDataSize()
        {
            // 4 bytes for the version plus 4 for the task index give 8 bytes.
            return unchecked((int)(4 // version
                             + 4 // taskIndex
                             ));
        }
    }
}
