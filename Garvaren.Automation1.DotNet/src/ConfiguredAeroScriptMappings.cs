namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Xml.Linq;
    using System.Linq;
    using System.Collections.Generic;
    using Garvaren.Automation1.Communication;

    /// <summary>
    /// AeroScript Mappings Configuration.
    /// </summary>
    public sealed class ConfiguredAeroScriptMappings : ConfigurationItem
    {
        /// <summary>
        /// Enumeration that represents the data type for a Modbus register.
        /// </summary>
        public enum ModbusRegisterDataType
        {
            /// <summary>
            /// Float32 data type.
            /// </summary>
            Float32,

            /// <summary>
            /// Float64 data type.
            /// </summary>
            Float64,

            /// <summary>
            /// UInt8 data type.
            /// </summary>
            UInt8,

            /// <summary>
            /// UInt16 data type.
            /// </summary>
            UInt16,

            /// <summary>
            /// UInt32 data type.
            /// </summary>
            UInt32,

            /// <summary>
            /// UInt64 data type.
            /// </summary>
            UInt64,

            /// <summary>
            /// Int8 data type.
            /// </summary>
            Int8,

            /// <summary>
            /// Int16 data type.
            /// </summary>
            Int16,

            /// <summary>
            /// Int32 data type.
            /// </summary>
            Int32,

            /// <summary>
            /// Int64 data type.
            /// </summary>
            Int64,

            /// <summary>
            /// Bit data type.
            /// </summary>
            Bit
        }

        /// <summary>
        /// Enumeration that represents classification of the mapping.
        /// </summary>
        public enum ModbusRegisterClassification
        {
            /// <summary>
            /// Input words mapping.
            /// </summary>
            InputWords,

            /// <summary>
            /// Output words mapping.
            /// </summary>
            OutputWords,

            /// <summary>
            /// Input bits mapping.
            /// </summary>
            InputBits,

            /// <summary>
            /// Output bits mapping.
            /// </summary>
            OutputBits,

            /// <summary>
            /// Status for the output words mapping.
            /// </summary>
            OutputWordsStatus,

            /// <summary>
            /// Status for the output bits mapping.
            /// </summary>
            OutputBitsStatus
        }

        /// <summary>
        /// Enumeration that represents the data type for an Ethercat mapping.
        /// </summary>
        public enum EthercatMappingDataType
        {
            /// <summary>
            /// UInt8 data type.
            /// </summary>
            UInt8,

            /// <summary>
            /// UInt16 data type.
            /// </summary>
            UInt16,

            /// <summary>
            /// UInt32 data type.
            /// </summary>
            UInt32,

            /// <summary>
            /// Int8 data type.
            /// </summary>
            Int8,

            /// <summary>
            /// Int16 data type.
            /// </summary>
            Int16,

            /// <summary>
            /// Int32 data type.
            /// </summary>
            Int32,

            /// <summary>
            /// Float32 data type.
            /// </summary>
            Float32,

            /// <summary>
            /// Float64 data type.
            /// </summary>
            Float64
        }

        /// <summary>
        /// Enumeration that represents classification of the Ethercat mapping.
        /// </summary>
        public enum EthercatMappingType
        {
            /// <summary>
            /// RxPdo mapping type.
            /// </summary>
            RxPdo,

            /// <summary>
            /// TxPdo mapping type.
            /// </summary>
            TxPdo
        }

        /// <summary>
        /// Configured AeroScript Mappings.
        /// </summary>
        /// <param name="modbusServer">Modbus server.</param>
        /// <param name="clientConnections">Modbus client connections.</param>
        /// <param name="ethercat">Ethercat connection.</param>
        public ConfiguredAeroScriptMappings(ModbusServerConnection modbusServer, IEnumerable<ModbusClientConnection> clientConnections, EthercatConnection ethercat)
        {
            // The array copy is taken here, so later changes to the caller's sequence do not reach
            // this configuration; a null server or EtherCAT connection is allowed and means that
            // section is absent.
            if (clientConnections == null)
            {
                throw new ArgumentNullException(nameof(clientConnections));
            }

            ModbusServer = modbusServer;
            // ToArray enumerates the caller's sequence exactly once and fixes its order, which is
            // also the order the clients are written back out in GetBytes.
            ModbusClients = clientConnections.ToArray();
            Ethercat = ethercat;
        }

        /// <summary>
        /// Parses a stored mappings file; any failure inside the try block, from a missing
        /// attribute to a bad number or unknown type name, surfaces as one invalid-file error
        /// rather than the underlying exception.
        /// </summary>
        internal ConfiguredAeroScriptMappings(byte[] content)
        {
            if (content == null)
            {
                throw new ArgumentNullException(nameof(content));
            }

            // Version checking happens before the try block, so a schema or version mismatch
            // raises whatever LoadXmlFromBytes throws and is not rewrapped as a parse error.
            VersionedXmlFile.LoadXmlFromBytes(content, Constants.SupportedAeroScriptMappingsSchemaVersion, Constants.OldestCompatibleAeroScriptMappingsFileVersion, out XElement mappingsElement);

            try
            {
                // Lookup from enum member name to value, so a "type" attribute must match a member
                // name exactly, with the same case; for example "Float32" resolves but "float32"
                // throws KeyNotFoundException, which the catch turns into the invalid-file error.
                Dictionary<string, ModbusRegisterDataType> modbusDataTypeDictionary = ((ModbusRegisterDataType[])Enum.GetValues(typeof(ModbusRegisterDataType))).ToDictionary(enumeration => enumeration.ToString());
                // Same lookup for EtherCAT types; this enum has no UInt64, Int64 or Bit, so those
                // names are rejected here even though Modbus accepts them.
                Dictionary<string, EthercatMappingDataType> ethercatDataTypeDictionary = ((EthercatMappingDataType[])Enum.GetValues(typeof(EthercatMappingDataType))).ToDictionary(enumeration => enumeration.ToString());

                // A file without this element leaves ethernetElement null, and the next access
                // throws inside the try, so it is reported as an invalid file.
                XElement ethernetElement = mappingsElement.Element("IndustrialEthernet");

                // Modbus Server parsing.
                ModbusServer = ParseModbusServer(ethernetElement.Element("ModbusServer"));

                // Modbus Clients parsing.
                ModbusClients = ethernetElement.Elements("ModbusClient")
                    .Select((element, index) => ParseModbusClient(element, index))
                    .ToArray();

                // Ethercat Slaves parsing.
                Ethercat = ParseEthercat(ethernetElement.Element("EthercatSlave"));

                // Local functions -- START
                ModbusServerConnection ParseModbusServer(XElement serverElement)
                {
                    // A missing ModbusServer element is valid and yields a null ModbusServer,
                    // matching how GetBytes omits the element when the server is null.
                    if (serverElement == null)
                    {
                        return null;
                    }

                    // Registers.
                    IEnumerable<ModbusRegister> inputBits = serverElement.Elements("InputBits").Select(item => ParseModbusRegister(ModbusRegisterClassification.InputBits, item));
                    // These sequences are lazy; they are evaluated only when the connection
                    // constructor calls ToArray, which is still inside the try block, so their
                    // parse errors are still caught.
                    IEnumerable<ModbusRegister> outputBits = serverElement.Elements("OutputBits").Select(item => ParseModbusRegister(ModbusRegisterClassification.OutputBits, item));
                    IEnumerable<ModbusRegister> inputWords = serverElement.Elements("InputWords").Select(item => ParseModbusRegister(ModbusRegisterClassification.InputWords, item));
                    IEnumerable<ModbusRegister> outputWords = serverElement.Elements("OutputWords").Select(item => ParseModbusRegister(ModbusRegisterClassification.OutputWords, item));

                    // Registers are grouped by classification in the order input bits, output
                    // bits, input words, output words, regardless of their order in the file.
                    return new ModbusServerConnection(
                        serverElement.Attribute("name").Value,
                        int.Parse(serverElement.Attribute("id").Value),
                        inputBits.Concat(outputBits).Concat(inputWords).Concat(outputWords));
                }

                // The index is the client's position among ModbusClient elements, starting at 0,
                // so reordering clients in the file changes their indices.
                ModbusClientConnection ParseModbusClient(XElement clientElement, int index)
                {
                    // Registers.
                    IEnumerable<ModbusRegister> inputBits = clientElement.Elements("InputBits").Select(item => ParseModbusRegister(ModbusRegisterClassification.InputBits, item));
                    IEnumerable<ModbusRegister> outputBits = clientElement.Elements("OutputBits").Select(item => ParseModbusRegister(ModbusRegisterClassification.OutputBits, item));
                    IEnumerable<ModbusRegister> inputWords = clientElement.Elements("InputWords").Select(item => ParseModbusRegister(ModbusRegisterClassification.InputWords, item));
                    IEnumerable<ModbusRegister> outputWords = clientElement.Elements("OutputWords").Select(item => ParseModbusRegister(ModbusRegisterClassification.OutputWords, item));
                    // Status registers exist only for clients; the server parser never reads these
                    // element names.
                    IEnumerable<ModbusRegister> outputWordsStatus = clientElement.Elements("OutputWordsStatus").Select(item => ParseModbusRegister(ModbusRegisterClassification.OutputWordsStatus, item));
                    IEnumerable<ModbusRegister> outputBitsStatus = clientElement.Elements("OutputBitsStatus").Select(item => ParseModbusRegister(ModbusRegisterClassification.OutputBitsStatus, item));

                    // Output bits status is concatenated before output words status, the reverse
                    // of the order the two are read above.
                    return new ModbusClientConnection(
                        clientElement.Attribute("name").Value,
                        int.Parse(clientElement.Attribute("serverId").Value),
                        clientElement.Attribute("serverIp").Value,
                        int.Parse(clientElement.Attribute("serverPort").Value),
                        inputBits.Concat(outputBits).Concat(inputWords).Concat(outputWords).Concat(outputBitsStatus).Concat(outputWordsStatus),
                        index);
                }

                // Every attribute is required; a missing one makes .Value throw on null, and a
                // non-integer address or count makes int.Parse throw, both ending in the
                // invalid-file error.
                ModbusRegister ParseModbusRegister(ModbusRegisterClassification modbusRegisterClassification, XElement item)
                {
                    return new ModbusRegister(
                        modbusRegisterClassification,
                        item.Attribute("name").Value,
                        int.Parse(item.Attribute("bitAddress").Value),
                        int.Parse(item.Attribute("byteAddress").Value),
                        int.Parse(item.Attribute("count").Value),
                        item.Attribute("comment").Value,
                        modbusDataTypeDictionary[item.Attribute("type").Value]);
                }

                // A missing EthercatSlave element yields a null Ethercat, mirroring GetBytes,
                // which writes no element in that case.
                EthercatConnection ParseEthercat(XElement ethercatElement)
                {
                    if (ethercatElement == null)
                    {
                        return null;
                    }

                    IEnumerable<EthercatMapping> mappingsRx = ethercatElement.Elements("RxPdo").Select(item => ParseEthercatMapping(EthercatMappingType.RxPdo, item));
                    IEnumerable<EthercatMapping> mappingsTx = ethercatElement.Elements("TxPdo").Select(item => ParseEthercatMapping(EthercatMappingType.TxPdo, item));

                    // RxPdo mappings always come before TxPdo mappings in the result, whatever
                    // their interleaving in the file.
                    return new EthercatConnection(ethercatElement.Attribute("name").Value, mappingsRx.Concat(mappingsTx));
                }

                EthercatMapping ParseEthercatMapping(EthercatMappingType mappingType, XElement item)
                {
                    return new EthercatMapping(
                        mappingType,
                        item.Attribute("name").Value,
                        int.Parse(item.Attribute("bitAddress").Value),
                        int.Parse(item.Attribute("byteAddress").Value),
                        int.Parse(item.Attribute("count").Value),
                        item.Attribute("comment").Value,
                        ethercatDataTypeDictionary[item.Attribute("type").Value]);
                }
                // Local functions -- END
            }
            catch
            {
                // The original exception is discarded, so the message does not say which element
                // or attribute failed.
                throw ExceptionResolver.InternalErrorException_MappingsConfiguration_FileInvalid("Error parsing file.");
            }
        }

        /// <summary>
        /// Modbus Client connections.
        /// </summary>
        public IReadOnlyList<ModbusClientConnection> ModbusClients { get; }

        /// <summary>
        /// Modbus Server connection.
        /// </summary>
        public ModbusServerConnection ModbusServer { get; }

        /// <summary>
        /// Ethercat connection.
        /// </summary>
        public EthercatConnection Ethercat { get; }

        /// <summary>
        /// Serializes back to the versioned format that the byte constructor reads; element and
        /// attribute names on both sides must stay in step.
        /// </summary>
        internal override byte[] GetBytes()
        {
            // Modbus server.
            XElement serverElement = null;

            // The num* count attributes are written only for the server; the reader never reads
            // them, so they must stay consistent with the registers but cannot fix up a mismatch.
            if (ModbusServer != null)
            {
                serverElement = new XElement(
                    "ModbusServer",
                    new XAttribute("name", ModbusServer.Name),
                    new XAttribute("id", ModbusServer.ID),
                    new XAttribute("numInputWords", ModbusServer.Registers.Count(register => register.Classification == ModbusRegisterClassification.InputWords)),
                    new XAttribute("numOutputWords", ModbusServer.Registers.Count(register => register.Classification == ModbusRegisterClassification.OutputWords)),
                    new XAttribute("numInputBits", ModbusServer.Registers.Count(register => register.Classification == ModbusRegisterClassification.InputBits)),
                    new XAttribute("numOutputBits", ModbusServer.Registers.Count(register => register.Classification == ModbusRegisterClassification.OutputBits)),
                    ModbusServer.Registers.Select(register => ConvertModbusRegisterToXElement(register)));
            }

            // Modbus clients.
            XElement[] clientElements = ModbusClients.Select(client => new XElement(
                "ModbusClient",
                new XAttribute("name", client.Name),
                new XAttribute("serverId", client.ServerID),
                new XAttribute("serverIp", client.ServerIPAddress),
                new XAttribute("serverPort", client.ServerPort),
                client.Registers.Select(register => ConvertModbusRegisterToXElement(register)))).ToArray();

            // Ethercat slave.
            XElement ethercatElement = Ethercat == null ? null : new XElement(
                "EthercatSlave",
                new XAttribute("name", Ethercat.Name),
                new XAttribute("stackConfiguration", "120IntegerFloat"),
                Ethercat.Mappings.Select(mapping => ConvertEthercatMappingToXElement(mapping)));

            // Null elements passed to XElement are ignored, so an absent server or EtherCAT
            // section simply produces no child element.
            return VersionedXmlFile.CreateAsBytes(Constants.SupportedAeroScriptMappingsSchemaVersion, Constants.OldestCompatibleAeroScriptMappingsFileVersion, new XElement("IndustrialEthernet", serverElement, clientElements, ethercatElement));

            // Local functions -- START
            XElement ConvertModbusRegisterToXElement(ModbusRegister register)
            {
                // The element name is the classification's enum name, which is exactly what the
                // reader matches on; renaming an enum member breaks reading of existing files.
                return new XElement(
                    register.Classification.ToString(),
                    new XAttribute("name", register.Name),
                    new XAttribute("bitAddress", register.BitAddress),
                    new XAttribute("byteAddress", register.ByteAddress),
                    new XAttribute("count", register.Count),
                    new XAttribute("comment", register.Comment),
                    new XAttribute("type", register.Type));
            }

            XElement ConvertEthercatMappingToXElement(EthercatMapping mapping)
            {
                // The element name RxPdo or TxPdo comes from the enum name, and the type attribute
                // from the data type's name, both of which the reader looks up by string.
                return new XElement(
                    mapping.EthercatMappingType.ToString(),
                    new XAttribute("name", mapping.Name),
                    new XAttribute("bitAddress", mapping.BitAddress),
                    new XAttribute("byteAddress", mapping.ByteAddress),
                    new XAttribute("count", mapping.Count),
                    new XAttribute("comment", mapping.Comment),
                    new XAttribute("type", mapping.DataType));
            }
            // Local functions -- END
        }

        /// <summary>
        /// Modbus Server Connection.
        /// </summary>
        public sealed class ModbusServerConnection
        {
            /// <summary>
            /// Modbus Server connection.
            /// </summary>
            /// <param name="name">Connection name.</param>
            /// <param name="id">Connection ID.</param>
            /// <param name="registers">Connection registers.</param>
            /// <param name="index">Connection index.</param>
            public ModbusServerConnection(string name, int id, IEnumerable<ModbusRegister> registers, int index = 0)
            {
                Name = name;
                ID = id;
                // The registers are copied once, so the connection is unaffected by later changes
                // to the source sequence; a null registers argument throws.
                Registers = registers.ToArray();
                Index = index;
            }
            
            /// <summary>
            /// Modbus connection name.
            /// </summary>
            public string Name { get; }

            /// <summary>
            /// Modbus connection ID.
            /// </summary>
            public int ID { get; }

            /// <summary>
            /// Modbus connection index.
            /// </summary>
            public int Index { get; }

            /// <summary>
            /// Modbus connection registers.
            /// </summary>
            public IReadOnlyList<ModbusRegister> Registers { get; }
        }

        /// <summary>
        /// Modbus Client Connection.
        /// </summary>
        public sealed class ModbusClientConnection
        {
            /// <summary>
            /// Modbus Client connection.
            /// </summary>
            /// <param name="name">Connection name.</param>
            /// <param name="serverID">Connection server ID.</param>
            /// <param name="serverIPAddress">Connection server IP address.</param>
            /// <param name="serverPort">Connection server port.</param>
            /// <param name="registers">Connection registers.</param>
            /// <param name="index">Connection index.</param>
            public ModbusClientConnection(string name, int serverID, string serverIPAddress, int serverPort, IEnumerable<ModbusRegister> registers, int index = -1)
            {
                Name = name;
                ServerID = serverID;
                ServerIPAddress = serverIPAddress;
                ServerPort = serverPort;
                // Same single copy as the server; the default index of -1 marks a client built in
                // code rather than read from a file.
                Registers = registers.ToArray();
                Index = index;
            }

            /// <summary>
            /// Modbus client name.
            /// </summary>
            public string Name { get; }

            /// <summary>
            /// Modbus client's server ID.
            /// </summary>
            public int ServerID { get; }

            /// <summary>
            /// Modbus client's server IP address.
            /// </summary>
            public string ServerIPAddress { get; }

            /// <summary>
            /// Modbus client's server port.
            /// </summary>
            public int ServerPort { get; }

            /// <summary>
            /// Modbus client's index.
            /// </summary>
            public int Index { get; }

            /// <summary>
            /// Modbus client's registers.
            /// </summary>
            public IReadOnlyList<ModbusRegister> Registers { get; }
        }

        /// <summary>
        /// Modbus Register.
        /// </summary>
        public sealed class ModbusRegister
        {
            /// <summary>
            /// Modbus Register.
            /// </summary>
            /// <param name="classification">Register classification.</param>
            /// <param name="name">Register name.</param>
            /// <param name="bitAddress">Register bit address.</param>
            /// <param name="byteAddress">Register byte address.</param>
            /// <param name="count">Register count.</param>
            /// <param name="comment">Register comment.</param>
            /// <param name="type">Register data type.</param>
            public ModbusRegister(ModbusRegisterClassification classification, string name, int bitAddress, int byteAddress, int count, string comment, ModbusRegisterDataType type)
            {
                Name = name;
                BitAddress = bitAddress;
                ByteAddress = byteAddress;
                Count = count;
                Comment = comment;
                Type = type;
                Classification = classification;
            }

            /// <summary>
            /// Modbus register classification.
            /// </summary>
            public ModbusRegisterClassification Classification { get; }

            /// <summary>
            /// Modbus register name.
            /// </summary>
            public string Name { get; }

            /// <summary>
            /// Modbus register bit address.
            /// </summary>
            public int BitAddress { get; }

            /// <summary>
            /// Modbus register byte address.
            /// </summary>
            public int ByteAddress { get; }

            /// <summary>
            /// Modbus register count.
            /// </summary>
            public int Count { get; }

            /// <summary>
            /// Modbus register comment.
            /// </summary>
            public string Comment { get; }

            /// <summary>
            /// Modbus register data type.
            /// </summary>
            public ModbusRegisterDataType Type { get; }
        }

        /// <summary>
        /// Ethercat Connection.
        /// </summary>
        public sealed class EthercatConnection
        {
            /// <summary>
            /// Ethercat Connection.
            /// </summary>
            /// <param name="name">Connection name.</param>
            /// <param name="mappings">Connection mappings.</param>
            public EthercatConnection(string name, IEnumerable<EthercatMapping> mappings)
            {
                Name = name;
                // Index is never assigned here, so it always stays 0.
                Mappings = mappings.ToArray();
            }

            /// <summary>
            /// Ethercat connection name.
            /// </summary>
            public string Name { get; }

            /// <summary>
            /// Ethercat connection index.
            /// </summary>
            public int Index { get; }

            /// <summary>
            /// Ethercat connection mappings.
            /// </summary>
            public IReadOnlyCollection<EthercatMapping> Mappings { get; }
        }

        /// <summary>
        /// Ethercat Mapping.
        /// </summary>
        public sealed class EthercatMapping
        {
            /// <summary>
            /// Ethercat Mapping.
            /// </summary>
            /// <param name="ethercatMappingType">Mapping type.</param>
            /// <param name="name">Mapping name.</param>
            /// <param name="bitAddress">Mapping bit address.</param>
            /// <param name="byteAddress">Mapping byte address.</param>
            /// <param name="count">Mapping count.</param>
            /// <param name="comment">Mapping comment.</param>
            /// <param name="dataType">Mapping data type.</param>
            public EthercatMapping(EthercatMappingType ethercatMappingType, string name, int bitAddress, int byteAddress, int count, string comment, EthercatMappingDataType dataType)
            {
                EthercatMappingType = ethercatMappingType;
                Name = name;
                BitAddress = bitAddress;
                ByteAddress = byteAddress;
                Count = count;
                Comment = comment;
                DataType = dataType;
            }

            /// <summary>
            /// Ethercat mapping type.
            /// </summary>
            public EthercatMappingType EthercatMappingType { get; }
            
            /// <summary>
            /// Ethercat mapping name.
            /// </summary>
            public string Name { get; }
            
            /// <summary>
            /// Ethercat mapping bit address.
            /// </summary>
            public int BitAddress { get; }
            
            /// <summary>
            /// Ethercat mapping byte address.
            /// </summary>
            public int ByteAddress { get; }
            
            /// <summary>
            /// Ethercat mapping count.
            /// </summary>
            public int Count { get; }
            
            /// <summary>
            /// Ethercat mapping comment.
            /// </summary>
            public string Comment { get; }
            
            /// <summary>
            /// Ethercat mapping data type.
            /// </summary>
            public EthercatMappingDataType DataType { get; }
        }
    }
}
