using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.IO;

namespace Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate
{
    /// <summary>
    /// Carries a firmware file plus three identifying words. Layout: version (4), file length (4),
    /// file bytes, DriveId (4), BoardRevision (4), OldestCompatibleFirmwareVersion (4).
    /// </summary>
    public sealed class PerformInitialControllerProvisionRequest : IRequest<PerformInitialControllerProvisionResponse>
    {
        /// <summary>
        /// Private constructor for deserialization.
        /// </summary>
        private PerformInitialControllerProvisionRequest()
        {
        }

        /// <summary>
        /// Constructor to populate all data.
        /// </summary>
        /// <param name="updateFileData">Scalar binary blob containing a firmware file.</param>
        /// <param name="driveId">PCB ID of the drive (used to ensure target board is correct).</param>
        /// <param name="boardRevision">Revision of the target board (used to ensure target board is correct).</param>
        /// <param name="oldestCompatibleFirmwareVersion">Oldest firmware version which is compatible.  If the current firmware version is lower than this value, then update is performed without performing firmware correctness checks. Normally this should just be the firmware version already on the drive.  However, the user could attempt to run newer firmware on the drive by using this.  Also, the user could downgrade from newer firmware by using this.</param>
        public PerformInitialControllerProvisionRequest(byte[] updateFileData,uint driveId,uint boardRevision,uint oldestCompatibleFirmwareVersion)
        {
            // The array is stored by reference, not copied, so later changes by the caller change
            // what gets serialized. Passing null here makes UpdateFileData_Length throw when the
            // message is sized.
            UpdateFileData = updateFileData;
            DriveId = driveId;
            BoardRevision = boardRevision;
            OldestCompatibleFirmwareVersion = oldestCompatibleFirmwareVersion;
        }

        // Arrays
        public byte[] UpdateFileData { get; internal set; } = new byte[] { };
        /// <summary>
        /// The length prefix is a signed 32-bit int, so the file size is bounded by Int32 and by
        /// the total size sum below.
        /// </summary>
        internal Int32 UpdateFileData_Length => UpdateFileData.Length;

        // Data members
        public uint DriveId { get; internal set; }
        public uint BoardRevision { get; internal set; }
        public uint OldestCompatibleFirmwareVersion { get; internal set; }

        /// <summary>
        /// Parses a message into a PerformInitialControllerProvisionRequest.
        /// </summary>
        /// <param name="message">Given message.</param>
        /// <returns>The parsed PerformInitialControllerProvisionRequest.</returns>
        internal static PerformInitialControllerProvisionRequest CreateFrom(Message message)
        {
            if (message == null)
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            }
            // Check opcode/subcode
            if (message.RoutingKey.Opcode != 12) // SoftwareAndFirmwareUpdate category
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            }
            else if (message.RoutingKey.Subcode != 5) // PerformInitialControllerProvision subcode
            {
                throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();
            }

            // Begin deserializing.
            PerformInitialControllerProvisionRequest request = new PerformInitialControllerProvisionRequest();
            using (var reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                // Check version first.
                if (reader.ReadInt32() != RequestVersion)
                {
                    throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                }

                // Deserialize all std arrays.
                request.UpdateFileData = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => { return (byte)0; });
                // The array length comes straight from the message. A negative prefix or one
                // larger than the remaining bytes is refused when it is read.
                SerializationHelper.DeserializeArray(request.UpdateFileData, () => { return reader.ReadByte(); });

                // Deserialize single member items.
                request.DriveId = reader.ReadUInt32();
                request.BoardRevision = reader.ReadUInt32();
                request.OldestCompatibleFirmwareVersion = reader.ReadUInt32();

                // End deserializing.
                if (reader.BaseStream.Position != message.Data.Length)
                {
                    throw new InvalidDataException("Deserialization did not read the entire buffer.");
                }
            }

            return request;
        }

        // Returns the appropriately typed response.
        PerformInitialControllerProvisionResponse IRequest<PerformInitialControllerProvisionResponse>.CreateResponse(Message message)
        {
            return PerformInitialControllerProvisionResponse.CreateFrom(message);
        }

        // Creates a generic response  (for internal code re-use)
        IResponse IRequest.CreateResponse(Message message)
        {
            return PerformInitialControllerProvisionResponse.CreateFrom(message);
        }

        // Serializes this request to a message.
        Message IRequest.ToMessage(int contextKey)
        {
            // Serialize manually
            var messageData = new byte[this.getMessageDataSize()];

            using (var writer = new BinaryWriter(new MemoryStream(messageData)))
            {
                writer.Write(RequestVersion);

                // Manually write array params.
                writer.Write(UpdateFileData_Length); SerializationHelper.SerializeArray(UpdateFileData, delegate(byte serialize_value) { writer.Write(serialize_value); });

                // Manually write single member items.
                writer.Write(DriveId);
                writer.Write(BoardRevision);
                writer.Write(OldestCompatibleFirmwareVersion);

                if (writer.BaseStream.Position != messageData.Length)
                {
                    throw new InvalidDataException("Serialization did not fill up the expected buffer size.");
                }
            }

            return new Message(new RoutingKey(12, 5, contextKey), messageData);
        }

        private int getMessageDataSize()
        {
            int messageDataSize = 0;

            messageDataSize += 4; // RequestVersion
            messageDataSize += 4; // UpdateFileData Length
            // For example, a 1000-byte file gives 4 + 4 + 1000 + 4 + 4 + 4 = 1020 bytes. A file
            // near Int32.MaxValue would overflow this sum.
            messageDataSize += UpdateFileData_Length; // UpdateFileData
            messageDataSize += 4; // DriveId
            messageDataSize += 4; // BoardRevision
            messageDataSize += 4; // OldestCompatibleFirmwareVersion
            
            return messageDataSize;
        }

        // Version of this request
        internal static readonly Int32 RequestVersion = 238452187;
    }
}
