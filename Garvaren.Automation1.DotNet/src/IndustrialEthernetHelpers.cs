/*
 * Packs an industrial-ethernet variable's location (connection index, data type, bit and byte
 * position) into one 32-bit integer argument. It also holds lookup tables that turn Modbus
 * register classifications and EtherCAT mapping types into SystemStatusItem and SystemDataSignal
 * values. Both GetArgument overloads share one layout, ORed together without masking: the
 * connection index shifted to bit 28, a per-type code from the cast table shifted to bit 23, the
 * bit within the byte (0–7) at bit 20, and the byte offset in the low bits.
 * MappedVariableCollection.CreateFrom reads these tables and calls GetArgument once per variable
 * or array element.
 */
namespace Garvaren.Automation1.DotNet
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// A helper class for industrial ethernet functionality.
	/// </summary>
	internal static class IndustrialEthernetHelpers
	{
		#region Private Fields
		/// <summary>
		/// Type code that each EtherCAT data type places at bit 23 of the argument. A data type
		/// with no entry here makes the indexer in GetArgument throw KeyNotFoundException.
		/// </summary>
		private static readonly IReadOnlyDictionary<ConfiguredAeroScriptMappings.EthercatMappingDataType, int> ethercatTypeCastDictionary = new Dictionary<ConfiguredAeroScriptMappings.EthercatMappingDataType, int>
		{
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.Float32, 2 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.Float64, 3 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.UInt8, 4 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.UInt16, 5 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.UInt32, 6 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.Int8, 8 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.Int16, 9 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.Int32, 10 },
		};

		/// <summary>
		/// Byte stride between consecutive array items for each EtherCAT data type. For example,
		/// UInt16 has a stride of 2, so item 3 starts 6 bytes past the configured address. The
		/// stride is used only when an item index other than -1 is given.
		/// </summary>
		private static readonly IReadOnlyDictionary<ConfiguredAeroScriptMappings.EthercatMappingDataType, int> ethercatTypeSizeMultiplierDictionary = new Dictionary<ConfiguredAeroScriptMappings.EthercatMappingDataType, int>
		{
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.Float32, 4 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.Float64, 8 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.UInt8, 1 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.UInt16, 2 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.UInt32, 4 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.Int8, 1 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.Int16, 2 },
			{ ConfiguredAeroScriptMappings.EthercatMappingDataType.Int32, 4 },
		};

		/// <summary>
		/// Modbus counterpart of the EtherCAT type codes, with one extra entry: Bit, which gets
		/// code 1.
		/// </summary>
		private static readonly IReadOnlyDictionary<ConfiguredAeroScriptMappings.ModbusRegisterDataType, int> modbusTypeCastDictionary = new Dictionary<ConfiguredAeroScriptMappings.ModbusRegisterDataType, int>
		{
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.Bit, 1 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.Float32, 2 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.Float64, 3 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.UInt8, 4 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.UInt16, 5 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.UInt32, 6 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.Int8, 8 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.Int16, 9 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.Int32, 10 },
		};

		/// <summary>
		/// Modbus byte strides. The Bit entry is never read by GetArgument, because bit arrays
		/// advance by bits rather than bytes.
		/// </summary>
		private static readonly IReadOnlyDictionary<ConfiguredAeroScriptMappings.ModbusRegisterDataType, int> modbusTypeSizeMultiplierDictionary = new Dictionary<ConfiguredAeroScriptMappings.ModbusRegisterDataType, int>
		{
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.Bit, 1 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.Float32, 4 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.Float64, 8 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.UInt8, 1 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.UInt16, 2 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.UInt32, 4 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.Int8, 1 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.Int16, 2 },
			{ ConfiguredAeroScriptMappings.ModbusRegisterDataType.Int32, 4 },
		};

		/// <summary>
		/// Maps all six client classifications, including the two output status ones, to the status
		/// item stored in each MappedVariable.
		/// </summary>
		internal static readonly IReadOnlyDictionary<ConfiguredAeroScriptMappings.ModbusRegisterClassification, SystemStatusItem> ModbusClientClassificationToStatusItemMapping =
			new Dictionary<ConfiguredAeroScriptMappings.ModbusRegisterClassification, SystemStatusItem>
			{
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.InputBits, SystemStatusItem.ModbusClientInputBits },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.InputWords, SystemStatusItem.ModbusClientInputWords },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.OutputBits, SystemStatusItem.ModbusClientOutputBits },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.OutputWords, SystemStatusItem.ModbusClientOutputWords },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.OutputBitsStatus, SystemStatusItem.ModbusClientOutputBitsStatus },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.OutputWordsStatus, SystemStatusItem.ModbusClientOutputWordsStatus },
			};

		/// <summary>
		/// The server table has only four classifications. A server register classified
		/// OutputBitsStatus or OutputWordsStatus throws KeyNotFoundException when CreateFrom looks
		/// it up.
		/// </summary>
		internal static readonly IReadOnlyDictionary<ConfiguredAeroScriptMappings.ModbusRegisterClassification, SystemStatusItem> ModbusServerClassificationToStatusItemMapping =
			new Dictionary<ConfiguredAeroScriptMappings.ModbusRegisterClassification, SystemStatusItem>
			{
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.InputBits, SystemStatusItem.ModbusServerInputBits },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.InputWords, SystemStatusItem.ModbusServerInputWords },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.OutputBits, SystemStatusItem.ModbusServerOutputBits },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.OutputWords, SystemStatusItem.ModbusServerOutputWords },
			};

		/// <summary>
		/// Data-signal counterpart of the client status-item table, keyed by the same six
		/// classifications.
		/// </summary>
		internal static readonly IReadOnlyDictionary<ConfiguredAeroScriptMappings.ModbusRegisterClassification, SystemDataSignal> ModbusClientClassificationToDataSignalMapping =
			new Dictionary<ConfiguredAeroScriptMappings.ModbusRegisterClassification, SystemDataSignal>
			{
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.InputBits, SystemDataSignal.ModbusClientInputBits },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.InputWords, SystemDataSignal.ModbusClientInputWords },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.OutputBits, SystemDataSignal.ModbusClientOutputBits },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.OutputWords, SystemDataSignal.ModbusClientOutputWords },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.OutputBitsStatus, SystemDataSignal.ModbusClientOutputBitsStatus },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.OutputWordsStatus, SystemDataSignal.ModbusClientOutputWordsStatus },
			};

		/// <summary>
		/// Data-signal counterpart of the server status-item table, with the same four keys.
		/// </summary>
		internal static readonly IReadOnlyDictionary<ConfiguredAeroScriptMappings.ModbusRegisterClassification, SystemDataSignal> ModbusServerClassificationToDataSignalMapping =
			new Dictionary<ConfiguredAeroScriptMappings.ModbusRegisterClassification, SystemDataSignal>
			{
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.InputBits, SystemDataSignal.ModbusServerInputBits },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.InputWords, SystemDataSignal.ModbusServerInputWords },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.OutputBits, SystemDataSignal.ModbusServerOutputBits },
				{ ConfiguredAeroScriptMappings.ModbusRegisterClassification.OutputWords, SystemDataSignal.ModbusServerOutputWords },
			};

		/// <summary>
		/// The RxPdo or TxPdo type of an EtherCAT mapping selects the status item recorded for
		/// every variable it produces.
		/// </summary>
		internal static readonly IReadOnlyDictionary<ConfiguredAeroScriptMappings.EthercatMappingType, SystemStatusItem> EthercatMappingTypeToStatusItemMapping =
			new Dictionary<ConfiguredAeroScriptMappings.EthercatMappingType, SystemStatusItem>
			{
				{ ConfiguredAeroScriptMappings.EthercatMappingType.RxPdo, SystemStatusItem.EthercatRxPdo },
				{ ConfiguredAeroScriptMappings.EthercatMappingType.TxPdo, SystemStatusItem.EthercatTxPdo },
			};

		/// <summary>
		/// Data-signal counterpart of the EtherCAT status-item table, with the same two keys.
		/// </summary>
		internal static readonly IReadOnlyDictionary<ConfiguredAeroScriptMappings.EthercatMappingType, SystemDataSignal> EthercatMappingTypeToDataSignalMapping =
			new Dictionary<ConfiguredAeroScriptMappings.EthercatMappingType, SystemDataSignal>
			{
				{ ConfiguredAeroScriptMappings.EthercatMappingType.RxPdo, SystemDataSignal.EthercatRxPdo },
				{ ConfiguredAeroScriptMappings.EthercatMappingType.TxPdo, SystemDataSignal.EthercatTxPdo },
			};

		#endregion Private Fields

		#region Internal Methods
		/// <summary>
		/// Builds the EtherCAT argument. An itemIndex of -1 means a single value at the configured
		/// address; any other value moves the byte offset by itemIndex times the type's stride.
		/// Example: connection 1, item 2, UInt16, byte 10, bit 3 gives 1&lt;&lt;28 | 5&lt;&lt;23 |
		/// 3&lt;&lt;20 | (10 + 0 + 2*2) = 0x12B0000E.
		/// </summary>
		internal static int GetArgument(int connectionIndex, int itemIndex, ConfiguredAeroScriptMappings.EthercatMappingDataType dataType, int byteAddress, int bitAddress)
		{
			int ConnectionArg = connectionIndex << 28;
			int ParameterArg = ethercatTypeCastDictionary[dataType] << 23;
			// Only the bit within the byte is kept here. Whole bytes contained in bitAddress fold
			// into the byte offset below, so bit 11 becomes bit 3 plus one extra byte.
			int bitArg = (bitAddress % 8) << 20;

			int byteOffset = byteAddress + (bitAddress / 8);
			if (itemIndex != -1)
			{
				byteOffset += itemIndex * ethercatTypeSizeMultiplierDictionary[dataType];
			}

			// The fields are combined with OR, so they stay distinct only while each value fits
			// its slot: the byte offset must stay below bit 20, and the connection index must fit
			// in the top four bits.
			return ConnectionArg | ParameterArg | bitArg | byteOffset;
		}

		/// <summary>
		/// Modbus variant with the same bit layout, except that Bit arrays step through consecutive
		/// bits rather than bytes.
		/// </summary>
		internal static int GetArgument(int connectionIndex, int itemIndex, ConfiguredAeroScriptMappings.ModbusRegisterDataType dataType, int byteAddress, int bitAddress)
		{
			int ConnectionArg = connectionIndex << 28;
			int ParameterArg = modbusTypeCastDictionary[dataType] << 23;

			int effectiveBitAddress = bitAddress;
			// For Bit, the item index is added to the bit address. For example, bitAddress 6 with
			// item 3 gives effective bit 9, which becomes bit 1 of byteAddress + 1.
			if (dataType == ConfiguredAeroScriptMappings.ModbusRegisterDataType.Bit && itemIndex > -1)
			{
				effectiveBitAddress += itemIndex;
			}

			int bitArg = (effectiveBitAddress % 8) << 20;

			int byteOffset = byteAddress + (effectiveBitAddress / 8);
			// Bit is excluded here because its item offset was already applied as bits; adding a
			// byte stride as well would count the offset twice.
			if (itemIndex != -1 && dataType != ConfiguredAeroScriptMappings.ModbusRegisterDataType.Bit)
			{
				byteOffset += itemIndex * modbusTypeSizeMultiplierDictionary[dataType];
			}

			return ConnectionArg | ParameterArg | bitArg | byteOffset;
		}
		#endregion Internal Methods
	}
}
