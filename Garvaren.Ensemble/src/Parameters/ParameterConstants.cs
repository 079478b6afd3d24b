using Garvaren.Ensemble.Properties;
using System;


namespace Garvaren.Ensemble.Parameters
{
    /// <summary>
    /// General constants to avoid hard coded numbers.
    /// </summary>
    internal class ParameterConstants
    {
        /// <summary>
        /// Constant defining the name of the file information section in the parameter file.
        /// </summary>
        internal const string DataVersionSectionName = "FileInfo";
        /// <summary>
        /// Constant defining the oldest compatible parameter file version.
        /// </summary>
        internal const string OldestCompatibleParameterFileVersionSectionName = "OldestCompatibleParameterFileVersion";
        /// <summary>
        /// Constant defining the oldest compatible parameter file version.
        /// </summary>
        internal static readonly Version OldestCompatibleParameterFileVersion = new Version(OldestCompatibleParameterFileVersionMajor, OldestCompatibleParameterFileVersionMinor);
        /// <summary>
        /// Constant defining the oldest compatible parameter file version.
        /// </summary>
        internal const int OldestCompatibleParameterFileVersionMajor = 3;
        /// <summary>
        /// Constant defining the oldest compatible parameter file version.
        /// </summary>
        internal const int OldestCompatibleParameterFileVersionMinor = 3;
        
    }
}

namespace Garvaren.Ensemble.Parameters.Fieldbus
{
    /// <summary>
    /// General constants to avoid hard coded numbers.
    /// </summary>
    internal class FieldbusConstants
    {
        /// <summary>
        /// Constant that defines the section header size for modbus read mappings
        /// </summary>
        internal const int FieldbusSectionSize_ModbusRead = 31 * sizeof(ulong);
        /// <summary>
        /// Constant that defines the section header size for modbus write mappings
        /// </summary>
        internal const int FieldbusSectionSize_ModbusWrite = 30 * sizeof(ulong);
        /// <summary>
        /// Constant that defines the section header size for hilscher read and writemappings
        /// </summary>
        internal const int FieldbusSectionSize_Hilscher = 32 * sizeof(ulong);
        /// <summary>
        /// Constant that defines the section header size for drive modbus mappings
        /// </summary>
        internal const int FieldbusSectionSize_DriveModbusRead = 3 * sizeof(uint);
        /// <summary>
        /// Constant that defines the section header size for drive modbus mappings
        /// </summary>
        internal const int FieldbusSectionSize_DriveModbusWrite = 3 * sizeof(uint);

        /// <summary>
        /// Constant that defines the maximum amount of hilscher mapping data that can be mapped
        /// </summary>
        internal const uint FieldbusMappingData_MaxHilscherBytes = uint.MaxValue;

        /// <summary>
        /// Constant that defines the maximum amount of modbus register mapping data that can be mapped
        /// </summary>
        internal const int FieldbusMappingData_MaxModbusRegBytes = (ushort.MaxValue + 1) * sizeof(ushort);
        /// <summary>
        /// Constant that defines the maximum amount of modbus bit mapping data that can be mapped
        /// </summary>
        internal const int FieldbusMappingData_MaxModbusBitBytes = (ushort.MaxValue + 1) / 8;
    }
}
