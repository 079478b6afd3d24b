/*
 * Carries one CTransformationConfigurationEntry over opcode 3, subcode 71 and rebuilds it on the
 * receiving side. ToMessage asks getMessageDataSize for the exact byte count, then writes the
 * version, two flag bytes, the length-prefixed Path and ConfigurationName byte arrays, the
 * length-prefixed input and output axis maps of UInt32, and a counted list of properties, each a
 * length-prefixed name plus an 8-byte double. CreateFrom reads the same fields in the same order
 * and requires the buffer to be consumed exactly. The order of fields in ToMessage,
 * getMessageDataSize and CreateFrom must match, or the full-buffer checks fail.
 */
using System;
using System.IO;
using Garvaren.Automation1.Communication.ClientServer;
namespace Garvaren.Automation1.Communication.Requests.Smc
{
    public sealed class CTransformationLoadModuleRequest : IRequest<CTransformationLoadModuleResponse>, IRequest
    {
        /// <summary>
        /// Used only by CreateFrom, which fills in the default entry created by the property
        /// initializer.
        /// </summary>
        private CTransformationLoadModuleRequest()
        {
        }
        
        /// <param name="configurationEntry">A configuration entry for a C-built transformation. Cannot be null.</param>
        public CTransformationLoadModuleRequest(CTransformationConfigurationEntry configurationEntry)
        {
            // Replaces the default entry with the caller's; ToMessage and getMessageDataSize read
            // its members directly.
            ConfigurationEntry = configurationEntry;
        }

        /// <summary>
        /// A configuration entry for a C-built transformation. Cannot be null.
        /// </summary>
        public CTransformationConfigurationEntry ConfigurationEntry { get; internal set; } = new CTransformationConfigurationEntry();

        internal static readonly Int32 RequestVersion = 1392247240;

        /// <summary>
        /// Reading proceeds strictly in the write order of ToMessage; each array is allocated from
        /// its length prefix and then filled element by element.
        /// </summary>
        internal static CTransformationLoadModuleRequest CreateFrom(Message message)
        {
            if (message == null) throw ExceptionResolver.InternalErrorException_RequestTranslation_NullRequestGiven();
            if (message.RoutingKey.Opcode != 3) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageOpcodeMismatch();
            if (message.RoutingKey.Subcode != 71) throw ExceptionResolver.InternalErrorException_RequestTranslation_MessageSubcodeMismatch();

            CTransformationLoadModuleRequest request = new CTransformationLoadModuleRequest();

            BinaryReader reader;
            using(reader = new BinaryReader(new MemoryStream(message.Data)))
            {
                if (reader.ReadInt32() != RequestVersion) throw ExceptionResolver.CommunicationException_RequestProcessing_RequestVersionMismatch();
                // Any non-zero byte reads as true, so the 255 that ToMessage writes for true
                // round-trips correctly.
                request.ConfigurationEntry.DigitallySigned = ((reader.ReadByte() == 0) ? false : true);
                request.ConfigurationEntry.LoadAtReset = ((reader.ReadByte() == 0) ? false : true);
                // ReadArrayLength reads the four-byte prefix; its second argument matches each
                // element's width, 1 for byte arrays and 4 for the UInt32 axis maps.
                request.ConfigurationEntry.Path = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                // Fills the array just created, one ReadByte per element, so the prefix alone
                // decides how many bytes are consumed.
                SerializationHelper.DeserializeArray<byte>(request.ConfigurationEntry.Path, () => reader.ReadByte());
                request.ConfigurationEntry.ConfigurationName = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                SerializationHelper.DeserializeArray<byte>(request.ConfigurationEntry.ConfigurationName, () => reader.ReadByte());
                request.ConfigurationEntry.InputAxisMap = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray<uint>(request.ConfigurationEntry.InputAxisMap, () => reader.ReadUInt32());
                request.ConfigurationEntry.OutputAxisMap = SerializationHelper.CreateArray<uint>(SerializationHelper.ReadArrayLength(reader, 4), () => 0);
                SerializationHelper.DeserializeArray<uint>(request.ConfigurationEntry.OutputAxisMap, () => reader.ReadUInt32());
                // The factory fills every slot with a new CTransformationProperty so the loop
                // below can set fields on each one.
                request.ConfigurationEntry.Properties = SerializationHelper.CreateArray<CTransformationProperty>(SerializationHelper.ReadArrayLength(reader, 1), () => new CTransformationProperty());
                for (Int32 i = 0; i < request.ConfigurationEntry.Properties_Length; ++i)
                {
                    request.ConfigurationEntry.Properties[i].Name = SerializationHelper.CreateArray<byte>(SerializationHelper.ReadArrayLength(reader, 1), () => 0);
                    SerializationHelper.DeserializeArray<byte>(request.ConfigurationEntry.Properties[i].Name, () => reader.ReadByte());
                    // Each property ends with an 8-byte double after its name bytes.
                    request.ConfigurationEntry.Properties[i].Value = (Double)reader.ReadDouble();
                }
                
                // Any bytes left after the last property cause InvalidDataException even if every
                // field parsed.
                if (reader.BaseStream.Position != message.Data.Length) throw new InvalidDataException ("Deserialization did not read the entire buffer.");
            }

            return request;
        }

