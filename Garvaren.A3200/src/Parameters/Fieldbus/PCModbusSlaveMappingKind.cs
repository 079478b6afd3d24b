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
	public enum PCModbusSlaveMappingKind
		{
		/// <summary>
		/// Only four kinds exist, with no status entries; these values plus 8 give the ModbusSlave
		/// register types.
		/// </summary>
		[CustomDisplayName("Input Words")]
		InputWords = 0,

		[CustomDisplayName("Output Words")]
		OutputWords = 1,

		[CustomDisplayName("Input Bits")]
		InputBits = 2,

		[CustomDisplayName("Output Bits")]
		OutputBits = 3,
		}
}
