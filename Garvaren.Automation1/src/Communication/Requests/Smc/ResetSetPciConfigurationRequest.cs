/*
 * Converts a request naming a drive communication type and a PCI device location to and from a
 * message with opcode 0x3 and subcode 0x3B. The payload is a version stamp, the communication type
 * as a four-byte integer and five four-byte fields of ConfigToSet, 28 bytes in all. ToMessage and
 * CreateFrom handle these fields in the same order, and replies are parsed by
 * ResetSetPciConfigurationResponse.
 */
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    using System.IO;
    using Garvaren.Automation1.Communication.ClientServer;
    
    /// <summary>
    /// Sets a PCI configuration device.
    /// </summary>
    public sealed class ResetSetPciConfigurationRequest : IRequest<ResetSetPciConfigurationResponse>
    {
        /// <summary>
        /// Written first and compared on read; ResetSetPciConfigurationResponse holds the same
        /// value.
        /// </summary>
        internal static readonly int RequestVersion = 1600991197;
        
        /// <summary>
        /// The configuration.
        /// </summary>
        public PciCommunicationsConfig ConfigToSet { get; internal set; } = new PciCommunicationsConfig();
        
        /// <summary>
        /// Used only by CreateFrom, which fills the ConfigToSet instance created by the property
        /// initializer.
        /// </summary>
        private ResetSetPciConfigurationRequest()
        {
        }
		
        /// <summary>
        /// Creates an instance of ResetSetPciConfigurationRequest
        /// </summary>
        /// <param name="communicationType">Communication type of drive(s) to configure.</param>
        /// <param name="configToSet">The configuration.</param>
        public ResetSetPciConfigurationRequest(
            ProtocolDriveCommunicationType communicationType,
            PciCommunicationsConfig configToSet)
        {
            this.CommunicationType = communicationType;
            // Stored as given; a null configToSet makes ToMessage throw a NullReferenceException
            // when it writes VendorId. The size sum does not read ConfigToSet.
            this.ConfigToSet = configToSet;
        }
        
        /// <summary>
        /// Communication type of drive(s) to configure.
        /// </summary>
        public ProtocolDriveCommunicationType CommunicationType { get; internal set; }
        
        /// <summary>
        /// A null message, a wrong opcode, a wrong subcode or a wrong stamp each throw before any
        /// field is read.
        /// </summary>
        internal static ResetSetPciConfigurationRequest CreateFrom(Message message)
        {
            if (message == null) { throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven(); }
            if (message.RoutingKey.Opcode != 0x3) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch(); }
            if (message.RoutingKey.Subcode != 0x3B) { throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch(); }
    
            ResetSetPciConfigurationRequest @object = new ResetSetPciConfigurationRequest();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                int requestVersion = reader.ReadInt32();
                if (requestVersion != RequestVersion) { throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch(); }
                // Casting an integer to an enum accepts any value, so a number that is not a
                // defined ProtocolDriveCommunicationType member passes through unchanged.
                @object.CommunicationType = ((ProtocolDriveCommunicationType)(reader.ReadInt32()));
                @object.ConfigToSet.VendorId = reader.ReadUInt32();
                @object.ConfigToSet.DeviceId = reader.ReadUInt32();
                @object.ConfigToSet.BusNumber = reader.ReadUInt32();
                @object.ConfigToSet.DeviceNumber = reader.ReadUInt32();
                @object.ConfigToSet.FunctionNumber = reader.ReadUInt32();
                // Only a 28-byte payload is accepted. Extra bytes raise InvalidDataException, and
                // missing ones make a read throw EndOfStreamException.
                if (reader.BaseStream.Position != message.Data.Length) { throw new InvalidDataException("Deserialization did not read the entire buffer."); }
            }
            return @object;
        }
        
        #region IRequest Interface Methods
        /// <summary>
        /// Both CreateResponse overloads parse the reply with
        /// ResetSetPciConfigurationResponse.CreateFrom.
        /// </summary>
        ResetSetPciConfigurationResponse IRequest<ResetSetPciConfigurationResponse>.CreateResponse(Message message)
        {
            return ResetSetPciConfigurationResponse.CreateFrom(message);
        }
        IResponse IRequest.CreateResponse(Message message)
        {
            return ResetSetPciConfigurationResponse.CreateFrom(message);
        }
        Message IRequest.ToMessage(int contextKey)
        {
            // The buffer cannot grow, so the seven writes below must total exactly the size
            // computed by getMessageDataSize.
            byte[] buffer = new byte[this.getMessageDataSize()];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(buffer)))
            {
                writer.Write(RequestVersion);
                // The enum is written as its underlying integer value, so the value CreateFrom
                // casts back to the enum is the same one.
                writer.Write(((int)(this.CommunicationType)));
                writer.Write(this.ConfigToSet.VendorId);
                writer.Write(this.ConfigToSet.DeviceId);
                writer.Write(this.ConfigToSet.BusNumber);
                writer.Write(this.ConfigToSet.DeviceNumber);
                writer.Write(this.ConfigToSet.FunctionNumber);
                if (writer.BaseStream.Position != buffer.Length) { throw new InvalidDataException("Serialization did not fill up the expected buffer size."); }
            }
            
            // Uses the same codes that CreateFrom checks; contextKey goes into the routing key
            // unchanged.
            return new Message(new RoutingKey(0x3, 0x3B, contextKey), buffer);
        }
        #endregion
        
        #region Malloc Helper Methods
        /// <summary>
        /// Gives 4 + 4 + 5 × 4 = 28 bytes. A new field must be added here, in ToMessage and in
        /// CreateFrom together.
        /// </summary>
        private int getMessageDataSize()
        {
            int messageSize = 4; //RequestVersion
            messageSize += 4; //CommunicationType
            messageSize += 4; //ConfigToSet.VendorId
            messageSize += 4; //ConfigToSet.DeviceId
            messageSize += 4; //ConfigToSet.BusNumber
            messageSize += 4; //ConfigToSet.DeviceNumber
            messageSize += 4; //ConfigToSet.FunctionNumber
            return messageSize;
        }
        #endregion
    }
}
