using System.Windows.Forms.Design;
using System.Drawing.Design;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Parameters;

namespace Garvaren.A3200.Parameters.Fieldbus
{
	/// <summary>
	/// Kind of Hilscher mapping that will exist for the axis following the modifications in the
	/// associated axis's fieldbus mapping.
	/// </summary>
	public enum HilscherMappingKind
		{
		/// <summary>
		/// Inputs 0 and Outputs 1 match HilscherInput and HilscherOutput in FieldbusRegisterType.
		/// </summary>
		[CustomDisplayName("Inputs")]
		Inputs = 0,

		[CustomDisplayName("Outputs")]
		Outputs = 1
		}
}
