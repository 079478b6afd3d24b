using System.Windows.Forms.Design;
using System.Drawing.Design;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Parameters;

namespace Garvaren.A3200.Parameters.Fieldbus
{
	#region Fieldbus Parameters
	/// <summary>
	/// Internal values used to store and reference individual fieldbus parameters in the system. Users
	/// are responsible for defining byte and bit ranges within fieldbus registers. However, the system
	/// uses an internal indicator to associated the underlying internal memory with the registers.
	/// </summary>
	internal enum FieldbusRegisterType
		{
		/// <summary>
		/// Hilscher, PC Modbus master, PC Modbus slave and drive Modbus master blocks occupy 0-1,
		/// 2-7, 8-11 and 12-17; each block keeps the order of its mapping-kind enum, so a register
		/// type is the kind plus the block start.
		/// </summary>
		[CustomDisplayName("HilscherInput")]
		HilscherInput = 0,

		[CustomDisplayName("HilscherOutput")]
		HilscherOutput = 1,

		/// <summary>
		/// The PC Modbus master block starts at 2, so a PCModbusMasterMappingKind value plus 2
		/// gives the matching register type.
		/// </summary>
		[CustomDisplayName("ModbusMasterInputWord")]
		ModbusMasterInputWord = 2,

		[CustomDisplayName("ModbusMasterOutputWord")]
		ModbusMasterOutputWord = 3,

		[CustomDisplayName("ModbusMasterInputBit")]
		ModbusMasterInputBit = 4,

		[CustomDisplayName("ModbusMasterOutputBit")]
		ModbusMasterOutputBit = 5,

		[CustomDisplayName("ModbusMasterOutputWordStatus")]
		ModbusMasterOutputWordStatus = 6,

		[CustomDisplayName("ModbusMasterOutputBitStatus")]
		ModbusMasterOutputBitStatus = 7,

		/// <summary>
		/// The PC Modbus slave block starts at 8 and has only four members, with no status entries.
		/// </summary>
		[CustomDisplayName("ModbusSlaveInputWord")]
		ModbusSlaveInputWord = 8,

		[CustomDisplayName("ModbusSlaveOutputWord")]
		ModbusSlaveOutputWord = 9,

		[CustomDisplayName("ModbusSlaveInputBit")]
		ModbusSlaveInputBit = 10,

		[CustomDisplayName("ModbusSlaveOutputBit")]
		ModbusSlaveOutputBit = 11,

		[CustomDisplayName("DriveModbusMasterInputWord")]
		DriveModbusMasterInputWord = 12,

		[CustomDisplayName("DriveModbusMasterOutputWord")]
		DriveModbusMasterOutputWord = 13,

		[CustomDisplayName("DriveModbusMasterInputBit")]
		DriveModbusMasterInputBit = 14,

		[CustomDisplayName("DriveModbusMasterOutputBit")]
		DriveModbusMasterOutputBit = 15,

		[CustomDisplayName("DriveModbusMasterOutputWordStatus")]
		DriveModbusMasterOutputWordStatus = 16,

		[CustomDisplayName("DriveModbusMasterOutputBitStatus")]
		DriveModbusMasterOutputBitStatus = 17,
		}
	#endregion
}
