/*
 * String constants for the element and attribute names of the fieldbus section in a parameter
 * file, grouped by the mapping kinds they serve: fieldbus maps, Hilscher cards, PC Modbus master
 * and slave, and drive Modbus master.
 */
using System;
using Garvaren.A3200.Exceptions;

namespace Garvaren.A3200.Parameters.Fieldbus
{
	internal static class ParameterFileXmlNodeNames
		{
		#region Group Names
		/// <summary>
		/// The prefix carries its trailing colon, so joining it to a name as-is gives
		/// "p:FieldbusMap" from FieldbusMap.
		/// </summary>
		public const string NamespacePrefix = "p:";
		public const string FieldbusMap = "FieldbusMap";
		public const string HilscherCard = "HilscherCard";
		public const string PcModbusMaster = "PcModbusMaster";
		public const string PcModbusSlave = "PcModbusSlave";
		public const string DriveModbusMaster = "DriveModbusMaster";
		#endregion Group Names

		#region Group Attribute Names
		/// <summary>
		/// XML names are case-sensitive, so changing the casing of any constant here changes the
		/// names these values match.
		/// </summary>
		public const string NameAttribute = "name";
		public const string IdAttribute = "id";
		public const string CommentAttribute = "comment";
		#endregion Group Attribute Names

		#region Fieldbus Mapping Parameter Names
		public const string ByteAddressAttribute = "byteAddress";
		public const string BitAddressAttribute = "bitAddress";
		public const string CountAttribute = "count";
		public const string TypeAttribute = "type";
		#endregion Fieldbus Mapping Parameter Names

		#region PC Modbus Master Parameter Names
		public const string SlaveIdAttribute = "slaveId";
		public const string SlavePortAttribute = "slavePort";
		public const string SlaveIpAttribute = "slaveIp";
		public const string AxisAttribute = "axis";
		#endregion

		#region PC Modbus Slave Parameter Names
		public const string InputBitsAttribute = "inputBits";
		public const string OutputBitsAttribute = "outputBits";
		public const string InputWordsAttribute = "inputWords";
		public const string OutputWordsAttribute = "outputWords";
		#endregion
		}
}