        CTransformationLoadModuleResponse IRequest<CTransformationLoadModuleResponse>.CreateResponse(Message message)
        {
            return CTransformationLoadModuleResponse.CreateFrom(message);
        }

        IResponse IRequest.CreateResponse(Message message)
        {
            return CTransformationLoadModuleResponse.CreateFrom(message);
        }

        Message IRequest.ToMessage(Int32 contextKey)
        {
            byte[] data = new Byte[getMessageDataSize()];

            BinaryWriter writer;
            using(writer = new BinaryWriter(new MemoryStream(data)))
            {
                writer.Write(RequestVersion);
                // True is written as 255 and false as 0.
                if (ConfigurationEntry.DigitallySigned == false) writer.Write((Byte)0); else writer.Write((Byte)255);
                if (ConfigurationEntry.LoadAtReset == false) writer.Write((Byte)0); else writer.Write((Byte)255);
                // Each array is preceded by its element count, which getMessageDataSize counts as
                // 4 bytes.
                writer.Write(ConfigurationEntry.Path_Length);
                SerializationHelper.SerializeArray<byte>(ConfigurationEntry.Path, (serialize_value) => { writer.Write((Byte)serialize_value); });
                writer.Write(ConfigurationEntry.ConfigurationName_Length);
                SerializationHelper.SerializeArray<byte>(ConfigurationEntry.ConfigurationName, (serialize_value) => { writer.Write((Byte)serialize_value); });
                writer.Write(ConfigurationEntry.InputAxisMap_Length);
                SerializationHelper.SerializeArray<uint>(ConfigurationEntry.InputAxisMap, (serialize_value) => { writer.Write((UInt32)serialize_value); });
                writer.Write(ConfigurationEntry.OutputAxisMap_Length);
                SerializationHelper.SerializeArray<uint>(ConfigurationEntry.OutputAxisMap, (serialize_value) => { writer.Write((UInt32)serialize_value); });
                // Only the count is written for Properties; each property's fields follow inside
                // the loop.
                writer.Write(ConfigurationEntry.Properties_Length);
                for (Int32 i = 0; i < ConfigurationEntry.Properties_Length; ++i)
                {
                    writer.Write(ConfigurationEntry.Properties[i].Name_Length);
                    SerializationHelper.SerializeArray<byte>(ConfigurationEntry.Properties[i].Name, (serialize_value) => { writer.Write((Byte)serialize_value); });
                    writer.Write(ConfigurationEntry.Properties[i].Value);
                }
                // Fails if the bytes written differ from getMessageDataSize, for example when a
                // field is added to one but not the other.
                if (writer.BaseStream.Position != data.Length)  throw new InvalidDataException ("Serialization did not fill up the expected buffer size.");
            }

            return new Message(new RoutingKey(3, 71, contextKey), data);
        }

        /// <summary>
        /// Counts 4 bytes for the version, 1 per flag, 4 per length prefix, one byte per Path and
        /// name element, 4 per axis map entry, and per property 4 plus name length plus 8. Example:
        /// a 10-byte Path, 5-byte name, 2 input entries, 3 output entries and one property with a
        /// 4-byte name gives 61 + 16 = 77.
        /// </summary>
        private Int32 getMessageDataSize()
        {
            Int32 size = 4 +
                   1 +
                   1 +
                   4 +
                   ConfigurationEntry.Path_Length +
                   4 +
                   ConfigurationEntry.ConfigurationName_Length +
                   4 +
                   (4 * ConfigurationEntry.InputAxisMap_Length) +
                   4 +
                   (4 * ConfigurationEntry.OutputAxisMap_Length) +
                   4;
            // Properties vary in size because of their names, so each one is added separately.
            for (Int32 i = 0; i < ConfigurationEntry.Properties_Length; ++i)
            {
                size += 4 +
                   ConfigurationEntry.Properties[i].Name_Length +
                   8;
            }
            return size;
        }
    }
}
