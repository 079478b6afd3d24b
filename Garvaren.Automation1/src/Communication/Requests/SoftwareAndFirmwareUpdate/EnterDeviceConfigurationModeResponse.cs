/*
 * Carries a list of warning records back for the exchange routed by opcode 12 and subcode 6. The
 * payload is the version stamp, a 4-byte record count, then per record ErrorId, IntegerToken0, a
 * 4-byte byte count and that many StringToken0 bytes. getMessageDataSize must predict this layout
 * exactly, because ToMessage writes into a fixed buffer and then checks that it is full.
 * CreateFrom reads the same order back and rejects leftover bytes.
 */
using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate
{
    /// <summary>
    /// The private constructor leaves the empty-array default in place until CreateFrom overwrites
    /// the warnings.
    /// </summary>
    public sealed class EnterDeviceConfigurationModeResponse : IResponse
    {
        /// <summary>
        /// Private constructor for deserialization.
        /// </summary>
        private EnterDeviceConfigurationModeResponse()
        {
        }

        /// <summary>
        /// Constructor to populate all data.
        /// </summary>
        /// <param name="controllerInitializationWarnings">Controller Initialization Warnings.</param>
        public EnterDeviceConfigurationModeResponse(RequestException[] controllerInitializationWarnings)
        {
            // This replaces the property's empty-array default with the caller's array.
            ControllerInitializationWarnings = controllerInitializationWarnings;
        }

        // Arrays
        public RequestException[] ControllerInitializationWarnings { get; internal set; } = new RequestException[] { };
        /// <summary>
        /// The count is recomputed from the current array on each access, so sizing, writing and
        /// reading agree only if the array is not swapped between them.
        /// </summary>
        internal Int32 ControllerInitializationWarnings_Length => ControllerInitializationWarnings.Length;

        /// <summary>
        /// Converts a message to a specific request.
        /// </summary>
        /// <param name="message">Given message.</param>
        /// <returns>If the message is a specifically typed request, a specifically typed request object will be returned.</returns>
        internal static EnterDeviceConfigurationModeResponse CreateFrom(Message message)
        {
            // Null is tested first because the routing checks below dereference the message.
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Check opcode/subcode
            if (message.RoutingKey.Opcode != 12) // SoftwareAndFirmwareUpdate category
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            else if (message.RoutingKey.Subcode != 6) // EnterDeviceConfigurationMode subcode
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Begin deserializing.
            EnterDeviceConfigurationModeResponse request = new EnterDeviceConfigurationModeResponse();
            // The reader wraps message.Data. Running out of bytes in any read below throws
            // EndOfStreamException, not a translation error.
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check version first.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Deserialize all std arrays.
                request.ControllerInitializationWarnings = SerializationHelper.CreateArray<RequestException>(SerializationHelper.ReadArrayLength(reader, 1), () => { return new RequestException(); });
                for (int i = 0; i < request.ControllerInitializationWarnings_Length; ++i)
                {
                    // The read order must mirror ToMessage: ErrorId, IntegerToken0, then the
                    // length-prefixed StringToken0.
                    request.ControllerInitializationWarnings[i].ErrorId = reader.ReadInt32();
                    request.ControllerInitializationWarnings[i].IntegerToken0 = reader.ReadInt32();
                    
                    // Parse the StringToken0 string.
                    request.ControllerInitializationWarnings[i].StringToken0 = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => { return (byte)0; });
                    // The array already has its final length, so this reads exactly that many
                    // bytes, one ReadByte per element.
                    SerializationHelper.DeserializeArray(request.ControllerInitializationWarnings[i].StringToken0, () => { return reader.ReadByte(); });
                }

                // End deserializing.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    // Bytes left after the last record, for example a count that understates the
                    // records sent, are refused here.
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        // Serializes this request to a message.
        Message IResponse.ToMessage(int contextKey)
        {
            // Serialize manually
            var messageData = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);

                // Manually write array params.
                writer.Write(ControllerInitializationWarnings_Length); for (int i = 0; i < ControllerInitializationWarnings_Length; ++i) { writer.Write(ControllerInitializationWarnings[i].ErrorId); writer.Write(ControllerInitializationWarnings[i].IntegerToken0); writer.Write(ControllerInitializationWarnings[i].StringToken0_Length); SerializationHelper.SerializeArray(ControllerInitializationWarnings[i].StringToken0, delegate(byte serialize_value) { writer.Write(serialize_value); }); }

                // This catches a size estimate that exceeds what was written. An estimate too
                // small fails earlier, because the fixed stream cannot grow.
                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            // The routing codes equal those of EnterDeviceConfigurationModeRequest, so replies
            // pair with that request.
            return new Message(new RoutingKey(12, 6, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;

            messageDataSize += 4; // RequestVersion
            // The record count is always present, so an empty warning list still gives 4 + 4 = 8
            // bytes.
            messageDataSize += 4; // ControllerInitializationWarnings Length
            // Example: one warning whose StringToken0 is 3 bytes adds 4 + 4 + 4 + 3 = 15, for a
            // total of 23 bytes.
            for (int i = 0; i < ControllerInitializationWarnings_Length; ++i)
            {
                messageDataSize += 4; // ControllerInitializationWarnings[i].ErrorId
                messageDataSize += 4; // ControllerInitializationWarnings[i].IntegerToken0
                messageDataSize += 4; // ControllerInitializationWarnings[i].StringToken0 Length
                // Each token byte is written as one byte, so the token's length adds directly.
                messageDataSize += ControllerInitializationWarnings[i].StringToken0_Length; // ControllerInitializationWarnings[i].StringToken0
            }
            
            return messageDataSize;
        }

        // Version of this request
        internal static readonly Int32 RequestVersion = -1397323954;
    }
}
