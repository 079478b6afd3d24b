using System.Xml;

namespace Garvaren.A3200.Parameters.Fieldbus
{
	/// <summary>
	/// Stores a connection as its connection information element holding one element per mapping.
	/// </summary>
	public class StorableConnectionMappings<TConnInfo, TMapping> : FieldbusConnectionMappings<TConnInfo, TMapping>, IParameterFileStorable
		where TConnInfo : FieldbusConnectionInformation
		where TMapping : FieldbusMapping
	{
		internal StorableConnectionMappings(TConnInfo connectionInformation)
			: base(connectionInformation)
		{
		}

		XmlElement IParameterFileStorable.ToXml(XmlDocument destinationDocument)
		{
			XmlElement element = ((IParameterFileStorable)this.Name).ToXml(destinationDocument);
			this.WriteToElement(element);
			return element;
		}

		void IParameterFileStorable.FromXml(XmlElement sourceElement)
		{
			((IParameterFileStorable)this.Name).FromXml(sourceElement);
		}
	}

	/// <summary>
	/// The mappings of one Hilscher card connection.
	/// </summary>
	public class HilscherConnectionMappings : StorableConnectionMappings<HilscherConnectionInformation, HilscherMapping>
	{
		public HilscherConnectionMappings(HilscherConnectionInformation connectionInformation) : base(connectionInformation) { }
	}

	/// <summary>
	/// The mappings of one PC Modbus master connection.
	/// </summary>
	public class PCModbusMasterConnectionMappings : StorableConnectionMappings<ModbusMasterConnectionInformation, PCModbusMasterMapping>
	{
		public PCModbusMasterConnectionMappings(ModbusMasterConnectionInformation connectionInformation) : base(connectionInformation) { }
	}

	/// <summary>
	/// The mappings of the PC Modbus slave connection.
	/// </summary>
	public class PCModbusSlaveConnectionMappings : StorableConnectionMappings<ModbusSlaveConnectionInformation, PCModbusSlaveMapping>
	{
		public PCModbusSlaveConnectionMappings(ModbusSlaveConnectionInformation connectionInformation) : base(connectionInformation) { }
	}

	/// <summary>
	/// The mappings of one drive Modbus master connection.
	/// </summary>
	public class DriveModbusMasterConnectionMappings : StorableConnectionMappings<DriveModbusMasterConnectionInformation, DriveModbusMasterMapping>
	{
		public DriveModbusMasterConnectionMappings(DriveModbusMasterConnectionInformation connectionInformation) : base(connectionInformation) { }
	}
}
