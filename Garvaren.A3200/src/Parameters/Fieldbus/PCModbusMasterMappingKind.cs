using System.Windows.Forms.Design;
using System.Drawing.Design;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Parameters;

namespace Garvaren.A3200.Parameters.Fieldbus
{
	/// <summary>
	/// Kind of input or output for a Modbus map in the A3200 drive. Right now, the drive is only a Modbus
	/// master, so these enumeration values will suffice.
	/// </summary>
	public enum PCModbusMasterMappingKind
		{
		/// <summary>
		/// These values plus 2 give the ModbusMaster entries of FieldbusRegisterType, for example
		/// InputBits 2 maps to 4.
		/// </summary>
		[CustomDisplayName("Input Words")]
		InputWords = 0,

		[CustomDisplayName("Output Words")]
		OutputWords = 1,

		[CustomDisplayName("Input Bits")]
		InputBits = 2,

		[CustomDisplayName("Output Bits")]
		OutputBits = 3,

		[CustomDisplayName("Output Words Status")]
		OutputWordsStatus = 4,

		[CustomDisplayName("Output Bits Status")]
		OutputBitsStatus = 5,
		}
}
